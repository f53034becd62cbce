/*
 * Starts the Windows Forms application with MainForm; a first command-line argument, a .ZIMTR file
 * opened by double-click, is stored in MainForm.StartPath before the form is created.
 */
using System;
using System.Windows.Forms;

namespace DT_171H
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。参数为双击打开的 .ZIMTR 文件
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            if (args.Length > 0)
            {
                MainForm.StartPath = args[0];
            }
            Application.Run(new MainForm());
        }
    }
}
