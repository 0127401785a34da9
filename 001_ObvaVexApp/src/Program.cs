/*
 * Runs the login form as the main window, but first counts processes with this process's name. If
 * another copy is running, it shows a notice and exits instead.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;

namespace ObvaVex.App
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            string procName = Process.GetCurrentProcess().ProcessName;
            Process[] pro = Process.GetProcessesByName(procName);
            // The list includes this process, so a count above one means another copy exists.
            if (pro.Length > 1)
            {
                if (MessageBox.Show("该程序已经在运行!", "关闭") == DialogResult.OK)
                {
                    Environment.Exit(0);
                }
                return;
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new LoginForm());
        }
    }
}
