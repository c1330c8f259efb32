using Microsoft.Win32;
using System;
using System.Windows.Forms;

namespace Windows_Tool
{
    static class Program
    {
        /// <summary>
        /// The settings key and the OS check come first: Form1 and the backup values read both as
        /// soon as they are built.
        /// </summary>
        [STAThread]
        static void Main()
        {
            RegValue.GetInstance.BasicKey = Registry.CurrentUser.CreateSubKey(Save.RegPath.GetInstance.MyPath);
            Windows.GetInstance.Check();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
