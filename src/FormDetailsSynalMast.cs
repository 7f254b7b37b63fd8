/*
 * Provides the entry form for one record of the synalmast table, on top of FormTemplateEntry,
 * which drives the overridden Do* methods. The constructor builds the controls, binds an
 * occupation list and six account-plan lists, and registers report templates. DoNewEntry clears
 * the fields and takes the next ID, and DoLoadEntry fills them from a DAL row. DoValidateEntry
 * checks the AFM and the account choices, DoSaveEntry copies the fields into a new row for
 * DAL.SaveSynalasomeno, and DoDeleteEntry deletes by ID. The read-only txtID text is the key that
 * every one of these steps reads or writes.
 */
using Oracle.DataAccess.Client;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ObriTix
{
    /// <summary>
    /// Each text box and combo box carries a Tag of the form "Synal.&lt;field&gt;" and is
    /// registered with the base class in RegisterControlsForValidation.
    /// </summary>
    public class FormDetailsSynalMast : FormTemplateEntry
    {
        #region Designer
        /// <summary>
        /// Holds designer components so that Dispose can release them along with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cbxEpaggelma;
        private System.Windows.Forms.TextBox txtID;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtADT;
        private System.Windows.Forms.TextBox txtOnoma;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtAFM;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtPatronimo;
        private System.Windows.Forms.TextBox txtEpitheto;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtOdos;
        private System.Windows.Forms.TextBox txtEkprosopos;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtPoli;
        private System.Windows.Forms.TextBox txtDoy;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtTK;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ComboBox cbxLogaTameia;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.ComboBox cbxLogaEisprak;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ComboBox cbxLogaDiax;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox cbxLogaProm;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox cbxLogaYpolog;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox cbxLogaPelat;
        private System.Windows.Forms.TextBox txtTil;
        private System.Windows.Forms.Label label19;

        /// <summary>
        /// Disposes the designer components only when called with disposing true, then lets the
        /// base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls inside the inherited gbxDetails group box. Layout is suspended
        /// while they are positioned and resumed at the end. TabIndex values run from 0 to 37 in
        /// reading order, with each label directly before its field.
        /// </summary>
        private void InitializeComponent()
        {
            this.label8 = new System.Windows.Forms.Label();
            this.cbxEpaggelma = new System.Windows.Forms.ComboBox();
            this.txtID = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtADT = new System.Windows.Forms.TextBox();
            this.txtOnoma = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtAFM = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.txtPatronimo = new System.Windows.Forms.TextBox();
            this.txtEpitheto = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.txtOdos = new System.Windows.Forms.TextBox();
            this.txtEkprosopos = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.txtPoli = new System.Windows.Forms.TextBox();
            this.txtDoy = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtTK = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.cbxLogaPelat = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.cbxLogaYpolog = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.cbxLogaProm = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.cbxLogaDiax = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.cbxLogaEisprak = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.cbxLogaTameia = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txtTil = new System.Windows.Forms.TextBox();
            this.gbxDetails.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxDetails
            // 
            this.gbxDetails.Controls.Add(this.label18);
            this.gbxDetails.Controls.Add(this.cbxLogaTameia);
            this.gbxDetails.Controls.Add(this.label17);
            this.gbxDetails.Controls.Add(this.cbxLogaEisprak);
            this.gbxDetails.Controls.Add(this.label16);
            this.gbxDetails.Controls.Add(this.cbxLogaDiax);
            this.gbxDetails.Controls.Add(this.label15);
            this.gbxDetails.Controls.Add(this.cbxLogaProm);
            this.gbxDetails.Controls.Add(this.label14);
            this.gbxDetails.Controls.Add(this.cbxLogaYpolog);
            this.gbxDetails.Controls.Add(this.label13);
            this.gbxDetails.Controls.Add(this.cbxLogaPelat);
            this.gbxDetails.Controls.Add(this.label8);
            this.gbxDetails.Controls.Add(this.cbxEpaggelma);
            this.gbxDetails.Controls.Add(this.txtID);
            this.gbxDetails.Controls.Add(this.label1);
            this.gbxDetails.Controls.Add(this.label2);
            this.gbxDetails.Controls.Add(this.txtTil);
            this.gbxDetails.Controls.Add(this.txtADT);
            this.gbxDetails.Controls.Add(this.txtOnoma);
            this.gbxDetails.Controls.Add(this.label12);
            this.gbxDetails.Controls.Add(this.txtAFM);
            this.gbxDetails.Controls.Add(this.label3);
            this.gbxDetails.Controls.Add(this.label11);
            this.gbxDetails.Controls.Add(this.txtPatronimo);
            this.gbxDetails.Controls.Add(this.txtEpitheto);
            this.gbxDetails.Controls.Add(this.label4);
            this.gbxDetails.Controls.Add(this.label10);
            this.gbxDetails.Controls.Add(this.txtOdos);
            this.gbxDetails.Controls.Add(this.txtEkprosopos);
            this.gbxDetails.Controls.Add(this.label19);
            this.gbxDetails.Controls.Add(this.label5);
            this.gbxDetails.Controls.Add(this.label9);
            this.gbxDetails.Controls.Add(this.txtPoli);
            this.gbxDetails.Controls.Add(this.txtDoy);
            this.gbxDetails.Controls.Add(this.label6);
            this.gbxDetails.Controls.Add(this.txtTK);
            this.gbxDetails.Controls.Add(this.label7);
            this.gbxDetails.Size = new System.Drawing.Size(541, 389);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(50, 97);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(65, 13);
            this.label8.TabIndex = 8;
            this.label8.Text = "Επάγγελμα:";
            // 
            // cbxEpaggelma
            // 
            this.cbxEpaggelma.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxEpaggelma.DropDownWidth = 300;
            this.cbxEpaggelma.FormattingEnabled = true;
            this.cbxEpaggelma.Location = new System.Drawing.Point(121, 97);
            this.cbxEpaggelma.Name = "cbxEpaggelma";
            this.cbxEpaggelma.Size = new System.Drawing.Size(150, 21);
            this.cbxEpaggelma.TabIndex = 9;
            this.cbxEpaggelma.Tag = "Synal.Epaggelma";
            // 
            // txtID
            // 
            this.txtID.Enabled = false;
            this.txtID.Location = new System.Drawing.Point(121, 19);
            this.txtID.Name = "txtID";
            this.txtID.ReadOnly = true;
            this.txtID.Size = new System.Drawing.Size(100, 20);
            this.txtID.TabIndex = 1;
            this.txtID.TabStop = false;
            this.txtID.Tag = "Synal.Id";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(86, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Α/Α:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(333, 45);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(44, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Όνομα:";
            // 
            // txtADT
            // 
            this.txtADT.Location = new System.Drawing.Point(121, 203);
            this.txtADT.Name = "txtADT";
            this.txtADT.Size = new System.Drawing.Size(150, 20);
            this.txtADT.TabIndex = 21;
            this.txtADT.Tag = "Synal.Adt";
            // 
            // txtOnoma
            // 
            this.txtOnoma.Location = new System.Drawing.Point(383, 45);
            this.txtOnoma.Name = "txtOnoma";
            this.txtOnoma.ShortcutsEnabled = false;
            this.txtOnoma.Size = new System.Drawing.Size(150, 20);
            this.txtOnoma.TabIndex = 5;
            this.txtOnoma.Tag = "Synal.Onoma";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(6, 229);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(109, 13);
            this.label12.TabIndex = 24;
            this.label12.Text = "Όνομα Εκπρόσωπου:";
            // 
            // txtAFM
            // 
            this.txtAFM.Location = new System.Drawing.Point(121, 176);
            this.txtAFM.Name = "txtAFM";
            this.txtAFM.Size = new System.Drawing.Size(150, 20);
            this.txtAFM.TabIndex = 17;
            this.txtAFM.Tag = "Synal.Afm";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(66, 45);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(49, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Επίθετο:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(80, 176);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(35, 13);
            this.label11.TabIndex = 16;
            this.label11.Text = "ΑΦΜ:";
            // 
            // txtPatronimo
            // 
            this.txtPatronimo.Location = new System.Drawing.Point(121, 71);
            this.txtPatronimo.Name = "txtPatronimo";
            this.txtPatronimo.Size = new System.Drawing.Size(150, 20);
            this.txtPatronimo.TabIndex = 7;
            this.txtPatronimo.Tag = "Synal.Patronymo";
            // 
            // txtEpitheto
            // 
            this.txtEpitheto.Location = new System.Drawing.Point(121, 45);
            this.txtEpitheto.Name = "txtEpitheto";
            this.txtEpitheto.Size = new System.Drawing.Size(150, 20);
            this.txtEpitheto.TabIndex = 3;
            this.txtEpitheto.Tag = "Synal.Epitheto";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(47, 71);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(68, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Πατρώνυμο:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(345, 176);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(32, 13);
            this.label10.TabIndex = 18;
            this.label10.Text = "ΔΟΥ:";
            // 
            // txtOdos
            // 
            this.txtOdos.Location = new System.Drawing.Point(121, 124);
            this.txtOdos.Name = "txtOdos";
            this.txtOdos.Size = new System.Drawing.Size(150, 20);
            this.txtOdos.TabIndex = 11;
            this.txtOdos.Tag = "Synal.Odos";
            // 
            // txtEkprosopos
            // 
            this.txtEkprosopos.Location = new System.Drawing.Point(121, 229);
            this.txtEkprosopos.Name = "txtEkprosopos";
            this.txtEkprosopos.Size = new System.Drawing.Size(150, 20);
            this.txtEkprosopos.TabIndex = 25;
            this.txtEkprosopos.Tag = "Synal.Ekprosopos";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(80, 124);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(35, 13);
            this.label5.TabIndex = 10;
            this.label5.Text = "Οδός:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(85, 203);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(30, 13);
            this.label9.TabIndex = 20;
            this.label9.Text = "ΑΔΤ:";
            // 
            // txtPoli
            // 
            this.txtPoli.Location = new System.Drawing.Point(383, 124);
            this.txtPoli.Name = "txtPoli";
            this.txtPoli.Size = new System.Drawing.Size(150, 20);
            this.txtPoli.TabIndex = 13;
            this.txtPoli.Tag = "Synal.Poli";
            // 
            // txtDoy
            // 
            this.txtDoy.Location = new System.Drawing.Point(383, 176);
            this.txtDoy.Name = "txtDoy";
            this.txtDoy.Size = new System.Drawing.Size(150, 20);
            this.txtDoy.TabIndex = 19;
            this.txtDoy.Tag = "Synal.Doy";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(343, 124);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(34, 13);
            this.label6.TabIndex = 12;
            this.label6.Text = "Πόλη:";
            // 
            // txtTK
            // 
            this.txtTK.Location = new System.Drawing.Point(121, 150);
            this.txtTK.Name = "txtTK";
            this.txtTK.Size = new System.Drawing.Size(150, 20);
            this.txtTK.TabIndex = 15;
            this.txtTK.Tag = "Synal.TK";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(93, 150);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(22, 13);
            this.label7.TabIndex = 14;
            this.label7.Text = "ΤΚ:";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(45, 255);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(70, 13);
            this.label13.TabIndex = 26;
            this.label13.Text = "Λ.Λ. Πελάτη:";
            // 
            // cbxLogaPelat
            // 
            this.cbxLogaPelat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxLogaPelat.DropDownWidth = 300;
            this.cbxLogaPelat.FormattingEnabled = true;
            this.cbxLogaPelat.Location = new System.Drawing.Point(121, 255);
            this.cbxLogaPelat.Name = "cbxLogaPelat";
            this.cbxLogaPelat.Size = new System.Drawing.Size(150, 21);
            this.cbxLogaPelat.TabIndex = 27;
            this.cbxLogaPelat.Tag = "Synal.LogaPelati";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(33, 282);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(82, 13);
            this.label14.TabIndex = 30;
            this.label14.Text = "Λ.Λ. Υπόλογου:";
            // 
            // cbxLogaYpolog
            // 
            this.cbxLogaYpolog.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.cbxLogaYpolog.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxLogaYpolog.DropDownWidth = 300;
            this.cbxLogaYpolog.FormattingEnabled = true;
            this.cbxLogaYpolog.Location = new System.Drawing.Point(121, 282);
            this.cbxLogaYpolog.Name = "cbxLogaYpolog";
            this.cbxLogaYpolog.Size = new System.Drawing.Size(150, 21);
            this.cbxLogaYpolog.TabIndex = 31;
            this.cbxLogaYpolog.Tag = "Synal.LogaYpologou";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(283, 255);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(94, 13);
            this.label15.TabIndex = 28;
            this.label15.Text = "Λ.Λ. Προμηθευτή:";
            // 
            // cbxLogaProm
            // 
            this.cbxLogaProm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxLogaProm.DropDownWidth = 300;
            this.cbxLogaProm.FormattingEnabled = true;
            this.cbxLogaProm.Location = new System.Drawing.Point(383, 255);
            this.cbxLogaProm.Name = "cbxLogaProm";
            this.cbxLogaProm.Size = new System.Drawing.Size(150, 21);
            this.cbxLogaProm.TabIndex = 29;
            this.cbxLogaProm.Tag = "Synal.LogaPromitheuti";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(284, 282);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(93, 13);
            this.label16.TabIndex = 32;
            this.label16.Text = "Λ.Λ. Διαχειριστή:";
            // 
            // cbxLogaDiax
            // 
            this.cbxLogaDiax.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxLogaDiax.DropDownWidth = 300;
            this.cbxLogaDiax.FormattingEnabled = true;
            this.cbxLogaDiax.Location = new System.Drawing.Point(383, 282);
            this.cbxLogaDiax.Name = "cbxLogaDiax";
            this.cbxLogaDiax.Size = new System.Drawing.Size(150, 21);
            this.cbxLogaDiax.TabIndex = 33;
            this.cbxLogaDiax.Tag = "Synal.LogaDiaxeiristi";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(35, 309);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(80, 13);
            this.label17.TabIndex = 34;
            this.label17.Text = "Λ.Λ. Εισπράξα:";
            // 
            // cbxLogaEisprak
            // 
            this.cbxLogaEisprak.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxLogaEisprak.DropDownWidth = 300;
            this.cbxLogaEisprak.FormattingEnabled = true;
            this.cbxLogaEisprak.Location = new System.Drawing.Point(121, 309);
            this.cbxLogaEisprak.Name = "cbxLogaEisprak";
            this.cbxLogaEisprak.Size = new System.Drawing.Size(150, 21);
            this.cbxLogaEisprak.TabIndex = 35;
            this.cbxLogaEisprak.Tag = "Synal.LogaEispraksa";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(309, 309);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(68, 13);
            this.label18.TabIndex = 36;
            this.label18.Text = "Λ.Λ. Ταμεία:";
            // 
            // cbxLogaTameia
            // 
            this.cbxLogaTameia.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxLogaTameia.DropDownWidth = 300;
            this.cbxLogaTameia.FormattingEnabled = true;
            this.cbxLogaTameia.Location = new System.Drawing.Point(383, 309);
            this.cbxLogaTameia.Name = "cbxLogaTameia";
            this.cbxLogaTameia.Size = new System.Drawing.Size(150, 21);
            this.cbxLogaTameia.TabIndex = 37;
            this.cbxLogaTameia.Tag = "Synal.LogaTameia";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(350, 203);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(27, 13);
            this.label19.TabIndex = 22;
            this.label19.Text = "Τηλ:";
            // 
            // txtTil
            // 
            this.txtTil.Location = new System.Drawing.Point(383, 203);
            this.txtTil.Name = "txtTil";
            this.txtTil.Size = new System.Drawing.Size(150, 20);
            this.txtTil.TabIndex = 23;
            this.txtTil.Tag = "Synal.Til";
            // 
            // FormDetailsSynalMast
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(550, 449);
            this.Name = "FormDetailsSynalMast";
            this.Text = "Στοιχεία Συναλλασόμενου";
            this.gbxDetails.ResumeLayout(false);
            this.gbxDetails.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        #region "Constructors"
        /// <summary>
        /// An id of 0 is passed to the base constructor.
        /// </summary>
        public FormDetailsSynalMast()
            : this(0)
        {
        }
        public FormDetailsSynalMast(int id)
            : base(id)
        {
            // This must run before SetupComboBoxLists, because the combo boxes are created here.
            InitializeComponent();

            // The lists must be bound before DoLoadEntry sets SelectedValue, because matching by
            // value needs a DataSource and a ValueMember.
            SetupComboBoxLists();

            // Each entry maps a report title to the HTML template file used for that report.
            mReports.Add("Βεβαίωση Δημοτικής Ενημερότητας", "ReportBebaiosiDimEnim.htm");
            mReports.Add("Ατομική Ειδοποίηση", "ReportAtomEidop.htm");
            mReports.Add("Καρτέλα Οφειλών", "ReportKartelaOfeilwn.htm");
        }
        #endregion

        #region Setup Form
        /// <summary>
        /// The boxes show genvTitle or logpKodikos and return genvId or logpId as their value. Each
        /// account box gets its own GetLogPlanList call and is never bound to a table another box
        /// uses. Combo boxes bound to one shared source would share a single binding position, so
        /// choosing in one would change the others.
        /// </summary>
        private void SetupComboBoxLists()
        {
            cbxEpaggelma.DataSource = DAL.GetVariablesByCategory("KAT_EPAGGELMA");
            cbxEpaggelma.DisplayMember = "genvTitle";
            cbxEpaggelma.ValueMember = "genvId";

            DataTable lDt = null;
            // The last argument is a code prefix that selects which part of the account plan this
            // box lists.
            lDt = DAL.GetLogPlanList(true, 0, true, "30.");
            cbxLogaPelat.DataSource = lDt;
            cbxLogaPelat.DisplayMember = "logpKodikos";
            cbxLogaPelat.ValueMember = "logpId";

            lDt = DAL.GetLogPlanList(true, 0, true, "50.");
            cbxLogaProm.DataSource = lDt;
            cbxLogaProm.DisplayMember = "logpKodikos";
            cbxLogaProm.ValueMember = "logpId";

            lDt = DAL.GetLogPlanList(true, 0, true, "30.");
            cbxLogaDiax.DataSource = lDt;
            cbxLogaDiax.DisplayMember = "logpKodikos";
            cbxLogaDiax.ValueMember = "logpId";

            lDt = DAL.GetLogPlanList(true, 0, true, "30.");
            cbxLogaYpolog.DataSource = lDt;
            cbxLogaYpolog.DisplayMember = "logpKodikos";
            cbxLogaYpolog.ValueMember = "logpId";

            lDt = DAL.GetLogPlanList(true, 0, true, "30.");
            cbxLogaEisprak.DataSource = lDt;
            cbxLogaEisprak.DisplayMember = "logpKodikos";
            cbxLogaEisprak.ValueMember = "logpId";

            lDt = DAL.GetLogPlanList(true, 0, true, "38.");
            cbxLogaTameia.DataSource = lDt;
            cbxLogaTameia.DisplayMember = "logpKodikos";
            cbxLogaTameia.ValueMember = "logpId";
        }
        #endregion

        #region "Implement Template Abstract Methods"
        /// <summary>
        /// Setting SelectedIndex to 0 throws on an empty list, and each empty catch then leaves
        /// that box without a selection. On a filled list, index 0 is exactly the row
        /// DoValidateEntry rejects for the six account boxes, so a new entry cannot be saved until
        /// each of them is changed.
        /// </summary>
        protected override bool DoNewEntry(bool calledByLoad, bool calledByNew, bool calledByDelete)
        {
            // Takes the next ID for synalmId from the DAL. Until the record is saved, this ID
            // fails the SynalExistsById check, so DoValidateEntry treats it as new.
            txtID.Text = DAL.GetNextID("synalmast", "synalmId").ToString();
            txtEpitheto.Text = "";
            txtOnoma.Text = "";
            txtPatronimo.Text = "";
            txtOdos.Text = "";
            txtPoli.Text = "";
            txtTK.Text = "";
            txtAFM.Text = "";
            txtDoy.Text = "";
            txtADT.Text = "";
            txtTil.Text = "";
            txtEkprosopos.Text = "";
            try { cbxEpaggelma.SelectedIndex = 0; }
            catch { } //empty
            
            try { cbxLogaPelat.SelectedIndex = 0; }
            catch { } //empty

            try { cbxLogaProm.SelectedIndex = 0; }
            catch { } //empty

            try { cbxLogaDiax.SelectedIndex = 0; }
            catch { } //empty

            try { cbxLogaEisprak.SelectedIndex = 0; }
            catch { } //empty

            try { cbxLogaYpolog.SelectedIndex = 0; }
            catch { } //empty

            try { cbxLogaTameia.SelectedIndex = 0; }
            catch { } //empty

            return true;
        }

        /// <summary>
        /// GetSynalById is called outside the try, so its own exceptions reach the caller. Errors
        /// while filling the controls, such as a null row, are shown in a message box, and the
        /// method returns false.
        /// </summary>
        protected override bool DoLoadEntry(int id)
        {
            DAL.DBSynalMastRow lRow = DAL.GetSynalById(id);
            try
            {
                // Shows the requested id, not a value read from the row.
                txtID.Text = id.ToString();
                txtEpitheto.Text = lRow.Epitheto;
                txtOnoma.Text = lRow.Onoma;
                txtPatronimo.Text = lRow.Patronymo;
                txtOdos.Text = lRow.Odos;
                txtPoli.Text = lRow.Poli;
                txtTK.Text = lRow.TK;
                txtAFM.Text = lRow.Afm;
                txtDoy.Text = lRow.Doy;
                txtADT.Text = lRow.Adt;
                txtTil.Text = lRow.Til;
                txtEkprosopos.Text = lRow.Ekprosopos;

                cbxEpaggelma.SelectedValue = lRow.EpaggelmaId;
                cbxLogaPelat.SelectedValue = lRow.LogaPelatiId;
                cbxLogaProm.SelectedValue = lRow.LogaPromId;
                cbxLogaDiax.SelectedValue = lRow.LogaDiaxeirId;
                cbxLogaEisprak.SelectedValue = lRow.LogaEisprakId;
                cbxLogaYpolog.SelectedValue = lRow.LogaYpologId;
                cbxLogaTameia.SelectedValue = lRow.LogaTameiaId;

                return true;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Builds a fresh row instead of editing a loaded one. Convert.ToInt32 of a null
        /// SelectedValue gives 0, so a box with no selection saves 0 as its ID.
        /// </summary>
        protected override Utilities.SaveStatus DoSaveEntry(ref int saveId)
        {
            DAL.DBSynalMastRow lRow = new DAL.DBSynalMastRow();

            lRow.Id = Convert.ToInt32(txtID.Text);
            lRow.Epitheto = txtEpitheto.Text;
            lRow.Onoma = txtOnoma.Text;
            lRow.Patronymo = txtPatronimo.Text;
            lRow.Odos = txtOdos.Text;
            lRow.Poli = txtPoli.Text;
            lRow.TK = txtTK.Text;
            lRow.Afm = txtAFM.Text;
            lRow.Doy = txtDoy.Text;
            lRow.Adt = txtADT.Text;
            lRow.Til = txtTil.Text;
            lRow.Ekprosopos = txtEkprosopos.Text;
            lRow.EpaggelmaId = Convert.ToInt32(cbxEpaggelma.SelectedValue);
            lRow.LogaPelatiId = Convert.ToInt32(cbxLogaPelat.SelectedValue);
            lRow.LogaPromId = Convert.ToInt32(cbxLogaProm.SelectedValue);
            lRow.LogaDiaxeirId = Convert.ToInt32(cbxLogaDiax.SelectedValue);
            lRow.LogaEisprakId = Convert.ToInt32(cbxLogaEisprak.SelectedValue);
            lRow.LogaYpologId = Convert.ToInt32(cbxLogaYpolog.SelectedValue);
            lRow.LogaTameiaId = Convert.ToInt32(cbxLogaTameia.SelectedValue);

            // Reports back the ID from txtID, which for a new entry is the one DoNewEntry took
            // from GetNextID.
            saveId = lRow.Id;

            return DAL.SaveSynalasomeno(lRow);
        }

        /// <summary>
        /// An ID of 0 means no stored record, so the user is told and nothing is deleted. Any
        /// exception, from parsing txtID or from the DAL call, ends in the generic message and
        /// returns false.
        /// </summary>
        protected override bool DoDeleteEntry()
        {
            try
            {
                int lVal = Convert.ToInt32(txtID.Text);

                if (lVal == 0)
                {
                    MessageBox.Show("Η εγγραφή δεν υπάρχει για να διαγραφεί.");
                    return false;
                }
                else
                {
                    return DAL.DeleteSynalasomenoById(Convert.ToInt32(txtID.Text));
                }
            }
            catch
            {
                MessageBox.Show("Υπάρχει πρόβλημα με τον Α/Α εγγραφής του χρήστη");
                return false;
            }
        }

        /// <summary>
        /// Checks run in a fixed order and stop at the first failure, which receives focus.
        /// </summary>
        protected override bool DoValidateEntry()
        {
            if (!Utilities.CheckAFM(txtAFM.Text))
            {
                txtAFM.Focus();
                // An AFM that fails CheckAFM can still be accepted, but the default button is No,
                // so pressing Enter rejects it.
                DialogResult lRes = MessageBox.Show(@"Το Α.Φ.Μ. δεν είναι σωστό. Θέλετε να το αποδεχτείτε;", "Λάθος Α.Φ.Μ.", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                if (lRes == DialogResult.No) { return false; }
            }

            // The duplicate-AFM check applies only to records whose ID is not yet stored. An
            // existing record can be saved with an AFM that another record already has, and a new
            // one cannot. The AFM is trimmed for this check but saved untrimmed.
            if (!DAL.SynalExistsById(Convert.ToInt32(txtID.Text)) && DAL.SynalExistsByAFM(txtAFM.Text.Trim()))
            {
                txtAFM.Focus();
                MessageBox.Show(@"Υπάρχει καταχωρημένος Υπόχρεος με το ίδιο ΑΦΜ. Η αποθήκευση δεν μπορεί να συνεχιστεί.");
                return false;
            }

            // Index 0 counts as no choice. cbxEpaggelma has no such check, so its first row can be
            // saved.
            if (cbxLogaPelat.SelectedIndex == 0)
            {
                cbxLogaPelat.Focus();
                MessageBox.Show(@"Παρακαλώ επιλέξετε Λογ.Λογιστικής Πελάτη");
                return false;
            }

            if (cbxLogaProm.SelectedIndex == 0)
            {
                cbxLogaProm.Focus();
                MessageBox.Show(@"Παρακαλώ επιλέξετε Λογ.Λογιστικής Προμηθευτή");
                return false;
            }

            if (cbxLogaYpolog.SelectedIndex == 0)
            {
                cbxLogaYpolog.Focus();
                MessageBox.Show(@"Παρακαλώ επιλέξετε Λογ.Λογιστικής Υπόλογου");
                return false;
            }

            if (cbxLogaDiax.SelectedIndex == 0)
            {
                cbxLogaDiax.Focus();
                MessageBox.Show(@"Παρακαλώ επιλέξετε Λογ.Λογιστικής Διαχειριστή");
                return false;
            }
            if (cbxLogaEisprak.SelectedIndex == 0)
            {
                cbxLogaEisprak.Focus();
                MessageBox.Show(@"Παρακαλώ επιλέξετε Λογ.Λογιστικής Εισπράξα");
                return false;
            }

            if (cbxLogaTameia.SelectedIndex == 0)
            {
                cbxLogaTameia.Focus();
                MessageBox.Show(@"Παρακαλώ επιλέξετε Λογ.Λογιστικής Ταμεία");
                return false;
            }

            return true;
        }
        
        /// <summary>
        /// Printing needs no checks on this form.
        /// </summary>
        protected override bool DoValidatePrint()
        {
            return true;
        }
        
        //Setup Validations
        protected override void RegisterControlsForValidation()
        {
            // txtID is registered even though it is disabled and read-only.
            RegisterControl(txtID);
            RegisterControl(txtEpitheto);
            RegisterControl(txtOnoma);
            RegisterControl(txtPatronimo);
            RegisterControl(txtOdos);
            RegisterControl(txtPoli);
            RegisterControl(txtTK);
            RegisterControl(cbxEpaggelma);
            RegisterControl(txtAFM);
            RegisterControl(txtDoy);
            RegisterControl(txtADT);
            RegisterControl(txtTil);
            RegisterControl(txtEkprosopos);
            RegisterControl(cbxLogaPelat);
            RegisterControl(cbxLogaProm);
            RegisterControl(cbxLogaDiax);
            RegisterControl(cbxLogaEisprak);
            RegisterControl(cbxLogaYpolog);
            RegisterControl(cbxLogaTameia);
        }
        #endregion
    }
}
