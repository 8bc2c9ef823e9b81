/*
 * Starts the reader by running the main window's message loop until it closes.
 */
using System;
using System.Windows.Forms;

namespace TxtRead
{
    static class Program
    {
        /// <summary>
        /// 程序入口
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.Run(new F_Main());
        }
    }
}
