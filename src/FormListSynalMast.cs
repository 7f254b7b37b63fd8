/*
 * Lists the synalmast records in a search grid and opens FormDetailsSynalMast, the type passed to
 * the base, for a chosen row. SQL is the shared select: each search entry appends its own where
 * and order by to it, and the grid columns bind to its column names, including the combined name
 * column Onomateponymo.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ObriTix
{
    public partial class FormListSynalMast : FormTemplateList
    {
        const string SQL = "select synalmId,synalmEpitheto || ' ' || synalmOnoma || ' /' || synalmPatronymo as Onomateponymo,synalmAfm,synalmDoy,synalmPoli,synalmTil from synalmast ";

        public FormListSynalMast()
            : base(typeof(FormDetailsSynalMast))
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns 0 when the id can't be converted, and DeleteEntry treats any id of 0 or less as
        /// no record, so such a row never reaches DAL.DeleteSynalasomenoById.
        /// </summary>
        protected override int GetCurrentRowId(DataRow dr)
        {
            try
            {
                return Convert.ToInt32(dr["synalmId"]);
            }
            catch
            {
                return 0;
            }
        }

        protected override void SetUpDataGrid()
        {
            Utilities.AddTextBoxToGrid(grid, true, true, "synalmId", "Α/Α", "synalmId");
            Utilities.AddTextBoxToGrid(grid, true, true, "Onomateponymo", "Ονοματεπώνυμο", "Onomateponymo");
            Utilities.AddTextBoxToGrid(grid, true, true, "synalmAfm", "ΑΦΜ", "synalmAfm");
            Utilities.AddTextBoxToGrid(grid, true, true, "synalmDoy", "ΔΟΥ", "synalmDoy");
            Utilities.AddTextBoxToGrid(grid, true, true, "synalmPoli", "Πόλη", "synalmPoli");
            Utilities.AddTextBoxToGrid(grid, true, true, "synalmTil", "Τηλ.", "synalmTil");
        }

        protected override void SetUpSearchList()
        {
            AddSQLToList("Α/Α", SQL + "where cast(synalmId as VARCHAR2(20)) like '{0}%' order by synalmId");
            // The name expression is repeated because a select alias can't be used in a where
            // clause; lowering both sides with % at each end makes this a case-insensitive
            // substring match.
            AddSQLToList("Ονοματεπώνυμο", SQL + "where lower(synalmEpitheto || ' ' || synalmOnoma || ' /' || synalmPatronymo) like lower('%{0}%') order by Onomateponymo");
            AddSQLToList("ΑΦΜ", SQL + "where synalmAfm like '{0}%' order by synalmAfm");
        }

        protected override bool DeleteEntry(int aId)
        {
            if (aId <= 0)
            {
                MessageBox.Show("Η εγγραφή δεν υπάρχει ώστε να διαγραφεί.");
                return false;
            }
            return DAL.DeleteSynalasomenoById(aId);
        }
    }
}
