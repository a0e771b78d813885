using System.Windows.Forms;

namespace excelTables
{
    /// <summary>
    /// Shows the message box on the thread that makes it, and keeps the user's answer in dRes.
    /// </summary>
    public class MsgBox
    {
        public DialogResult dRes;

        public MsgBox(string message, string barText, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            dRes = MessageBox.Show(message, barText, buttons, icon, defaultButton);
        }
    }
}
