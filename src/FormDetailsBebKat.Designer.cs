namespace ObriTix
{
    partial class FormDetailsBebKat
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.txtHmerPlir = new System.Windows.Forms.TextBox();
            this.chkIsTameikosBK = new System.Windows.Forms.CheckBox();
            this.btnTamKatalogos = new System.Windows.Forms.Button();
            this.dtpHmerKataxorisis = new System.Windows.Forms.DateTimePicker();
            this.txtID = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtPerigrafi = new System.Windows.Forms.TextBox();
            this.grid = new System.Windows.Forms.DataGridView();
            this.gbxDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            // 
            // gbxDetails
            // 
            this.gbxDetails.Controls.Add(this.grid);
            this.gbxDetails.Controls.Add(this.txtHmerPlir);
            this.gbxDetails.Controls.Add(this.chkIsTameikosBK);
            this.gbxDetails.Controls.Add(this.btnTamKatalogos);
            this.gbxDetails.Controls.Add(this.dtpHmerKataxorisis);
            this.gbxDetails.Controls.Add(this.txtID);
            this.gbxDetails.Controls.Add(this.label1);
            this.gbxDetails.Controls.Add(this.label13);
            this.gbxDetails.Controls.Add(this.label2);
            this.gbxDetails.Controls.Add(this.label3);
            this.gbxDetails.Controls.Add(this.txtPerigrafi);
            // 
            // txtHmerPlir
            // 
            this.txtHmerPlir.Location = new System.Drawing.Point(142, 97);
            this.txtHmerPlir.Name = "txtHmerPlir";
            this.txtHmerPlir.Size = new System.Drawing.Size(100, 20);
            this.txtHmerPlir.TabIndex = 7;
            this.txtHmerPlir.Tag = "BK.HmerPlir";
            // 
            // chkIsTameikosBK
            // 
            this.chkIsTameikosBK.AutoSize = true;
            this.chkIsTameikosBK.Enabled = false;
            this.chkIsTameikosBK.Location = new System.Drawing.Point(345, 123);
            this.chkIsTameikosBK.Name = "chkIsTameikosBK";
            this.chkIsTameikosBK.Size = new System.Drawing.Size(97, 17);
            this.chkIsTameikosBK.TabIndex = 9;
            this.chkIsTameikosBK.Tag = "BK.IsTameiakos";
            this.chkIsTameikosBK.Text = "Είναι Ταμ. Β.Κ.";
            this.chkIsTameikosBK.UseVisualStyleBackColor = true;
            this.chkIsTameikosBK.Visible = false;
            // 
            // btnTamKatalogos
            // 
            this.btnTamKatalogos.Location = new System.Drawing.Point(142, 123);
            this.btnTamKatalogos.Name = "btnTamKatalogos";
            this.btnTamKatalogos.Size = new System.Drawing.Size(100, 25);
            this.btnTamKatalogos.TabIndex = 8;
            this.btnTamKatalogos.Text = "Ταμ.Κατάλογος";
            this.btnTamKatalogos.UseVisualStyleBackColor = true;
            this.btnTamKatalogos.Click += new System.EventHandler(this.btnTamKatalogos_Click);
            // 
            // dtpHmerKataxorisis
            // 
            this.dtpHmerKataxorisis.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpHmerKataxorisis.Location = new System.Drawing.Point(142, 45);
            this.dtpHmerKataxorisis.Name = "dtpHmerKataxorisis";
            this.dtpHmerKataxorisis.Size = new System.Drawing.Size(100, 20);
            this.dtpHmerKataxorisis.TabIndex = 3;
            this.dtpHmerKataxorisis.Tag = "BK.HmerSyntaxis";
            // 
            // txtID
            // 
            this.txtID.Location = new System.Drawing.Point(142, 19);
            this.txtID.Name = "txtID";
            this.txtID.ReadOnly = true;
            this.txtID.Size = new System.Drawing.Size(100, 20);
            this.txtID.TabIndex = 1;
            this.txtID.TabStop = false;
            this.txtID.Tag = "BK.Id";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(107, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Α/Α:";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(9, 97);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(127, 13);
            this.label13.TabIndex = 6;
            this.label13.Text = "Ημ/νία Ταμ. Βεβαίωσης:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(71, 71);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Περιγραφή:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(27, 45);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(109, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Ημ/νία Δημιουργίας:";
            // 
            // txtPerigrafi
            // 
            this.txtPerigrafi.AcceptsReturn = true;
            this.txtPerigrafi.Location = new System.Drawing.Point(142, 71);
            this.txtPerigrafi.MaxLength = 255;
            this.txtPerigrafi.Name = "txtPerigrafi";
            this.txtPerigrafi.Size = new System.Drawing.Size(300, 20);
            this.txtPerigrafi.TabIndex = 5;
            this.txtPerigrafi.Tag = "BK.Perigrafi";
            // 
            // grid
            // 
            this.grid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid.Location = new System.Drawing.Point(3, 154);
            this.grid.Name = "grid";
            this.grid.RowTemplate.Height = 23;
            this.grid.Size = new System.Drawing.Size(518, 225);
            this.grid.TabIndex = 10;
            this.grid.Tag = "bkatdet";
            this.grid.DefaultValuesNeeded += new System.Windows.Forms.DataGridViewRowEventHandler(this.grid_DefaultValuesNeeded);
            // 
            // FormDetailsBebKat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(533, 449);
            this.Name = "FormDetailsBebKat";
            this.Text = "Διαχείριση Βεβαιωτικού Καταλόγου";
            this.Load += new System.EventHandler(this.FormDetailsBebKat_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormDetailsBebKat_FormClosing);
            this.gbxDetails.ResumeLayout(false);
            this.gbxDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TextBox txtHmerPlir;
        private System.Windows.Forms.CheckBox chkIsTameikosBK;
        private System.Windows.Forms.Button btnTamKatalogos;
        private System.Windows.Forms.DateTimePicker dtpHmerKataxorisis;
        private System.Windows.Forms.TextBox txtID;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtPerigrafi;
        private System.Windows.Forms.DataGridView grid;


    }
}
