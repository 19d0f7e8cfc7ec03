// Replacement for the user interaction service of TelbeRen.ValiFrame.Base, which is not available
// here: it shows a WinForms message box and returns the answer.
using System.Windows.Forms;

namespace TelbeRen.ValiFrame.Base
{
    public class UserInteraction
    {
        public enum ResultE
        {
            Ok = DialogResult.OK,
            Yes = DialogResult.Yes,
            No = DialogResult.No
        }

        public enum OptionsE
        {
            OkOnly = MessageBoxButtons.OK,
            YesNo = MessageBoxButtons.YesNo
        }

        public enum IconE
        {
            Error = MessageBoxIcon.Error,
            Question = MessageBoxIcon.Question
        }

        public enum DefaultOptionE
        {
            Button1 = MessageBoxDefaultButton.Button1,
            Button2 = MessageBoxDefaultButton.Button2
        }

        public virtual ResultE ShowMessage(string text, string caption, OptionsE options, IconE icon,
            DefaultOptionE defaultOption = DefaultOptionE.Button1)
        {
            return (ResultE) MessageBox.Show(text, caption, (MessageBoxButtons) options, (MessageBoxIcon) icon,
                (MessageBoxDefaultButton) defaultOption);
        }
    }

    public static class Services
    {
        public static UserInteraction UserInteraction { get; set; } = new UserInteraction();
    }
}
