/*
 * Main MDI window: a tree menu on the left opens list and detail forms as maximized child windows,
 * and a status bar shows the user and the clock. Load fills the tree, whose leaf nodes carry a
 * form Type in Tag, and starts a one-second timer. A double-click or Enter on a node goes through
 * ShowForm, which reuses an open child of the same Type or creates one via its parameterless
 * constructor. Menu items for administration appear only when DAL.IsAdmin is true. Closing asks
 * for confirmation and closes the database only on Yes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using ObriTix.Properties;

namespace ObriTix
{
	public class FormMain : FormTemplate
	{
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Docked left and holding the menu tree, the expand-all checkbox and the logo.
		/// </summary>
		private System.Windows.Forms.Panel pnlTree;
		private System.Windows.Forms.TreeView trvMenu;
		private System.Windows.Forms.StatusStrip sbrMain;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.ToolStripStatusLabel tslUsername;
		private System.Windows.Forms.ToolStripStatusLabel tslDate;
		/// <summary>
		/// Ticks every 1000 ms once Load starts it, refreshing the status-bar texts.
		/// </summary>
		private System.Windows.Forms.Timer tmrMain;
		/// <summary>
		/// Drives UpdateTree: checked expands every top-level branch fully, unchecked collapses
		/// them.
		/// </summary>
		private CheckBox chkExpandAll;
		private PictureBox pictureBox1;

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
			this.components = new System.ComponentModel.Container();
			this.pnlTree = new System.Windows.Forms.Panel();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.chkExpandAll = new System.Windows.Forms.CheckBox();
			this.trvMenu = new System.Windows.Forms.TreeView();
			this.sbrMain = new System.Windows.Forms.StatusStrip();
			this.tslUsername = new System.Windows.Forms.ToolStripStatusLabel();
			this.tslDate = new System.Windows.Forms.ToolStripStatusLabel();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.tmrMain = new System.Windows.Forms.Timer(this.components);
			this.pnlTree.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.sbrMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlTree
			// 
			this.pnlTree.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pnlTree.Controls.Add(this.pictureBox1);
			this.pnlTree.Controls.Add(this.chkExpandAll);
			this.pnlTree.Controls.Add(this.trvMenu);
			this.pnlTree.Dock = System.Windows.Forms.DockStyle.Left;
			this.pnlTree.Location = new System.Drawing.Point(0, 0);
			this.pnlTree.Margin = new System.Windows.Forms.Padding(5);
			this.pnlTree.MinimumSize = new System.Drawing.Size(210, 562);
			this.pnlTree.Name = "pnlTree";
			this.pnlTree.Size = new System.Drawing.Size(271, 566);
			this.pnlTree.TabIndex = 1;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.pictureBox1.ErrorImage = null;
			this.pictureBox1.Image = global::ObriTix.Properties.Resources.logos;
			this.pictureBox1.Location = new System.Drawing.Point(3, 465);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(260, 94);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox1.TabIndex = 2;
			this.pictureBox1.TabStop = false;
			// 
			// chkExpandAll
			// 
			this.chkExpandAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.chkExpandAll.AutoSize = true;
			this.chkExpandAll.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkExpandAll.Location = new System.Drawing.Point(157, 442);
			this.chkExpandAll.Name = "chkExpandAll";
			this.chkExpandAll.Size = new System.Drawing.Size(106, 17);
			this.chkExpandAll.TabIndex = 1;
			this.chkExpandAll.Text = "Ανάπτυξη Όλων";
			this.chkExpandAll.UseVisualStyleBackColor = true;
			this.chkExpandAll.CheckedChanged += new System.EventHandler(this.chkExpandAll_CheckedChanged);
			// 
			// trvMenu
			// 
			this.trvMenu.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.trvMenu.Location = new System.Drawing.Point(0, 0);
			this.trvMenu.Margin = new System.Windows.Forms.Padding(5);
			this.trvMenu.Name = "trvMenu";
			this.trvMenu.ShowRootLines = false;
			this.trvMenu.Size = new System.Drawing.Size(267, 434);
			this.trvMenu.TabIndex = 0;
			this.trvMenu.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.trvMenu_NodeMouseDoubleClick);
			// 
			// sbrMain
			// 
			this.sbrMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslUsername,
            this.tslDate});
			this.sbrMain.Location = new System.Drawing.Point(271, 544);
			this.sbrMain.Name = "sbrMain";
			this.sbrMain.Size = new System.Drawing.Size(521, 22);
			this.sbrMain.TabIndex = 4;
			this.sbrMain.Text = "statusStrip1";
			// 
			// tslUsername
			// 
			this.tslUsername.Name = "tslUsername";
			this.tslUsername.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
			this.tslUsername.Size = new System.Drawing.Size(65, 17);
			this.tslUsername.Text = "Username";
			// 
			// tslDate
			// 
			this.tslDate.Name = "tslDate";
			this.tslDate.Size = new System.Drawing.Size(0, 17);
			// 
			// splitter1
			// 
			this.splitter1.Location = new System.Drawing.Point(271, 0);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(3, 544);
			this.splitter1.TabIndex = 5;
			this.splitter1.TabStop = false;
			// 
			// tmrMain
			// 
			this.tmrMain.Interval = 1000;
			this.tmrMain.Tick += new System.EventHandler(this.tmrMain_Tick);
			// 
			// FormMain
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(792, 566);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.sbrMain);
			this.Controls.Add(this.pnlTree);
			this.IsMdiContainer = true;
			this.Name = "FormMain";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "ΔΙΑΧΕΙΡΙΣΗ ΔΗΜΟΥ";
			this.Load += new System.EventHandler(this.FormMain_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormMain_KeyDown);
			this.pnlTree.ResumeLayout(false);
			this.pnlTree.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.sbrMain.ResumeLayout(false);
			this.sbrMain.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		#region Ctor

		public FormMain()
		{
			InitializeComponent();
		}

		#endregion

		#region Small Private Methods

		/// <summary>
		/// Compares exact runtime types, so a subclass of t does not count; the first match among
		/// the MDI children is returned, or null when none is open.
		/// </summary>
		private FormTemplate FindForm(Type t)
		{
			FormTemplate tmp;
			foreach (Form f in this.MdiChildren)
			{
				tmp = (FormTemplate)f;
				if (t == tmp.GetType())
					return tmp;
			}
			return null;
		}


		#endregion Private Methods Best

		#region Private Methods
		/// <summary>
		/// tmpNode1 keeps the root, tmpNode3 is the parent receiving new nodes and tmpNode2 the
		/// node just made; climbing Parent chains from the last child returns to a higher level.
		/// Only nodes with a Tag open a form, so category headers have none.
		/// </summary>
		private void FillTreeView()
		{
			TreeNode tmpNode1 = null, tmpNode2 = null, tmpNode3 = null;
			trvMenu.Nodes.Clear();

			tmpNode3 = new TreeNode("ΔΗΜΟΣ");
			tmpNode1 = tmpNode3;
			tmpNode3.Name = "NodeMenu";
			trvMenu.Nodes.Add(tmpNode3);

			tmpNode2 = new TreeNode("ΛΟΓΙΣΤΙΚΗ");
			tmpNode2.Name = "NodeLogistiki";
			tmpNode3.Nodes.Add(tmpNode2);

			tmpNode3 = tmpNode2;	//---------

			tmpNode2 = new TreeNode("Λογιστικό Σχέδιο");
			tmpNode2.Name = "NodeLogistikiSxedioDiaxGL";
			tmpNode2.Tag = typeof(FormDetailsLogPlan);
			tmpNode3.Nodes.Add(tmpNode2);

			tmpNode2 = new TreeNode("Είδη Λογαριασμών");	//FormDetailsLogKind
			tmpNode2.Name = "NodeLogistikiEidiDiaxGL";
			tmpNode2.Tag = typeof(FormDetailsLogKind);
			tmpNode3.Nodes.Add(tmpNode2);

			tmpNode2 = new TreeNode("Τύποι Λογαριασμών");	//FormDetailsLogType
			tmpNode2.Name = "NodeLogistikiTypoiDiaxGL";
			tmpNode2.Tag = typeof(FormDetailsLogType);
			tmpNode3.Nodes.Add(tmpNode2);

			tmpNode2 = new TreeNode("Άρθρα Λογιστικής");	//FormListLogMove
			tmpNode2.Name = "NodeLogistikiArthra";
			tmpNode2.Tag = typeof(FormListLogMove);
			tmpNode3.Nodes.Add(tmpNode2);

			tmpNode2 = new TreeNode("Είδη Παραστατικών Ενημέρωσης");	//FormDetailsLogmType
			tmpNode2.Name = "NodeLogistikiParastatikaDiax";
			tmpNode2.Tag = typeof(FormDetailsLogmType);
			tmpNode3.Nodes.Add(tmpNode2);

			tmpNode3 = tmpNode2.Parent;
			tmpNode3 = tmpNode2.Parent.Parent; //---------

			tmpNode2 = new TreeNode("ΠΡΟΥΠΟΛΟΓΙΣΜΟΣ");
			tmpNode2.Name = "NodeProypologismos";
			tmpNode3.Nodes.Add(tmpNode2);

			tmpNode3 = tmpNode2; //---------

			tmpNode2 = new TreeNode("Διαχείριση Προυπολογισμού");
			tmpNode2.Name = "NodeProypologismosDiax";
			tmpNode3.Nodes.Add(tmpNode2);

			tmpNode3 = tmpNode2;  //---------

			tmpNode2 = new TreeNode("Σύνταξη Προυπολογισμού");		//FormDetailsProMast
			tmpNode2.Name = "NodeProypologismosSintaksi";
			tmpNode2.Tag = typeof(FormDetailsProMast);
			tmpNode3.Nodes.Add(tmpNode2);

			tmpNode2 = new TreeNode("Αναμόρφωση Προυπολογισμού");	//FormListAnamorfosi
			tmpNode2.Name = "NodeProypologismosAnamorfosiDetail";
			tmpNode2.Tag = typeof(FormListAnamorfosi);
			tmpNode3.Nodes.Add(tmpNode2);

			// Αναμόρφωση sits under Διαχείριση Προυπολογισμού, which sits under ΠΡΟΥΠΟΛΟΓΙΣΜΟΣ,
			// under the root, so three Parent steps land on the root for the next section.
			tmpNode3 = tmpNode2.Parent.Parent.Parent;	//---------

			//**********************************
			tmpNode2 = new TreeNode("ΕΣΟΔΑ");
			tmpNode2.Name = "NodeEsoda";
			tmpNode3.Nodes.Add(tmpNode2);
			tmpNode3 = tmpNode2;

			tmpNode2 = new TreeNode("Διαχείριση Μητρώου Υπόχρεων");
			tmpNode2.Name = "NodeEsodaDiaxMitrouYpoxrewn";
			tmpNode3.Nodes.Add(tmpNode2);
			tmpNode3 = tmpNode2;

			// Tagged with the same FormListSynalMast type as the supplier registry node below;
			// because ShowForm reuses open forms by type, both items bring up the same window.
			tmpNode2 = new TreeNode("Διαχείριση Μητρώου Υπόχρεων");	//FormListSynalMast
			tmpNode2.Name = "NodeEsodaDiaxMitrouYpoxrewnDetail";
			tmpNode2.Tag = typeof(FormListSynalMast);
			tmpNode3.Nodes.Add(tmpNode2);

			// Two steps up from this leaf reach ΕΣΟΔΑ, so the next group becomes a sibling of the
			// registry group.
			tmpNode3 = tmpNode2.Parent.Parent;

			tmpNode2 = new TreeNode("Βεβαίωση Εσόδου");
			tmpNode2.Name = "NodeEsodaBebaiosi";
			tmpNode3.Nodes.Add(tmpNode2);
			tmpNode3 = tmpNode2;

			tmpNode2 = new TreeNode("Διαχείριση Βεβαιωτικών Καταλόγων");	//FormListBebKat
			tmpNode2.Name = "NodeEsodaBebaiosiDiaxBK";
			tmpNode2.Tag = typeof(FormListBebKat);
			tmpNode3.Nodes.Add(tmpNode2);

			tmpNode3 = tmpNode2.Parent.Parent;

			tmpNode2 = new TreeNode("Είσπραξη Εσόδου");
			tmpNode2.Name = "NodeEsodaBebaiosiEispraksi";
			tmpNode3.Nodes.Add(tmpNode2);
			tmpNode3 = tmpNode2;

			tmpNode2 = new TreeNode("Έκδοση Γραμματίων Είσπραξης");	//FormListEisp
			tmpNode2.Name = "NodeEsodaBebaiosiEispraksiEkdosiEispraksis";
			tmpNode2.Tag = typeof(FormListEisp);
			tmpNode3.Nodes.Add(tmpNode2);

			tmpNode3 = tmpNode2.Parent.Parent;	//---------

			//***********************************************************

			tmpNode3 = tmpNode2.Parent.Parent.Parent;
			tmpNode2 = new TreeNode("ΕΞΟΔΑ");
			tmpNode2.Name = "NodeEksoda";
			tmpNode3.Nodes.Add(tmpNode2);
			tmpNode3 = tmpNode2;


			tmpNode2 = new TreeNode("Διαχείριση Μητρώου Προμηθευτών");
			tmpNode2.Name = "NodeEksodaDiaxMitroou";
			tmpNode3.Nodes.Add(tmpNode2);
			tmpNode3 = tmpNode2;

			tmpNode2 = new TreeNode("Διαχείριση Μητρώου Προμηθευτών");	//FormListSynalMast
			tmpNode2.Name = "NodeEksodaDiaxMitroouPromitheutes";
			tmpNode2.Tag = typeof(FormListSynalMast);
			tmpNode3.Nodes.Add(tmpNode2);

			tmpNode3 = tmpNode2.Parent.Parent;

			tmpNode2 = new TreeNode("Ανάληψη Δαπάνης");
			tmpNode2.Name = "NodeEksodaAnalipsiDapanis";
			tmpNode3.Nodes.Add(tmpNode2);
			tmpNode3 = tmpNode2;

			tmpNode2 = new TreeNode("Σύνταξη Έκθεσης Ανάληψης Δαπάνης (ΕΑΔ)");	//FormListEadMast
			tmpNode2.Name = "NodeEksodaAnalipsiDapanisEAD";
			tmpNode2.Tag = typeof(FormListEadMast);
			tmpNode3.Nodes.Add(tmpNode2);

			tmpNode2 = new TreeNode("Καταχώρηση Παραστατικών Δαπάνης");	//FormListBillsMast
			tmpNode2.Name = "NodeEksodaAnalipsiDapanisKataxorisiParastatikwn";
			tmpNode2.Tag = typeof(FormListBillsMast);
			tmpNode3.Nodes.Add(tmpNode2);

			tmpNode3 = tmpNode2.Parent.Parent;

			tmpNode2 = new TreeNode("Πληρωμή");
			tmpNode2.Name = "NodeEksodaPliromi";
			tmpNode3.Nodes.Add(tmpNode2);
			tmpNode3 = tmpNode2;

			tmpNode2 = new TreeNode("Έκδοση Χρηματικού Εντάλματος Πληρωμής");	//FormListXepMast
			tmpNode2.Name = "NodeEksodaPliromiXEP1";
			tmpNode2.Tag = typeof(FormListXepMast);
			tmpNode3.Nodes.Add(tmpNode2);

			tmpNode2 = new TreeNode("Σύνταξη Πράξης Εξόφλησης");		//FormListXepApodiksiPliromis
			tmpNode2.Name = "NodeEksodaPliromiSintaksiPraksisEksoflisis";
			tmpNode2.Tag = typeof(FormListXepApodiksiPliromis);
			tmpNode3.Nodes.Add(tmpNode2);

			// Three steps up from this payment leaf reach the root, so system administration
			// becomes the last top-level section before About.
			tmpNode3 = tmpNode2.Parent.Parent.Parent;
			tmpNode2 = new TreeNode("ΔΙΑΧΕΙΡΙΣΗ ΣΥΣΤΗΜΑΤΟΣ");
			tmpNode2.Name = "NodeUsers";
			tmpNode3.Nodes.Add(tmpNode2);
			tmpNode3 = tmpNode2;
			tmpNode2 = null;
			// Variable lists, KAE, withholding table and user search are added only for
			// administrators.
			if (DAL.IsAdmin)
			{

				tmpNode2 = new TreeNode("Διαχείριση Λιστών Μεταβλητών");
				tmpNode2.Name = "NodeVariableLists";
				tmpNode2.Tag = typeof(FormDetailsVariables);
				tmpNode3.Nodes.Add(tmpNode2);

				tmpNode2 = new TreeNode("Διαχείριση ΚΑΕ");
				tmpNode2.Name = "NodeKAEDetail";
				tmpNode2.Tag = typeof(FormDetailsKaeMast);
				tmpNode3.Nodes.Add(tmpNode2);


				tmpNode2 = new TreeNode("Πίνακας Κρατήσεων - Ταμείων Χ.Ε.Π.");
				tmpNode2.Name = "NodeVariableLists";
				tmpNode2.Tag = typeof(FormDetailsKratParm);
				tmpNode3.Nodes.Add(tmpNode2);

				tmpNode2 = new TreeNode("Αναζήτηση Χρηστών");
				tmpNode2.Name = "NodeSearchUsers";
				tmpNode2.Tag = typeof(FormListUsers);
				tmpNode3.Nodes.Add(tmpNode2);
			}

			// Both captions open FormDetailsUser; only the text differs by role.
			if (DAL.IsAdmin)
			{
				tmpNode2 = new TreeNode("Δημιουργία Νέου Χρήστη");
			}
			else
			{
				tmpNode2 = new TreeNode("Αλλαγή Κωδικού Χρήστη");
			}
			tmpNode2.Name = "NodeNewUser";
			tmpNode2.Tag = typeof(FormDetailsUser);
			tmpNode3.Nodes.Add(tmpNode2);
			tmpNode2 = new TreeNode("Περί της Εφαρμογής");
			tmpNode2.Name = "NodeAbout";
			tmpNode2.Tag = typeof(FormAbout)
				;
			// Attached straight to the root, so About sits after all sections.
			tmpNode1.Nodes.Add(tmpNode2);

			tmpNode2 = null;
			tmpNode3 = null;
			// ExpandAll opens the root; UpdateTree then applies the checkbox state to each section
			// below it, leaving the root open.
			trvMenu.ExpandAll();
			UpdateTree();
		}

		private void UpdateTree()
		{
			// Expects the tree to be filled, with the root at index 0; checkbox changes after Load
			// satisfy this.
			TreeNode Menu = trvMenu.Nodes[0];
			foreach (TreeNode node in Menu.Nodes)
				if (chkExpandAll.Checked)
					node.ExpandAll();
				else
					node.Collapse();
		}

		private void ShowForm()
		{
			TreeNode node = trvMenu.SelectedNode;
			if (node == null)
				return;
			// Section headers carry no Tag, so selecting one does nothing.
			if (node.Tag == null)
				return;
			Type t = (Type)node.Tag;

			Utilities.ShowWaitForm();
			try
			{
				FormTemplate tmp = FindForm(t);
				if (tmp == null)
				{
					// The Type must have a parameterless constructor and derive from FormTemplate;
					// a failure here is shown as a message by the catch.
					tmp = (FormTemplate)Activator.CreateInstance(t);
					tmp.MdiParent = this;
					tmp.WindowState = FormWindowState.Maximized;
					tmp.Show();
				}
				else
					tmp.BringToFront();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
			// Outside the try, so the wait form closes whether opening succeeded or not.
			Utilities.CloseWaitForm();
		}
		#endregion Private Methods xoris Best

		#region Overrides

		private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Button2 makes No the default, so pressing Enter keeps the application open.
			DialogResult result = MessageBox.Show("Θέλετε να τερματίσετε την εφαρμογή;",
				"Τερματισμός Εφαρμογής",
				MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
			if (result == DialogResult.Yes)
			{
				DAL.CloseDatabase();
			}
			// Cancelling on No stops the close; on Yes the database was closed first.
			e.Cancel = (result == DialogResult.No);
		}

		private void trvMenu_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
		{
			ShowForm();
		}

		private void FormMain_Load(object sender, EventArgs e)
		{
			// The tree depends on DAL.IsAdmin, so login must be complete before this form loads.
			tslUsername.Text = "Χρήστης: " + Utilities.Username;
			FillTreeView();
			tmrMain.Start();
		}

		#endregion Overrides

		#region Events

		private void tmrMain_Tick(object sender, EventArgs e)
		{
			DateTime tmpDate = DateTime.Now;
			// Each tick rereads the name from Utilities.GEN rather than Utilities.Username, which
			// Load used.
			tslUsername.Text = "Χρήστης: " + Utilities.GEN["User.Username"].ToString();
			tslDate.Text = " Ημ/νία: " + DateTime.Now.ToShortDateString() + "  Ώρα: " + tmpDate.ToLongTimeString();
			// Second ranges over 0–59, so this runs only on a tick that falls in second 0, roughly
			// once a minute.
			if (tmpDate.Second % 60 == 0)
				GC.Collect();
		}

		private void chkExpandAll_CheckedChanged(object sender, EventArgs e)
		{
			UpdateTree();
		}

		#endregion Events

		private void FormMain_KeyDown(object sender, KeyEventArgs e)
		{
			// KeyData includes modifiers, so Shift+Enter or Ctrl+Enter does not match Keys.Enter.
			Keys key = e.KeyData;
			switch (key)
			{
				case Keys.Enter:
					if (this.ActiveControl == trvMenu)
					{
						e.Handled = true;
						// Suppressing the key stops it from also reaching the tree after the form
						// opens.
						e.SuppressKeyPress = true;
						ShowForm();
					}
					break;
			}
		}
	}
}
