using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using excelTables;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace excelTables.Tests
{
    public class MessageBoxTests
    {
        /// <summary>
        /// Runs show, and answers the first message box that appears meanwhile from another thread.
        /// Gives whether a box was answered.
        /// </summary>
        internal static bool Answer(DialogResult answer, Action show)
        {
            bool answered = false;
            var closer = new Thread(() =>
            {
                for (int i = 0; i < 200 && !answered; i++)
                {
                    Thread.Sleep(50);
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault();
                    if (box == null) continue;
                    box.Invoke(new Action(() => box.DialogResult = answer));
                    answered = true;
                }
            });
            closer.Start();
            show();
            closer.Join();
            return answered;
        }

        [Fact]
        public void MyMessageBoxLeavesTheAnswerInDr()
        {
            MyMessageBox box = null;
            Assert.True(Answer(DialogResult.No, () => box = new MyMessageBox("Сохранить?", "Бюджет", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)));
            Assert.Equal(DialogResult.No, box.dr);
        }
    }
}
