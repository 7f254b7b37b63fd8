using System.Drawing;
using System.Windows.Forms;

namespace ObriTix
{
    /// <summary>
    /// The "please wait" window that Utilities.ShowWaitForm shows on its own thread during long jobs
    /// </summary>
    public class FormWait : Form
    {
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
        }
    }
}
