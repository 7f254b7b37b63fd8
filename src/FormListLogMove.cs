/*
 * Lists accounting articles (logmovemast rows) in a FormTemplateList grid, with FormDetailsLogMove
 * as the detail form. The overrides give the base a key reader, columns, search queries and a
 * delete that removes a master row and then its logmovedet detail rows. Button permissions are
 * left to the base until the form loads, when non-admin users get a restricted set.
 */
using System;
using System.Windows.Forms;
using System.Data;


using Oracle.DataAccess.Client;
using Oracle.DataAccess.Types;

namespace ObriTix
{
	public class FormListLogMove : FormTemplateList
	{
		private System.ComponentModel.IContainer components;
		public FormListLogMove()
			: base(typeof(FormDetailsLogMove))
		{
			InitializeComponent();
		}

		protected override int GetCurrentRowId(DataRow dr)
		{
			try
			{
				// Any conversion or lookup failure becomes 0, the value DeleteEntry rejects.
				return Convert.ToInt32(dr["logmmId"]);
			}
			catch
			{
				return 0;
			}
		}

		protected override void SetUpDataGrid()
		{
			Utilities.AddTextBoxToGrid(grid, true, true, "logmmId", "Α/Α", "logmmId");
			Utilities.AddDateTimePickerToGrid(grid, true, true, "logmmHmerKataxorisis", "Ημ/νία Καταχώρησης", "logmmHmerKataxorisis");
			// Document kinds show the logmType description but store logmtId.
			Utilities.AddComboBoxToGrid(grid, true, true, "logmmEidosParastId", "Είδος Παραστατικού", "logmmEidosParastId", "logmtParastPerigrafi", "logmtId", DAL.GetLogmTypeList(false));
			Utilities.AddTextBoxToGrid(grid, true, false, "logmmAAParast", "Α/Α Παραστατικού", "logmmAAParast");
			Utilities.AddTextBoxToGrid(grid, true, false, "logmmAAEggrafi", "Α/Α Εγγραφής", "logmmAAEggrafi");
			Utilities.AddTextBoxToGrid(grid, true, true, "logmmAitiologia", "Αιτιολογία", "logmmAitiologia");
			Utilities.AddTextBoxToGrid(grid, true, true, "logmmSyntomiAitiologia", "Σύντομη Αιτιολογία", "logmmSyntomiAitiologia");
			Utilities.AddTextBoxToGrid(grid, true, false, "logmmOnomaPinakaDL", "Όνομα Πίνακα Δημ.Λογ.", "logmmOnomaPinakaDL");
			Utilities.AddTextBoxToGrid(grid, true, false, "logmmPinakasDLId", "Α/Α Πίνακα Δημ.Λογ.", "logmmPinakasDLId");
			Utilities.AddTextBoxToGrid(grid, true, false, "logmmEnimerosiFlag1", "Flag Ενημερώσεων 1", "logmmEnimerosiFlag1");
			Utilities.AddTextBoxToGrid(grid, true, false, "logmmEnimerosiFlag2", "Flag Ενημερώσεων 2", "logmmEnimerosiFlag2");
		}

		protected override void SetUpSearchList()
		{
			// Casting the id to text gives a prefix match: typing 7 finds 7, 70 and 712.
			AddSQLToList("Α/Α", "select * from logmovemast where cast(logmmId as VARCHAR2(20)) like '{0}%' order by logmmId");
			AddSQLToList("Ημ/νία Καταχώρησης", "select * from logmovemast where logmmHmerKataxorisis = '{0}' order by logmmHmerKataxorisis");
			// Matches on the kind's code prefix in logmType, case-insensitively, not on the
			// description shown in the grid, and this query sets no sort order.
			AddSQLToList("Είδος Παραστατικού", "select * from logmovemast where logmmEidosParastId in (select logmtId from logmType where lower(logmtParastKodikos) like lower('{0}%'))");
			AddSQLToList("Αιτιολογία", "select * from logmovemast where logmmAitiologia like '{0}%' order by logmmAitiologia");
			AddSQLToList("Σύντομη Αιτιολογία", "select * from logmovemast where logmmSyntomiAitiologia like '{0}%' order by logmmSyntomiAitiologia");
		}

		protected override bool DeleteEntry(int aId)
		{
			// Ids of 0 or less mean no row was read, so the user is told and false is returned.
			if (aId <= 0)
			{
				MessageBox.Show("Η εγγραφή δεν υπάρχει ώστε να διαγραφεί.");
				return false;
			}
			// The master row is removed first and its detail rows second; if the second call
			// returns false, that false is returned though the master is already gone.
			if (!DAL.DeleteEntryById("logmovemast", "logmmId", aId))
				return false;
			if (!DAL.DeleteEntryById("logmovedet", "logmdMastId", aId))
				return false;
			return true;
		}

		#region Dispose / InitializeComponent

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				if (components != null)
					components.Dispose();

			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// FormListLogMove
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(492, 368);
			this.Name = "FormListLogMove";
			this.Text = "Αναζήτηση Λογιστικών Άρθρων";
			this.Load += new System.EventHandler(this.FormListEisp_Load);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Runs on Load; the restriction is applied after construction, so admins keep whatever
		/// permissions the base sets.
		/// </summary>
		private void FormListEisp_Load(object sender, EventArgs e)
		{
			if (!DAL.IsAdmin)
			{
				this.SetButtonPermissions(true, false, true);
			}
		}
	}
}
