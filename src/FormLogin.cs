/*
 * Checks the typed user name and password with DAL.Login, closing with DialogResult OK on success
 * or Cancel when the user gives up; a failed attempt keeps the dialog open.
 */
using System;
using System.Windows.Forms;

namespace ObriTix
{
    /// <summary>
    /// Η φόρμα εισόδου χρήστη. Program.Main ανοίγει την κεντρική φόρμα μόνο όταν η είσοδος πετύχει.
    /// </summary>
    public partial class FormLogin : FormTemplate
    {
        public FormLogin()
            : base()
        {
            InitializeComponent();
        }

        #region EventHandlers

        private void btnOK_Click(object sender, EventArgs e)
        {
            string message = "";
            // Only the user name is trimmed; on failure DAL.Login's message is shown, then the
            // password is cleared and focused for retyping.
            if (DAL.Login(txtUsername.Text.Trim(), txtPassword.Text, ref message))
            {
                DialogResult = DialogResult.OK;
                Close();
                return;
            }
            MessageBox.Show(message, "Είσοδος Χρήστη", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            txtPassword.Text = "";
            txtPassword.Focus();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        #endregion
    }
}
