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

            // The window shows itself and waits here for the abort. Under Mono a modal dialog on a
            // second thread disables every other window until it returns, and an abort inside it
            // leaves them disabled; caught here, the abort closes the window and then ends the
            // thread before Utilities reaches ShowDialog. One window waits at a time: a newer one
            // ends the one before it, which a nested ShowWaitForm would otherwise leave open.
            try
            {
                Thread previous = mShownBy;
                mShownBy = Thread.CurrentThread;
                if (previous != null)
                    previous.Abort();
                Show();
                while (true)
                {
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
            }
            catch (ThreadAbortException)
            {
                Close();
            }
        }
    }
}
