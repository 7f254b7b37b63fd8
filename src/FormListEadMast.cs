/*
 * Shows EAD master records in a searchable grid built on FormTemplateList, with FormDetailsEad
 * passed to the base for the details form. The overrides supply the grid columns, one SQL template
 * per searchable field, the key of a row, and a delete that removes a record together with its
 * detail rows.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace ObriTix
{
    public class FormListEadMast : FormTemplateList
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FormListEadMast
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(492, 368);
            this.Name = "FormListEadMast";
            this.Text = "Αναζήτηση ΕΑΔ";
            this.ResumeLayout(false);
        }

        public FormListEadMast() : base(typeof(FormDetailsEad))
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reads eadmId from the row. A missing column, a DBNull or a non-numeric value throws, so
        /// the row maps to 0, and DeleteEntry refuses 0.
        /// </summary>
        protected override int GetCurrentRowId(DataRow dr)
        {
            try
            {
                return Convert.ToInt32(dr["eadmId"]);
            }
            catch
            {
                return 0;
            }
        }
        
        protected override void SetUpDataGrid()
        {
            Utilities.AddTextBoxToGrid(grid, true, true, "eadmId", "Α/Α ΕΑΔ", "eadmId");
            Utilities.AddDateTimePickerToGrid(grid, true, true, "eadmHmerAitimatos", "Ημ/νία Αιτήματος", "eadmHmerAitimatos");
            Utilities.AddTextBoxToGrid(grid, true, true, "eadmPerigrafi", "Περιγραφή", "eadmPerigrafi");
            // The status column is a combo box filled from the KAT_DAP_STATUS variables; it
            // displays genvTitle and stores genvId.
            Utilities.AddComboBoxToGrid(grid, true, true, "eadmStatusId", "Κατάσταση", "eadmStatusId", "genvTitle", "genvId", DAL.GetVariablesByCategory("KAT_DAP_STATUS"));
            Utilities.AddDateTimePickerToGrid(grid, true, true, "eadmHmerEgkrisis", "Ημ/νία Έγκρισης", "eadmHmerEgkrisis");
            Utilities.AddTextBoxToGrid(grid, true, true, "eadmYpiresia", "Υπηρεσία", "eadmYpiresia");
        }

        protected override void SetUpSearchList()
        {
            // Casting the id to text allows prefix matching. Searching 12 matches ids 12, 120 and
            // 1234.
            AddSQLToList("Α/Α", "select * from eadmast where cast(eadmId as VARCHAR2(20)) like '{0}%' order by eadmId");
            AddSQLToList("Ημ/νία Αιτήματος", "select * from eadmast where eadmHmerAitimatos = '{0}' order by eadmHmerAitimatos");
            // Description matches anywhere in the text (%{0}%), while Υπηρεσία below matches only
            // from the start.
            AddSQLToList("Περιγραφή", "select * from eadmast where eadmPerigrafi like '%{0}%' order by eadmPerigrafi");
            AddSQLToList("Κατάσταση", "select * from eadmast where eadmStatusId = '{0}' order by eadmStatusId");
            AddSQLToList("Ημ/νία Έγκρισης", "select * from eadmast where eadmHmerEgkrisis = '{0}' order by eadmHmerEgkrisis");
            AddSQLToList("Υπηρεσία", "select * from eadmast where eadmYpiresia like '{0}%' order by eadmYpiresia");
        }

        protected override bool DeleteEntry(int aId)
        {
            if (aId <= 0)
            {
                MessageBox.Show("Η εγγραφή δεν υπάρχει ώστε να διαγραφεί.");
                return false;
            }

            // The && short-circuits, so eaddet detail rows are deleted only after deleting the
            // eadmast row returns true.
            return DAL.DeleteEntryById("eadmast", "eadmId", aId) && DAL.DeleteEntryById("eaddet", "eaddMastId", aId);
        }
    }
}
