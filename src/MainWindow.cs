using System;
using System.Windows.Forms;
using TelbeRen.ValiFrame.eHdmiPhyTester;

namespace eHdmiPhyTesterGui
{
    public class MainWindow : Form
    {
        private readonly VFeHdmiTester m_Tester;
        private readonly VFeHdmiAnalyzer m_Analyzer;

        public MainWindow(VFeHdmiTester tester, VFeHdmiAnalyzer analyzer)
        {
            m_Tester = tester;
            m_Analyzer = analyzer;
            Text = "eHdmiPhyTesterGui";
            ClientSize = new System.Drawing.Size(800, 600);
            // The dialog is opened only once the window is shown, so it has a visible owner, and
            // the tests wait for it through this event.
            Shown += MainWindow_Shown;
        }

        /// <summary>
        /// Read only after the connection dialog has closed, so it must be set by then to appear in
        /// the title.
        /// </summary>
        public bool DemoMode { get; set; }

        private void MainWindow_Shown(object sender, EventArgs e)
        {
            using (var dialog = new ConnectionDialog(m_Tester, m_Analyzer))
            {
                // The dialog casts its Owner to MainWindow, so it is shown with this window as owner.
                if (dialog.ShowDialog(this) != DialogResult.Yes)
                {
                    // Any answer but Yes, including closing the dialog, closes the main window and
                    // ends Application.Run.
                    Close();
                    return;
                }

                // Enum.Parse throws ArgumentException unless the text is a member name such as
                // "HEAC".
                m_Tester.SystemConfig = (SystemConfigE) Enum.Parse(typeof(SystemConfigE), dialog.ConnectionString);
                m_Tester.CmInstrumentConfig =
                    (CmInstrumentE) Enum.Parse(typeof(CmInstrumentE), dialog.CmInstrumentString);
                // Gives titles like "eHdmiPhyTesterGui - HEAC, Pulsar81150A - Demo Mode".
                Text = "eHdmiPhyTesterGui - " + dialog.ConnectionString + ", " + dialog.CmInstrumentString
                       + (dialog.EarcTxCheckBoxBool ? ", eARC Analyzer" : "") + (DemoMode ? " - Demo Mode" : "");
            }
        }
    }
}
