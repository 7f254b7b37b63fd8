/*
 * Lists supplier bills joined to their transaction party, with FormDetailsBillsMast passed to the
 * FormTemplateList base as the detail form. The overrides give the base its key lookup, grid
 * columns, search queries and delete step. The delete step only accepts keys that the key lookup
 * produced.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace ObriTix
{
	public class FormListBillsMast : FormTemplateList
	{
		private System.ComponentModel.IContainer components;
		public FormListBillsMast()
			: base(typeof(FormDetailsBillsMast))
		{
			InitializeComponent();
			// The same permission call runs for every user here, whereas the accounting-articles
			// list makes it only for non-admins.
			SetButtonPermissions(true, false, true);
		}

		protected override int GetCurrentRowId(DataRow dr)
		{
			try
			{
				// Any failure, such as DBNull or a missing billsmId column, yields 0, which
				// DeleteEntry treats as no record.
				return Convert.ToInt32(dr["billsmId"]);
			}
			catch
			{
				return 0;
			}
		}

		protected override void SetUpDataGrid()
		{

			Utilities.AddTextBoxToGrid(grid, true, true, "billsmId", "Α/Α", "billsmId");
			Utilities.AddDateTimePickerToGrid(grid, true, true, "billsmHmerEkdosis", "Ημ/νία Έκδοσης", "billsmHmerEkdosis");
			Utilities.AddDateTimePickerToGrid(grid, true, true, "billsmHmerKataxorisis", "Ημ/νία Καταχώρησης", "billsmHmerKataxorisis");
			// Combo columns take their choices from a lookup list: transaction parties here, and
			// two variable categories for document kind and series below.
			Utilities.AddComboBoxToGrid(grid, true, true, "billsmSynalId", "Συναλλασόμενος", "billsmSynalId", "Onomateponymo", "synalmId", DAL.GetSynalList());

			Utilities.AddComboBoxToGrid(grid, true, true, "billsmEidosParastId", "Είδος Παραστ.", "billsmEidosParastId", "genvTitle", "genvId", DAL.GetVariablesByCategory("KAT_PARAS_EIDOS"));
			Utilities.AddComboBoxToGrid(grid, true, true, "billsmSeiraParastId", "Σειρά Παράστ.", "billsmSeiraParastId", "genvTitle", "genvId", DAL.GetVariablesByCategory("KAT_PARAS_SEIRA"));
			Utilities.AddTextBoxToGrid(grid, true, true, "billsmAAParast", "Α/Α Παραστατικού", "billsmAAParast");
		}

		protected override void SetUpSearchList()
		{
			// Each query keeps a {0} slot for the searched value; casting the id to text makes it
			// a prefix match, so 12 finds 12, 120 and 1234.
			this.AddSQLToList("Α/Α", "select * from billsmast inner join synalmast on billsmSynalId=synalmId where cast(billsmId as VARCHAR2(20)) like '{0}%' order by billsmId");
			this.AddSQLToList("Ημ/νία Έκδοσης", "select * from billsmast inner join synalmast on billsmSynalId=synalmId where billsmHmerEkdosis = '{0}' order by billsmHmerEkdosis");
			this.AddSQLToList("Ημ/νία Καταχώρησης", "select * from billsmast inner join synalmast on billsmSynalId=synalmId where billsmHmerKataxorisis = '{0}' order by billsmHmerKataxorisis");
			// Builds "surname name /patronymic" from the joined synalmast row and lowercases both
			// sides, so a fragment anywhere matches regardless of case: surname A, name B,
			// patronymic C gives "A B /C", which "b /c" finds.
			this.AddSQLToList("Συναλλασόμενος", "select * from billsmast inner join synalmast on billsmSynalId=synalmId where lower(concat(synalmEpitheto || ' ', synalmOnoma || ' /' || synalmPatronymo)) like lower('%{0}%') order by lower(concat(synalmEpitheto || ' ', synalmOnoma || ' /' || synalmPatronymo))");
		}

		protected override bool DeleteEntry(int aId)
		{
			// Zero or negative ids come from GetCurrentRowId's fallback, so nothing is sent to the
			// database.
			if (aId <= 0)
			{
				MessageBox.Show("Η εγγραφή δεν υπάρχει ώστε να διαγραφεί.");
				return false;
			}
			return DAL.DeleteEntryById("billsmast", "billsmID", aId);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// FormListBillsMast
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(492, 368);
			this.Name = "FormListBillsMast";
			this.Text = "Παραστατικά Προμηθευτών";
			this.ResumeLayout(false);

		}
	}
}
