/*
 * Stores the first two command-line arguments unchanged in GlobalClass.ISClient and FactoryMode,
 * then runs the main window. A missing argument leaves its field as it was.
 */
using System;
using System.Windows.Forms;
using CommonTimerFun.ClassLib;

namespace TDD_ANPNProgramme
{
    static class Program
    {
        /// <summary>
        /// 程序入口。参数：-FACTORY 0|1|2 进入工厂模式
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length > 0)
            {
                GlobalClass.ISClient = args[0];
            }
            if (args.Length > 1)
            {
                GlobalClass.FactoryMode = args[1];
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new TDDMain());
        }
    }
}
