namespace ObriTix
{
    partial class FormDetailsXepMast
    {
        private System.ComponentModel.IContainer components = null;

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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.txtAitiologia = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtHmerApostolisES = new System.Windows.Forms.TextBox();
            this.chkApostoliESFlag = new System.Windows.Forms.CheckBox();
            this.cbxStatus = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cbxPromitheutis = new System.Windows.Forms.ComboBox();
            this.dtpHmerEkdosis = new System.Windows.Forms.DateTimePicker();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtID = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tcbMain = new System.Windows.Forms.TabControl();
            this.tbpParastatika = new System.Windows.Forms.TabPage();
            this.gridParas = new System.Windows.Forms.DataGridView();
            this.tbpKAE = new System.Windows.Forms.TabPage();
            this.gridKae = new System.Windows.Forms.DataGridView();
            this.tbpDikaiologitika = new System.Windows.Forms.TabPage();
            this.txtMemo = new System.Windows.Forms.TextBox();
            this.tbpKratiseis = new System.Windows.Forms.TabPage();
            this.gridKrat = new System.Windows.Forms.DataGridView();
            this.gbxDetails.SuspendLayout();
            this.tcbMain.SuspendLayout();
            this.tbpParastatika.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridParas)).BeginInit();
            this.tbpKAE.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridKae)).BeginInit();
            this.tbpDikaiologitika.SuspendLayout();
            this.tbpKratiseis.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridKrat)).BeginInit();
            this.SuspendLayout();
            // 
            // gbxDetails
            // 
            this.gbxDetails.Controls.Add(this.tcbMain);
            this.gbxDetails.Controls.Add(this.txtAitiologia);
            this.gbxDetails.Controls.Add(this.label2);
            this.gbxDetails.Controls.Add(this.txtHmerApostolisES);
            this.gbxDetails.Controls.Add(this.chkApostoliESFlag);
            this.gbxDetails.Controls.Add(this.cbxStatus);
            this.gbxDetails.Controls.Add(this.label4);
            this.gbxDetails.Controls.Add(this.cbxPromitheutis);
            this.gbxDetails.Controls.Add(this.dtpHmerEkdosis);
            this.gbxDetails.Controls.Add(this.label5);
            this.gbxDetails.Controls.Add(this.label6);
            this.gbxDetails.Controls.Add(this.label3);
            this.gbxDetails.Controls.Add(this.txtID);
            this.gbxDetails.Controls.Add(this.label1);
            this.gbxDetails.Size = new System.Drawing.Size(757, 442);
            // 
            // txtAitiologia
            // 
            this.txtAitiologia.Location = new System.Drawing.Point(178, 177);
            this.txtAitiologia.Name = "txtAitiologia";
            this.txtAitiologia.Size = new System.Drawing.Size(200, 20);
            this.txtAitiologia.TabIndex = 12;
            this.txtAitiologia.Tag = "Xep.Aitiologia";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(110, 177);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(62, 13);
            this.label2.TabIndex = 11;
            this.label2.Text = "Αιτιολογία:";
            // 
            // txtHmerApostolisES
            // 
            this.txtHmerApostolisES.Location = new System.Drawing.Point(178, 97);
            this.txtHmerApostolisES.Name = "txtHmerApostolisES";
            this.txtHmerApostolisES.Size = new System.Drawing.Size(100, 20);
            this.txtHmerApostolisES.TabIndex = 6;
            this.txtHmerApostolisES.Tag = "Xep.HmerApostolisES";
            // 
            // chkApostoliESFlag
            // 
            this.chkApostoliESFlag.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkApostoliESFlag.Location = new System.Drawing.Point(30, 71);
            this.chkApostoliESFlag.Name = "chkApostoliESFlag";
            this.chkApostoliESFlag.Size = new System.Drawing.Size(165, 20);
            this.chkApostoliESFlag.TabIndex = 4;
            this.chkApostoliESFlag.Tag = "Xep.ApostoliES";
            this.chkApostoliESFlag.Text = "Αποστέλλεται στο Ελ. Συν.:";
            this.chkApostoliESFlag.UseVisualStyleBackColor = true;
            this.chkApostoliESFlag.CheckedChanged += new System.EventHandler(this.chkApostoliESFlag_CheckedChanged);
            // 
            // cbxStatus
            // 
            this.cbxStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxStatus.DropDownWidth = 300;
            this.cbxStatus.FormattingEnabled = true;
            this.cbxStatus.Location = new System.Drawing.Point(178, 150);
            this.cbxStatus.Name = "cbxStatus";
            this.cbxStatus.Size = new System.Drawing.Size(200, 21);
            this.cbxStatus.TabIndex = 10;
            this.cbxStatus.Tag = "Xep.Katastasi";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(103, 150);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(69, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "Κατάσταση:";
            // 
            // cbxPromitheutis
            // 
            this.cbxPromitheutis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxPromitheutis.DropDownWidth = 300;
            this.cbxPromitheutis.FormattingEnabled = true;
            this.cbxPromitheutis.Location = new System.Drawing.Point(178, 123);
            this.cbxPromitheutis.Name = "cbxPromitheutis";
            this.cbxPromitheutis.Size = new System.Drawing.Size(200, 21);
            this.cbxPromitheutis.TabIndex = 8;
            this.cbxPromitheutis.Tag = "Xep.Synal";
            this.cbxPromitheutis.SelectedIndexChanged += new System.EventHandler(this.cbxPromitheutis_SelectedIndexChanged);
            // 
            // dtpHmerEkdosis
            // 
            this.dtpHmerEkdosis.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpHmerEkdosis.Location = new System.Drawing.Point(178, 45);
            this.dtpHmerEkdosis.Name = "dtpHmerEkdosis";
            this.dtpHmerEkdosis.Size = new System.Drawing.Size(100, 20);
            this.dtpHmerEkdosis.TabIndex = 3;
            this.dtpHmerEkdosis.Tag = "Xep.HmerEkdosis";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 97);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(166, 13);
            this.label5.TabIndex = 5;
            this.label5.Text = "Ημ/νία Αποστολής στο Ελ. Συν.:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(31, 123);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(141, 13);
            this.label6.TabIndex = 7;
            this.label6.Text = "Προμηθευτής - Δικαιούχος:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(81, 45);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(91, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Ημ/νία Έκδοσης:";
            // 
            // txtID
            // 
            this.txtID.Enabled = false;
            this.txtID.Location = new System.Drawing.Point(178, 19);
            this.txtID.Name = "txtID";
            this.txtID.ReadOnly = true;
            this.txtID.Size = new System.Drawing.Size(100, 20);
            this.txtID.TabIndex = 1;
            this.txtID.TabStop = false;
            this.txtID.Tag = "Xep.Id";
            this.txtID.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(143, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Α/Α:";
            // 
            // tcbMain
            // 
            this.tcbMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tcbMain.Controls.Add(this.tbpParastatika);
            this.tcbMain.Controls.Add(this.tbpKAE);
            this.tcbMain.Controls.Add(this.tbpDikaiologitika);
            this.tcbMain.Controls.Add(this.tbpKratiseis);
            this.tcbMain.Location = new System.Drawing.Point(6, 203);
            this.tcbMain.Name = "tcbMain";
            this.tcbMain.SelectedIndex = 0;
            this.tcbMain.Size = new System.Drawing.Size(745, 233);
            this.tcbMain.TabIndex = 13;
            // 
            // tbpParastatika
            // 
            this.tbpParastatika.Controls.Add(this.gridParas);
            this.tbpParastatika.Location = new System.Drawing.Point(4, 22);
            this.tbpParastatika.Name = "tbpParastatika";
            this.tbpParastatika.Padding = new System.Windows.Forms.Padding(3);
            this.tbpParastatika.Size = new System.Drawing.Size(737, 207);
            this.tbpParastatika.TabIndex = 0;
            this.tbpParastatika.Text = "Παραστατικά";
            this.tbpParastatika.UseVisualStyleBackColor = true;
            // 
            // gridParas
            // 
            this.gridParas.AllowUserToAddRows = false;
            this.gridParas.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridParas.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gridParas.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridParas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridParas.Location = new System.Drawing.Point(3, 3);
            this.gridParas.Name = "gridParas";
            this.gridParas.RowTemplate.Height = 23;
            this.gridParas.Size = new System.Drawing.Size(731, 201);
            this.gridParas.TabIndex = 2;
            this.gridParas.Tag = "xepbills";
            this.gridParas.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridParas_CellValueChanged);
            // 
            // tbpKAE
            // 
            this.tbpKAE.Controls.Add(this.gridKae);
            this.tbpKAE.Location = new System.Drawing.Point(4, 22);
            this.tbpKAE.Name = "tbpKAE";
            this.tbpKAE.Padding = new System.Windows.Forms.Padding(3);
            this.tbpKAE.Size = new System.Drawing.Size(737, 207);
            this.tbpKAE.TabIndex = 1;
            this.tbpKAE.Text = "Κ.Α.Ε.";
            this.tbpKAE.UseVisualStyleBackColor = true;
            // 
            // gridKae
            // 
            this.gridKae.AllowUserToAddRows = false;
            this.gridKae.AllowUserToDeleteRows = false;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridKae.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.gridKae.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridKae.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridKae.Location = new System.Drawing.Point(3, 3);
            this.gridKae.Name = "gridKae";
            this.gridKae.RowTemplate.Height = 23;
            this.gridKae.Size = new System.Drawing.Size(731, 201);
            this.gridKae.TabIndex = 2;
            this.gridKae.Tag = "xepkae";
            // 
            // tbpDikaiologitika
            // 
            this.tbpDikaiologitika.Controls.Add(this.txtMemo);
            this.tbpDikaiologitika.Location = new System.Drawing.Point(4, 22);
            this.tbpDikaiologitika.Name = "tbpDikaiologitika";
            this.tbpDikaiologitika.Padding = new System.Windows.Forms.Padding(3);
            this.tbpDikaiologitika.Size = new System.Drawing.Size(737, 207);
            this.tbpDikaiologitika.TabIndex = 2;
            this.tbpDikaiologitika.Text = "Δικαιολογητικά";
            this.tbpDikaiologitika.UseVisualStyleBackColor = true;
            // 
            // txtMemo
            // 
            this.txtMemo.AcceptsReturn = true;
            this.txtMemo.AcceptsTab = true;
            this.txtMemo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMemo.Location = new System.Drawing.Point(3, 3);
            this.txtMemo.Multiline = true;
            this.txtMemo.Name = "txtMemo";
            this.txtMemo.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtMemo.Size = new System.Drawing.Size(731, 201);
            this.txtMemo.TabIndex = 0;
            this.txtMemo.Tag = "Xep.Dikaiologitika";
            // 
            // tbpKratiseis
            // 
            this.tbpKratiseis.Controls.Add(this.gridKrat);
            this.tbpKratiseis.Location = new System.Drawing.Point(4, 22);
            this.tbpKratiseis.Name = "tbpKratiseis";
            this.tbpKratiseis.Padding = new System.Windows.Forms.Padding(3);
            this.tbpKratiseis.Size = new System.Drawing.Size(737, 207);
            this.tbpKratiseis.TabIndex = 3;
            this.tbpKratiseis.Text = "Κρατήσεις";
            this.tbpKratiseis.UseVisualStyleBackColor = true;
            // 
            // gridKrat
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridKrat.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.gridKrat.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridKrat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridKrat.Location = new System.Drawing.Point(3, 3);
            this.gridKrat.Name = "gridKrat";
            this.gridKrat.RowTemplate.Height = 23;
            this.gridKrat.Size = new System.Drawing.Size(731, 201);
            this.gridKrat.TabIndex = 2;
            this.gridKrat.Tag = "xepkrat";
            this.gridKrat.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridKrat_CellValueChanged);
            this.gridKrat.DefaultValuesNeeded += new System.Windows.Forms.DataGridViewRowEventHandler(this.gridKrat_DefaultValuesNeeded);
            // 
            // FormDetailsXepMast
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(766, 502);
            this.Name = "FormDetailsXepMast";
            this.Text = "Διαχείριση ΧΕΠ";
            this.Load += new System.EventHandler(this.FormDetailsXepMast_Load);
            this.gbxDetails.ResumeLayout(false);
            this.gbxDetails.PerformLayout();
            this.tcbMain.ResumeLayout(false);
            this.tbpParastatika.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridParas)).EndInit();
            this.tbpKAE.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridKae)).EndInit();
            this.tbpDikaiologitika.ResumeLayout(false);
            this.tbpDikaiologitika.PerformLayout();
            this.tbpKratiseis.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridKrat)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TextBox txtAitiologia;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtHmerApostolisES;
        private System.Windows.Forms.CheckBox chkApostoliESFlag;
        private System.Windows.Forms.ComboBox cbxStatus;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cbxPromitheutis;
        private System.Windows.Forms.DateTimePicker dtpHmerEkdosis;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtID;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabControl tcbMain;
        private System.Windows.Forms.TabPage tbpParastatika;
        private System.Windows.Forms.TabPage tbpKAE;
        private System.Windows.Forms.TabPage tbpDikaiologitika;
        private System.Windows.Forms.TextBox txtMemo;
        private System.Windows.Forms.TabPage tbpKratiseis;
        private System.Windows.Forms.DataGridView gridParas;
        private System.Windows.Forms.DataGridView gridKae;
        private System.Windows.Forms.DataGridView gridKrat;
    }
}
