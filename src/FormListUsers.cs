/*
 * Searches usermast for the user list form, and the base class is given FormDetailsUser as the
 * detail form to open. Each search is an SQL template with a label whose {0} is replaced by the
 * search text. Each template's column aliases match the grid columns set up here. Non-admin users
 * get reduced button permissions on load.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ObriTix
{
    public partial class FormListUsers : FormTemplateList
    {
        public FormListUsers() : base(typeof(FormDetailsUser))
        {
            InitializeComponent();
        }

        protected override int GetCurrentRowId(DataRow dr)
        {
            try
            {
                // A missing or null usermId column falls through to 0, which DeleteEntry rejects.
                return Convert.ToInt32(dr["usermId"]);
            }
            catch { }

            return 0;
        }

        protected override void SetUpDataGrid()
        {
            Utilities.AddTextBoxToGrid(grid, true, true, "usermId", "Α/Α Χρήστη", "usermId");
            Utilities.AddTextBoxToGrid(grid, true, true, "usermUsername", "Username", "usermUsername");
            // Onomateponymo is the alias computed in the SQL, not a table column.
            Utilities.AddTextBoxToGrid(grid, true, true, "Onomateponymo", "Ονομ/νυμο Χρήστη", "Onomateponymo");
            Utilities.AddCheckBoxToGrid(grid, true, true, "usermIsAdmin", "Διαχειριστής", "usermIsAdmin", "1", "0");
        }

        protected override void SetUpSearchList()
        {
            // The id is cast to text so it can be prefix-matched, for example "12" matches 12, 120
            // and 1234.
            AddSQLToList
            (
                "Α/Α",
                   "select usermId,usermUsername,concat (usermEpitheto || ' ', usermOnoma) as Onomateponymo, usermIsAdmin " +
                    "from usermast where cast(usermId as VARCHAR2(20)) like '{0}%' order by usermId"
            );

            // Applying lower to both sides makes this a case-insensitive substring match anywhere
            // in the combined name.
            AddSQLToList
            (
                "Ονομ/νυμο",
                    "select usermId,usermUsername,concat (usermEpitheto || ' ', usermOnoma) as Onomateponymo, usermIsAdmin " +
                        "from usermast where lower(concat (usermEpitheto || ' ', usermOnoma)) like lower('%{0}%') order by lower(concat (usermEpitheto || ' ', usermOnoma))"

            );

            // A prefix match on usermUsername without lower, unlike the name search.
            AddSQLToList
            (
                "Όνομα Χρήστη",
                    "select usermId,usermUsername,concat (usermEpitheto || ' ', usermOnoma) as Onomateponymo, usermIsAdmin from usermast where usermUsername like '{0}%' order by usermUsername"

            );
        }

        protected override bool DeleteEntry(int aId)
        {
            // A non-positive id, including the 0 that GetCurrentRowId returns on failure, is
            // refused before the database is reached.
            if (aId <= 0)
            {
                MessageBox.Show("Η εγγραφή δεν υπάρχει ώστε να διαγραφεί.");
                return false;
            }

            return DAL.DeleteEntryById("usermast", "usermId", aId);
        }

        private void FormListUsers_Load(object sender, EventArgs e)
        {
            if (!DAL.IsAdmin)
            {
                // For non-admins the first two permissions are turned off and only the third is
                // left on.
                SetButtonPermissions(false, false, true);
            }
        }
    }
}
