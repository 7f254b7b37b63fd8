/*
 * Edits one user record: names, username, password and an admin flag. When opened without an id by
 * a non-admin, the form opens that user's own record, using the id in Utilities.GEN["User.Id"].
 * SetControlPermissions then makes everything except the password read-only and ties two buttons
 * to the admin flag. Validation refuses an empty username or password and a username already used
 * by another record before DoSaveEntry writes the row through DAL.SaveUser.
 */
using System;
using System.Windows.Forms;

namespace ObriTix
{
    /// <summary>
    /// Στοιχεία χρήστη. Ο διαχειριστής δημιουργεί, αλλάζει και διαγράφει χρήστες·
    /// κάθε άλλος χρήστης αλλάζει μόνο το δικό του κωδικό.
    /// </summary>
    public partial class FormDetailsUser : FormTemplateEntry
    {
        #region Constructors
        public FormDetailsUser()
            : this(0)
        {
        }

        /// <summary>
        /// An admin opening with 0 gets a new entry; a non-admin gets their own record instead.
        /// </summary>
        public FormDetailsUser(int id)
            : base(id == 0 && !DAL.IsAdmin ? Convert.ToInt32(Utilities.GEN["User.Id"]) : id)
        {
            InitializeComponent();
            if (!DAL.IsAdmin)
                Text = "Αλλαγή Κωδικού Χρήστη";
        }
        #endregion

        #region Implement Template Abstract Methods
        protected override void SetControlPermissions(int aId)
        {
            bool isAdmin = DAL.IsAdmin;
            SetButtonVisibility(isAdmin, true, isAdmin, false, true);
            txtOnoma.ReadOnly = !isAdmin;
            txtEpitheto.ReadOnly = !isAdmin;
            txtUsername.ReadOnly = !isAdmin;
            chkIsAdmin.Enabled = isAdmin;
        }

        protected override bool DoNewEntry(bool calledByLoad, bool calledByNew, bool calledByDelete)
        {
            txtID.Text = DAL.GetNextID("usermast", "usermId").ToString();
            txtOnoma.Text = "";
            txtEpitheto.Text = "";
            txtUsername.Text = "";
            txtPassword.Text = "";
            chkIsAdmin.Checked = false;
            return true;
        }

        protected override bool DoLoadEntry(int id)
        {
            DAL.DBUserMastRow lRow = DAL.GetUserById(id);
            if (lRow == null)
                return false;
            txtID.Text = lRow.Id.ToString();
            txtOnoma.Text = lRow.Onoma;
            txtEpitheto.Text = lRow.Epitheto;
            txtUsername.Text = lRow.Username;
            txtPassword.Text = lRow.Password;
            // The flag is stored as the character '1' or '0'.
            chkIsAdmin.Checked = lRow.IsAdmin == '1';
            return true;
        }

        protected override bool DoValidateEntry()
        {
            // The username is trimmed but the password is not, so a password made only of spaces
            // is accepted.
            if (txtUsername.Text.Trim().Length == 0 || txtPassword.Text.Length == 0)
            {
                MessageBox.Show("Παρακαλώ συμπληρώστε όνομα χρήστη και κωδικό.");
                return false;
            }
            DAL.DBUserMastRow stored = DAL.GetUserById(Convert.ToInt32(txtID.Text));
            // The lookup is skipped when the username equals the stored one, so a record never
            // clashes with itself. For example, if id 5 keeps "abc" there is no lookup, but if it
            // changes to a name already in use the save is refused. A new id has no stored row, so
            // its name is always checked.
            if ((stored == null || stored.Username != txtUsername.Text.Trim()) && DAL.UserNameExists(txtUsername.Text.Trim()))
            {
                txtUsername.Focus();
                MessageBox.Show("Το όνομα χρήστη χρησιμοποιείται ήδη. Η αποθήκευση δεν μπορεί να συνεχιστεί.");
                return false;
            }
            return true;
        }

        protected override Utilities.SaveStatus DoSaveEntry(ref int saveId)
        {
            DAL.DBUserMastRow lRow = new DAL.DBUserMastRow();
            lRow.Id = Convert.ToInt32(txtID.Text);
            lRow.Onoma = txtOnoma.Text;
            lRow.Epitheto = txtEpitheto.Text;
            lRow.Username = txtUsername.Text.Trim();
            lRow.Password = txtPassword.Text;
            lRow.IsAdmin = chkIsAdmin.Checked ? '1' : '0';
            // saveId is set before the save, whatever the outcome.
            saveId = lRow.Id;
            return DAL.SaveUser(lRow);
        }

        protected override bool DoDeleteEntry()
        {
            return DAL.DeleteUserById(Convert.ToInt32(txtID.Text));
        }
        #endregion
    }
}
