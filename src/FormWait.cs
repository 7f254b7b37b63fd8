using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace ObriTix
{
    /// <summary>
    /// The "please wait" window that Utilities.ShowWaitForm shows on its own thread during long jobs
    /// and Utilities.CloseWaitForm ends with Thread.Abort.
    /// </summary>
    public class FormWait : Form
    {
        private static Thread mShownBy;

        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        public FormWait()
        {
            Label lblWait = new Label();
            lblWait.Dock = DockStyle.Fill;
            lblWait.TextAlign = ContentAlignment.MiddleCenter;
            lblWait.Text = "Παρακαλώ περιμένετε...";
            Controls.Add(lblWait);
            ClientSize = new Size(260, 70);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            TopMost = true;
            Text = "ObriTix";

            // The window shows itself and waits here for the abort that ends its thread, before
            // Utilities reaches ShowDialog: under Mono a modal dialog on a second thread disables
            // every other window, and an abort inside it leaves them disabled. Show runs in a
            // finally block, where .NET holds an abort back; Mono delivers it even there and turns
            // it into an application exit, so under Mono the window is not shown. One window waits
            // at a time: a newer one ends the one before it, which a nested ShowWaitForm would
            // otherwise leave open.
            try
            {
                Thread previous = mShownBy;
                mShownBy = Thread.CurrentThread;
                if (previous != null)
                    previous.Abort();
                if (Type.GetType("Mono.Runtime") == null)
                {
                    try
                    {
                    }
                    finally
                    {
                        Show();
                        Refresh();
                    }
                }
                Thread.Sleep(Timeout.Infinite);
            }
            catch (ThreadAbortException)
            {
                Close();
            }
        }
    }
}
