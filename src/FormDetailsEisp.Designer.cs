namespace ObriTix
{
    public partial class FormDetailsEisp
    {
        System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.Label label12;
        public System.Windows.Forms.TextBox txtYpoxreosDOY;
        public System.Windows.Forms.Label label11;
        public System.Windows.Forms.TextBox txtYpoxreosAFM;
        public System.Windows.Forms.Label label10;
        public System.Windows.Forms.Label label9;
        public System.Windows.Forms.TextBox txtYpoxreosFullName;
        public System.Windows.Forms.CheckBox chkIsPrinted;
        public System.Windows.Forms.Button btnSelectPliromes;
        public System.Windows.Forms.ComboBox cbxYpoxreos;
        public System.Windows.Forms.Label label7;
        public System.Windows.Forms.Label label6;
        public System.Windows.Forms.ComboBox cbxTroposPlir;
        public System.Windows.Forms.Label label5;
        public System.Windows.Forms.ComboBox cbxSeira;
        public System.Windows.Forms.DateTimePicker dtpHmerEisp;
        public System.Windows.Forms.TextBox txtID;
        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.Label label2;
        public System.Windows.Forms.Label label3;
        System.Windows.Forms.DataGridView grid;
        public System.Windows.Forms.Label label13;
        public System.Windows.Forms.TextBox txtOlografos;
        public System.Windows.Forms.Label label4;
        public System.Windows.Forms.TextBox txtSynolo;
        public System.Windows.Forms.ComboBox cbxYpoxreosEpaggelma;
        public System.Windows.Forms.ComboBox cbxEispraksas;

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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label12 = new System.Windows.Forms.Label();
            this.txtYpoxreosDOY = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtYpoxreosAFM = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.txtYpoxreosFullName = new System.Windows.Forms.TextBox();
            this.chkIsPrinted = new System.Windows.Forms.CheckBox();
            this.btnSelectPliromes = new System.Windows.Forms.Button();
            this.cbxYpoxreos = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.cbxTroposPlir = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cbxSeira = new System.Windows.Forms.ComboBox();
            this.dtpHmerEisp = new System.Windows.Forms.DateTimePicker();
            this.txtID = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.grid = new System.Windows.Forms.DataGridView();
            this.label13 = new System.Windows.Forms.Label();
            this.txtOlografos = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtSynolo = new System.Windows.Forms.TextBox();
            this.cbxYpoxreosEpaggelma = new System.Windows.Forms.ComboBox();
            this.cbxEispraksas = new System.Windows.Forms.ComboBox();
            this.gbxDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            // 
            // gbxDetails
            // 
            this.gbxDetails.Controls.Add(this.cbxEispraksas);
            this.gbxDetails.Controls.Add(this.cbxYpoxreosEpaggelma);
            this.gbxDetails.Controls.Add(this.label13);
            this.gbxDetails.Controls.Add(this.txtOlografos);
            this.gbxDetails.Controls.Add(this.label4);
            this.gbxDetails.Controls.Add(this.txtSynolo);
            this.gbxDetails.Controls.Add(this.grid);
            this.gbxDetails.Controls.Add(this.label12);
            this.gbxDetails.Controls.Add(this.txtYpoxreosDOY);
            this.gbxDetails.Controls.Add(this.label11);
            this.gbxDetails.Controls.Add(this.txtYpoxreosAFM);
            this.gbxDetails.Controls.Add(this.label10);
            this.gbxDetails.Controls.Add(this.label9);
            this.gbxDetails.Controls.Add(this.txtYpoxreosFullName);
            this.gbxDetails.Controls.Add(this.chkIsPrinted);
            this.gbxDetails.Controls.Add(this.btnSelectPliromes);
            this.gbxDetails.Controls.Add(this.cbxYpoxreos);
            this.gbxDetails.Controls.Add(this.label7);
            this.gbxDetails.Controls.Add(this.label6);
            this.gbxDetails.Controls.Add(this.cbxTroposPlir);
            this.gbxDetails.Controls.Add(this.label5);
            this.gbxDetails.Controls.Add(this.cbxSeira);
            this.gbxDetails.Controls.Add(this.dtpHmerEisp);
            this.gbxDetails.Controls.Add(this.txtID);
            this.gbxDetails.Controls.Add(this.label1);
            this.gbxDetails.Controls.Add(this.label2);
            this.gbxDetails.Controls.Add(this.label3);
            this.gbxDetails.Size = new System.Drawing.Size(577, 403);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(404, 152);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(32, 13);
            this.label12.TabIndex = 18;
            this.label12.Text = "ΔΟΥ:";
            // 
            // txtYpoxreosDOY
            // 
            this.txtYpoxreosDOY.Enabled = false;
            this.txtYpoxreosDOY.Location = new System.Drawing.Point(442, 152);
            this.txtYpoxreosDOY.Name = "txtYpoxreosDOY";
            this.txtYpoxreosDOY.ReadOnly = true;
            this.txtYpoxreosDOY.Size = new System.Drawing.Size(126, 20);
            this.txtYpoxreosDOY.TabIndex = 19;
            this.txtYpoxreosDOY.TabStop = false;
            this.txtYpoxreosDOY.Tag = "Grammatio.Synal.Doy";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(278, 152);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(35, 13);
            this.label11.TabIndex = 16;
            this.label11.Text = "ΑΦΜ:";
            // 
            // txtYpoxreosAFM
            // 
            this.txtYpoxreosAFM.Enabled = false;
            this.txtYpoxreosAFM.Location = new System.Drawing.Point(318, 152);
            this.txtYpoxreosAFM.Name = "txtYpoxreosAFM";
            this.txtYpoxreosAFM.ReadOnly = true;
            this.txtYpoxreosAFM.Size = new System.Drawing.Size(80, 20);
            this.txtYpoxreosAFM.TabIndex = 17;
            this.txtYpoxreosAFM.TabStop = false;
            this.txtYpoxreosAFM.Tag = "Grammatio.Synal.Afm";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(248, 126);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(65, 13);
            this.label10.TabIndex = 14;
            this.label10.Text = "Επάγγελμα:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(248, 100);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(64, 13);
            this.label9.TabIndex = 12;
            this.label9.Text = "Ονομ/νυμο:";
            // 
            // txtYpoxreosFullName
            // 
            this.txtYpoxreosFullName.Enabled = false;
            this.txtYpoxreosFullName.Location = new System.Drawing.Point(318, 100);
            this.txtYpoxreosFullName.Name = "txtYpoxreosFullName";
            this.txtYpoxreosFullName.ReadOnly = true;
            this.txtYpoxreosFullName.Size = new System.Drawing.Size(250, 20);
            this.txtYpoxreosFullName.TabIndex = 13;
            this.txtYpoxreosFullName.TabStop = false;
            this.txtYpoxreosFullName.Tag = "Grammatio.Synal.FullName";
            // 
            // chkIsPrinted
            // 
            this.chkIsPrinted.AutoSize = true;
            this.chkIsPrinted.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkIsPrinted.Enabled = false;
            this.chkIsPrinted.Location = new System.Drawing.Point(13, 126);
            this.chkIsPrinted.Name = "chkIsPrinted";
            this.chkIsPrinted.Size = new System.Drawing.Size(107, 17);
            this.chkIsPrinted.TabIndex = 20;
            this.chkIsPrinted.TabStop = false;
            this.chkIsPrinted.Tag = "Grammatio.Ektypothike";
            this.chkIsPrinted.Text = "Έχει Εκτυπωθεί:";
            this.chkIsPrinted.UseVisualStyleBackColor = true;
            this.chkIsPrinted.Visible = false;
            // 
            // btnSelectPliromes
            // 
            this.btnSelectPliromes.Location = new System.Drawing.Point(106, 147);
            this.btnSelectPliromes.Name = "btnSelectPliromes";
            this.btnSelectPliromes.Size = new System.Drawing.Size(109, 23);
            this.btnSelectPliromes.TabIndex = 21;
            this.btnSelectPliromes.Text = "Επιλογή Πληρωμών";
            this.btnSelectPliromes.UseVisualStyleBackColor = true;
            this.btnSelectPliromes.Click += new System.EventHandler(this.btnSelectPliromes_Click);
            // 
            // cbxYpoxreos
            // 
            this.cbxYpoxreos.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxYpoxreos.DropDownWidth = 300;
            this.cbxYpoxreos.FormattingEnabled = true;
            this.cbxYpoxreos.Location = new System.Drawing.Point(106, 99);
            this.cbxYpoxreos.Name = "cbxYpoxreos";
            this.cbxYpoxreos.Size = new System.Drawing.Size(100, 21);
            this.cbxYpoxreos.TabIndex = 11;
            this.cbxYpoxreos.Tag = "Grammatio.Synal";
            this.cbxYpoxreos.SelectedIndexChanged += new System.EventHandler(this.cbxYpoxreos_SelectedIndexChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(40, 99);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(60, 13);
            this.label7.TabIndex = 10;
            this.label7.Text = "Υπόχρεος:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(249, 19);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(63, 13);
            this.label6.TabIndex = 2;
            this.label6.Text = "Εισπράξας:";
            // 
            // cbxTroposPlir
            // 
            this.cbxTroposPlir.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxTroposPlir.DropDownWidth = 300;
            this.cbxTroposPlir.FormattingEnabled = true;
            this.cbxTroposPlir.Location = new System.Drawing.Point(318, 72);
            this.cbxTroposPlir.Name = "cbxTroposPlir";
            this.cbxTroposPlir.Size = new System.Drawing.Size(100, 21);
            this.cbxTroposPlir.TabIndex = 9;
            this.cbxTroposPlir.Tag = "Grammatio.TroposPlir";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(213, 72);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(99, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Τρόπος Πληρωμής:";
            // 
            // cbxSeira
            // 
            this.cbxSeira.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxSeira.DropDownWidth = 300;
            this.cbxSeira.FormattingEnabled = true;
            this.cbxSeira.Location = new System.Drawing.Point(106, 72);
            this.cbxSeira.Name = "cbxSeira";
            this.cbxSeira.Size = new System.Drawing.Size(100, 21);
            this.cbxSeira.TabIndex = 7;
            this.cbxSeira.Tag = "Grammatio.SeiraParas";
            // 
            // dtpHmerEisp
            // 
            this.dtpHmerEisp.Enabled = false;
            this.dtpHmerEisp.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpHmerEisp.Location = new System.Drawing.Point(106, 46);
            this.dtpHmerEisp.Name = "dtpHmerEisp";
            this.dtpHmerEisp.Size = new System.Drawing.Size(100, 20);
            this.dtpHmerEisp.TabIndex = 5;
            this.dtpHmerEisp.TabStop = false;
            this.dtpHmerEisp.Tag = "Grammatio.HmerEispraksis";
            // 
            // txtID
            // 
            this.txtID.Enabled = false;
            this.txtID.Location = new System.Drawing.Point(106, 19);
            this.txtID.Name = "txtID";
            this.txtID.ReadOnly = true;
            this.txtID.Size = new System.Drawing.Size(100, 20);
            this.txtID.TabIndex = 1;
            this.txtID.TabStop = false;
            this.txtID.Tag = "Grammatio.Id";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(71, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Α/Α:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(61, 72);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(39, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Σειρά:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(1, 46);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(99, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Ημ/νία Είσπραξης:";
            // 
            // grid
            // 
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid.Location = new System.Drawing.Point(9, 178);
            this.grid.Name = "grid";
            this.grid.RowTemplate.Height = 23;
            this.grid.Size = new System.Drawing.Size(559, 123);
            this.grid.TabIndex = 22;
            this.grid.Tag = "eispdet";
            this.grid.DefaultValuesNeeded += new System.Windows.Forms.DataGridViewRowEventHandler(this.grid_DefaultValuesNeeded);
            this.grid.DataSourceChanged += new System.EventHandler(this.grid_DataSourceChanged);
            // 
            // label13
            // 
            this.label13.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(242, 333);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(69, 13);
            this.label13.TabIndex = 25;
            this.label13.Text = "Ολογράφως:";
            // 
            // txtOlografos
            // 
            this.txtOlografos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtOlografos.Location = new System.Drawing.Point(317, 333);
            this.txtOlografos.Multiline = true;
            this.txtOlografos.Name = "txtOlografos";
            this.txtOlografos.ReadOnly = true;
            this.txtOlografos.Size = new System.Drawing.Size(251, 64);
            this.txtOlografos.TabIndex = 26;
            this.txtOlografos.TabStop = false;
            this.txtOlografos.Tag = "Grammatio.Olografos";
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(383, 307);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(81, 13);
            this.label4.TabIndex = 23;
            this.label4.Text = "Γενικό Σύνολο:";
            // 
            // txtSynolo
            // 
            this.txtSynolo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSynolo.Location = new System.Drawing.Point(468, 307);
            this.txtSynolo.Name = "txtSynolo";
            this.txtSynolo.ReadOnly = true;
            this.txtSynolo.Size = new System.Drawing.Size(100, 20);
            this.txtSynolo.TabIndex = 24;
            this.txtSynolo.TabStop = false;
            this.txtSynolo.Tag = "Grammatio.Synolo";
            this.txtSynolo.Text = "0,00";
            this.txtSynolo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cbxYpoxreosEpaggelma
            // 
            this.cbxYpoxreosEpaggelma.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxYpoxreosEpaggelma.DropDownWidth = 300;
            this.cbxYpoxreosEpaggelma.Enabled = false;
            this.cbxYpoxreosEpaggelma.FormattingEnabled = true;
            this.cbxYpoxreosEpaggelma.Location = new System.Drawing.Point(317, 126);
            this.cbxYpoxreosEpaggelma.Name = "cbxYpoxreosEpaggelma";
            this.cbxYpoxreosEpaggelma.Size = new System.Drawing.Size(251, 21);
            this.cbxYpoxreosEpaggelma.TabIndex = 15;
            this.cbxYpoxreosEpaggelma.Tag = "Grammatio.Epaggelma";
            // 
            // cbxEispraksas
            // 
            this.cbxEispraksas.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxEispraksas.DropDownWidth = 300;
            this.cbxEispraksas.Enabled = false;
            this.cbxEispraksas.FormattingEnabled = true;
            this.cbxEispraksas.Location = new System.Drawing.Point(317, 19);
            this.cbxEispraksas.Name = "cbxEispraksas";
            this.cbxEispraksas.Size = new System.Drawing.Size(251, 21);
            this.cbxEispraksas.TabIndex = 3;
            this.cbxEispraksas.Tag = "Grammatio.Eispraksas";
            // 
            // FormDetailsEisp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(586, 463);
            this.Name = "FormDetailsEisp";
            this.Text = "Γραμμάτιο Είσπραξης";
            this.Load += new System.EventHandler(this.FormDetailsEisp_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormDetailsEisp_FormClosing);
            this.gbxDetails.ResumeLayout(false);
            this.gbxDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
