/*
 * Provides static helpers that wrap MessageBox.Show, each with a fixed caption, icon and button
 * set for questions, errors, information and warnings. The class also has an instance form that
 * holds an error message string. That string is set through a constructor or the ErrorMessage
 * property, and none of the static helpers read it.
 */
using System;
using System.Windows.Forms;

namespace GalviZa {

    /// <summary>
    /// 消息框类
    /// </summary>


    public  class MsgBox {

        /// <summary>
        /// 提示问题消息的消息框
        /// </summary>
        /// <param name="Messages">信息</param>
        /// <returns>DialogResult</returns>


        public static DialogResult QuestionMessageBox(string Messages)
        {
            // Only Yes or No can come back, because the box shows just those two buttons.
            return MessageBox.Show(Messages, "疑问", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }



        /// <summary>
        /// 自定义错误信息消息函数
        /// </summary>
        /// <param name="ErrorMessageString">错误信息</param>
        /// <param name="UseDefaulText">是否添加缺省错误描述头</param>

        public static void ShowErrorMessageBox(String ErrorMessageString,bool UseDefaulText)
        {
            // When true, a fixed heading and a line break are prefixed before the given text.
            // Otherwise the text is shown as is, which makes this overload match the
            // single-argument one.
            if (UseDefaulText)
            {
                MessageBox.Show("执行错误\r\n内部错误原因:" + ErrorMessageString, "Error",
                                  MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                MessageBox.Show(ErrorMessageString, "Error",
                             MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 缺省错误信息提示函数
        /// </summary>
        /// <param name="ErrorMessageString">错误信息</param>


        public static void ShowErrorMessageBox(String ErrorMessageString)
        {
            MessageBox.Show(ErrorMessageString, "Error",
                              MessageBoxButtons.OK, MessageBoxIcon.Error);
        }


        /// <summary>
        /// 提示函数
        /// </summary>
        /// <param name="ErrorMessageString">提示信息</param>


        public static void ShowInfMessageBox(String ErrorMessageString)
        {
            MessageBox.Show(ErrorMessageString, "提示",
                              MessageBoxButtons.OK, MessageBoxIcon.Information);
        }


        /// <summary>
        /// 警告提示函数
        /// </summary>
        /// <param name="ErrorMessageString">警告信息</param>

        public static void ShowWarMessageBox(String ErrorMessageString)
        {
            MessageBox.Show(ErrorMessageString, "警告",
                              MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }






        /// <summary>
        /// Starts as an empty string, so the getter never returns null unless null is assigned.
        /// </summary>
        private string m_ErrorMessage="";

        /// <summary>
        /// 错误信息
        /// </summary>

        public string ErrorMessage {
           get { return m_ErrorMessage; }
           set { m_ErrorMessage = value; }
        }



        public MsgBox(){}

        /// <summary>
        /// Stores the given text directly, including null.
        /// </summary>
        public MsgBox(string ErrString) {

            m_ErrorMessage = ErrString;
        }

      

      
      
    }
}
