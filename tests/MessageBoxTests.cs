/*
 * Lets tests drive code that shows a modal message box without anyone present, and checks that
 * MyMessageBox keeps the chosen answer in dr. Parallel tests are off for the whole assembly, so
 * the form at OpenForms[0] belongs to the test that is running.
 */
using System;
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
        /// Runs show, and from another thread answers the message box that it shows, until show
        /// returns. Gives whether a box was answered.
        /// </summary>
        internal static bool Answer(DialogResult answer, Action show)
        {
            bool answered = false;
            var finished = new ManualResetEvent(false);
            var closer = new Thread(() =>
            {
                // Polls every 50 ms for at most 200 tries, about 10 seconds. It stops as soon as
                // finished is set after show returns.
                for (int i = 0; i < 200 && !finished.WaitOne(50); i++)
                {
                    Form box = Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null;
                    if (box == null || !box.IsHandleCreated) continue;
                    try
                    {
                        // Invoke runs the assignment on the thread that owns the form. Setting
                        // DialogResult there closes the modal box and lets show return.
                        box.Invoke(new Action(() => box.DialogResult = answer));
                        answered = true;
                    }
                    catch (InvalidOperationException)
                    {
                        // The box closed meanwhile.
                    }
                }
            });
            closer.Start();
            // show blocks until the box closes. Setting finished then ends the poll, and Join
            // ensures answered is final before it is read.
            show();
            finished.Set();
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
