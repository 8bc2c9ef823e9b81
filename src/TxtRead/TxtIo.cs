using System.IO;
using System.Text;

namespace TxtRead
{
    /// <summary>
    /// 读写txt文件的状态和设置
    /// </summary>
    static class TxtIo
    {
        /// <summary>
        /// 是否正在打开文件
        /// </summary>
        public static bool IoState;

        /// <summary>
        /// 是否正在分隔文件
        /// </summary>
        public static bool SplitState;

        /// <summary>
        /// 读写文件的编码
        /// </summary>
        public static Encoding FileEncodeing;

        /// <summary>
        /// 定制设置的文件名(.exe路径)
        /// </summary>
        public static string CustomFile = "CustomSet.dat";

        /// <summary>
        /// 取得带扩展名的文件名
        /// </summary>
        public static string GetFileName(string FilePath)
        {
            return Path.GetFileName(FilePath);
        }

        /// <summary>
        /// 取得不带扩展名的文件名
        /// </summary>
        public static string GetFileNameNoExt(string FilePath)
        {
            return Path.GetFileNameWithoutExtension(FilePath);
        }
    }
}
