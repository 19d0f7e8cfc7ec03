// Replacement for the progress button of TelbeRen.Controls, which is not available here.
using System;
using System.Windows.Forms;

namespace TelbeRen.Controls
{
    public class VFProgressButton : Button
    {
        public bool RestoreOriginalText { get; set; }

        public bool RestoreOriginalState { get; set; }

        public void SetRestoreTextAndState(bool restore)
        {
            RestoreOriginalText = restore;
            RestoreOriginalState = restore;
        }

        /// <summary>
        /// Runs the work on the calling thread with the button disabled and showing a busy text.
        /// </summary>
        public void DoWork(Action work)
        {
            var originalText = Text;
            var originalState = Enabled;
            Enabled = false;
            Text = "Please wait...";
            Refresh();
            try
            {
                work();
            }
            finally
            {
                if (RestoreOriginalText)
                {
                    Text = originalText;
                }

                if (RestoreOriginalState)
                {
                    Enabled = originalState;
                }
            }
        }
    }
}
