using System;
using System.Drawing;
using System.Windows.Forms;

namespace TxtRead {

    /// <summary>
    /// 定制类型
    /// </summary>
    [Serializable]
    class CustomSetType {

        // 书架上的子项
        public ListViewItem[] BookListItems;
        /// <summary>
        /// 定制的字体颜色
        /// </summary>

        public Color CustomForeColor = Color.Black;
        /// <summary>
        /// 定制的背景色
        /// </summary>

        public Color CustomBackColor = Color.FromArgb(231, 247, 255);
        /// <summary>
        /// 定制的字体
        /// </summary>
        public Font CustomFont = new Font("宋体", 12);
    }
}
