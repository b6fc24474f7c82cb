/*
 * Starts the application: turns on visual styles, makes new controls draw text with GDI instead of
 * GDI+, then runs the message loop with a frmFileCopy form as the main window until that form
 * closes.
 */
using System;
using System.Windows.Forms;

namespace FileTool
{
    internal static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmFileCopy());
        }
    }
}
