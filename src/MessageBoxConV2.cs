/*
 * MyMsgBoxParams bundles the text, caption, buttons, icon and default button for a dialog, and its
 * constructor fills in defaults. MyMessageBox copies its arguments into such a bundle, then runs
 * MessageBoxCall on a separate thread and waits for it. As a result the constructor returns only
 * after dr holds the result read from MsgBox.
 */
using System.Linq;
using System.Windows.Forms;
using System.Threading;

namespace excelTables
{
    public class MyMsgBoxParams
    {
        public string message;
        public string barText;
        public MessageBoxButtons MbBtn;
        public MessageBoxIcon MbIcon;
        public MessageBoxDefaultButton MbDefBtn;

        public MyMsgBoxParams()
        {
            message = "Ошибка!";
            barText = "Бюджет - КС: Внимание!";
            MbBtn = MessageBoxButtons.OK;
            MbIcon = MessageBoxIcon.Asterisk;
            MbDefBtn = MessageBoxDefaultButton.Button1;
        }

        public void SetParam(string msg, string bar, MessageBoxButtons mb1, MessageBoxIcon mbI, MessageBoxDefaultButton mbD)
        {
            message = msg;
            barText = bar;
            MbBtn = mb1;
            MbIcon = mbI;        
            MbDefBtn = mbD;
        }



    }
    public class MyMessageBox
    {
        private MsgBox _myBox;
        private MyMsgBoxParams _myBoxParams = new MyMsgBoxParams();
        public DialogResult dr;

        public MyMessageBox(string msg, string bar, MessageBoxButtons mb1, MessageBoxIcon mbI, MessageBoxDefaultButton mbD)
        {
            _myBoxParams.SetParam(msg, bar, mb1, mbI, mbD);

            // Join blocks the calling thread until MessageBoxCall has finished, so dr is set by
            // the time the constructor returns.
            Thread boxThread = new Thread(MessageBoxCall);
            boxThread.Start();
            boxThread.Join();
        }

        public void MessageBoxCall()
        {
            _myBox = new MsgBox(_myBoxParams.message, _myBoxParams.barText, _myBoxParams.MbBtn, _myBoxParams.MbIcon, _myBoxParams.MbDefBtn);
            dr = _myBox.dRes;
        }
    }
}
