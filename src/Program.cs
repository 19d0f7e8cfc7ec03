using System;
using System.Windows.Forms;
using TelbeRen.ValiFrame.eHdmiPhyTester;

namespace eHdmiPhyTesterGui
{
    internal static class Program
    {
        /// <summary>
        /// WinForms windows and dialogs need a single-threaded apartment.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            // This must run before any window is created, or it throws.
            Application.SetCompatibleTextRenderingDefault(false);
            // Returns when the main window closes, which also happens when the connection dialog
            // is cancelled.
            Application.Run(new MainWindow(new VFeHdmiTester(), new VFeHdmiAnalyzer()));
        }
    }
}
