/*
 * Search list over bkatmast, opening FormDetailsBebKat for a chosen row; every query returns the
 * same five columns that SetUpDataGrid binds.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ObriTix
{
    public partial class FormListBebKat : FormTemplateList
    {
        public FormListBebKat()
            : base(typeof(FormDetailsBebKat))
        {
            InitializeComponent();
            // Set here for every user, with no admin check, unlike the Anamorfosi and Eisp list
            // forms.
            SetButtonPermissions(true, false, true);
        }

        protected override int GetCurrentRowId(DataRow dr)
        {
            try
            {
                // A missing, null or non-numeric id becomes 0, which DeleteEntry rejects.
                return Convert.ToInt32(dr["bkatmId"]);
            }
            catch
            {
                return 0;
            }
        }

        protected override void SetUpDataGrid()
        {
            Utilities.AddTextBoxToGrid(grid, true, true, "bkatmId", "Α/Α Β.Κ.", "bkatmId");
            Utilities.AddDateTimePickerToGrid(grid, true, true, "bkatmHmerSyntaxis", "Ημ/νία Σύνταξης", "bkatmHmerSyntaxis");
            Utilities.AddTextBoxToGrid(grid, true, true, "bkatmPerigrafi", "Περιγραφή", "bkatmPerigrafi");
            Utilities.AddDateTimePickerToGrid(grid, true, true, "bkatmHmerPlir", "Ημ/νία Ταμ.Βεβ.", "bkatmHmerPlir");
            // Stored as "1" or "0" in bkatmIsTameiakos and shown as a ticked or clear box.
            Utilities.AddCheckBoxToGrid(grid, true, true, "bkatmIsTameiakos", "Είναι Ταμειακός", "bkatmIsTameiakos", "1", "0");
        }

        protected override void SetUpSearchList()
        {
            // Prefix match on the id cast to text: 7 finds 7, 70 and 712.
            AddSQLToList("Α/Α", "select bkatmId,bkatmHmerSyntaxis,bkatmPerigrafi,bkatmHmerPlir,bkatmIsTameiakos from bkatmast where cast(bkatmId as VARCHAR2(20)) like '{0}%' order by bkatmId");
            AddSQLToList("Ημ/νία Σύνταξης", "select bkatmId,bkatmHmerSyntaxis,bkatmPerigrafi,bkatmHmerPlir,bkatmIsTameiakos from bkatmast where bkatmHmerSyntaxis = '{0}' order by bkatmHmerSyntaxis");
            // Both sides are lowered, so this substring search ignores letter case.
            AddSQLToList("Περιγραφή", "select bkatmId,bkatmHmerSyntaxis,bkatmPerigrafi,bkatmHmerPlir,bkatmIsTameiakos from bkatmast where lower(bkatmPerigrafi) like lower('%{0}%') order by bkatmPerigrafi");
            // Dates compare for exact equality with the typed text.
            AddSQLToList("Ημ/νία Ταμ.Βεβ.", "select bkatmId,bkatmHmerSyntaxis,bkatmPerigrafi,bkatmHmerPlir,bkatmIsTameiakos from bkatmast where bkatmHmerPlir = '{0}' order by bkatmHmerPlir");
        }

        protected override bool DeleteEntry(int aId)
        {
            if (aId <= 0)
            {
                MessageBox.Show("Η εγγραφή δεν υπάρχει ώστε να διαγραφεί.");
                return false;
            }
            return DAL.DeleteEntryById("bkatmast", "bkatmId", aId);
        }
    }
}
