namespace ObriTix
{
	partial class FormDetailsXepApodiksiPliromis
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

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
            this.txtPromAFM = new System.Windows.Forms.TextBox();
            this.txtPromName = new System.Windows.Forms.TextBox();
            this.txtPromID = new System.Windows.Forms.TextBox();
            this.txtArithEpit = new System.Windows.Forms.TextBox();
            this.cbxTroposPlir = new System.Windows.Forms.ComboBox();
            this.cbxExoflithenXEP = new System.Windows.Forms.ComboBox();
            this.txtSxolia = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtTelikoPoso = new System.Windows.Forms.TextBox();
            this.txtPosoKratisis = new System.Windows.Forms.TextBox();
            this.txtPosoPlir = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.dtpHmerPlir = new System.Windows.Forms.DateTimePicker();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtID = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.gbxDetails.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxDetails
            // 
            this.gbxDetails.Controls.Add(this.txtPromAFM);
            this.gbxDetails.Controls.Add(this.txtPromName);
            this.gbxDetails.Controls.Add(this.txtPromID);
            this.gbxDetails.Controls.Add(this.txtArithEpit);
            this.gbxDetails.Controls.Add(this.cbxTroposPlir);
            this.gbxDetails.Controls.Add(this.cbxExoflithenXEP);
            this.gbxDetails.Controls.Add(this.txtSxolia);
            this.gbxDetails.Controls.Add(this.label7);
            this.gbxDetails.Controls.Add(this.txtTelikoPoso);
            this.gbxDetails.Controls.Add(this.txtPosoKratisis);
            this.gbxDetails.Controls.Add(this.txtPosoPlir);
            this.gbxDetails.Controls.Add(this.label4);
            this.gbxDetails.Controls.Add(this.label10);
            this.gbxDetails.Controls.Add(this.dtpHmerPlir);
            this.gbxDetails.Controls.Add(this.label9);
            this.gbxDetails.Controls.Add(this.label8);
            this.gbxDetails.Controls.Add(this.label5);
            this.gbxDetails.Controls.Add(this.label6);
            this.gbxDetails.Controls.Add(this.label3);
            this.gbxDetails.Controls.Add(this.label2);
            this.gbxDetails.Controls.Add(this.txtID);
            this.gbxDetails.Controls.Add(this.label1);
            this.gbxDetails.Size = new System.Drawing.Size(520, 306);
            // 
            // txtPromAFM
            // 
            this.txtPromAFM.Enabled = false;
            this.txtPromAFM.Location = new System.Drawing.Point(357, 95);
            this.txtPromAFM.Name = "txtPromAFM";
            this.txtPromAFM.ReadOnly = true;
            this.txtPromAFM.Size = new System.Drawing.Size(100, 20);
            this.txtPromAFM.TabIndex = 9;
            this.txtPromAFM.Tag = "Apodiksi.Synal.Afm";
            // 
            // txtPromName
            // 
            this.txtPromName.Enabled = false;
            this.txtPromName.Location = new System.Drawing.Point(207, 95);
            this.txtPromName.Name = "txtPromName";
            this.txtPromName.ReadOnly = true;
            this.txtPromName.Size = new System.Drawing.Size(144, 20);
            this.txtPromName.TabIndex = 8;
            this.txtPromName.Tag = "Apodiksi.Synal.Onoma";
            // 
            // txtPromID
            // 
            this.txtPromID.Enabled = false;
            this.txtPromID.Location = new System.Drawing.Point(151, 95);
            this.txtPromID.Name = "txtPromID";
            this.txtPromID.ReadOnly = true;
            this.txtPromID.Size = new System.Drawing.Size(50, 20);
            this.txtPromID.TabIndex = 7;
            this.txtPromID.Tag = "Apodiksi.Synal.Id";
            // 
            // txtArithEpit
            // 
            this.txtArithEpit.Location = new System.Drawing.Point(151, 148);
            this.txtArithEpit.Name = "txtArithEpit";
            this.txtArithEpit.Size = new System.Drawing.Size(200, 20);
            this.txtArithEpit.TabIndex = 13;
            this.txtArithEpit.Tag = "Apodiksi.ArithEpitagis";
            // 
            // cbxTroposPlir
            // 
            this.cbxTroposPlir.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxTroposPlir.FormattingEnabled = true;
            this.cbxTroposPlir.Location = new System.Drawing.Point(151, 121);
            this.cbxTroposPlir.Name = "cbxTroposPlir";
            this.cbxTroposPlir.Size = new System.Drawing.Size(200, 21);
            this.cbxTroposPlir.TabIndex = 11;
            this.cbxTroposPlir.Tag = "Apodiksi.TroposPlir";
            // 
            // cbxExoflithenXEP
            // 
            this.cbxExoflithenXEP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxExoflithenXEP.FormattingEnabled = true;
            this.cbxExoflithenXEP.Location = new System.Drawing.Point(151, 68);
            this.cbxExoflithenXEP.Name = "cbxExoflithenXEP";
            this.cbxExoflithenXEP.Size = new System.Drawing.Size(200, 21);
            this.cbxExoflithenXEP.TabIndex = 5;
            this.cbxExoflithenXEP.Tag = "Apodiksi.Xep";
            this.cbxExoflithenXEP.SelectedIndexChanged += new System.EventHandler(this.cbxExoflithenXEP_SelectedIndexChanged);
            // 
            // txtSxolia
            // 
            this.txtSxolia.Location = new System.Drawing.Point(151, 174);
            this.txtSxolia.Name = "txtSxolia";
            this.txtSxolia.Size = new System.Drawing.Size(200, 20);
            this.txtSxolia.TabIndex = 15;
            this.txtSxolia.Tag = "Apodiksi.Sxolia";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(19, 174);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(126, 13);
            this.label7.TabIndex = 14;
            this.label7.Text = "Σχόλια - Παρατηρήσεις:";
            // 
            // txtTelikoPoso
            // 
            this.txtTelikoPoso.Enabled = false;
            this.txtTelikoPoso.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.txtTelikoPoso.Location = new System.Drawing.Point(151, 252);
            this.txtTelikoPoso.Name = "txtTelikoPoso";
            this.txtTelikoPoso.ReadOnly = true;
            this.txtTelikoPoso.Size = new System.Drawing.Size(100, 20);
            this.txtTelikoPoso.TabIndex = 21;
            this.txtTelikoPoso.Tag = "Apodiksi.Synolo";
            this.txtTelikoPoso.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtPosoKratisis
            // 
            this.txtPosoKratisis.Enabled = false;
            this.txtPosoKratisis.Location = new System.Drawing.Point(151, 226);
            this.txtPosoKratisis.Name = "txtPosoKratisis";
            this.txtPosoKratisis.ReadOnly = true;
            this.txtPosoKratisis.Size = new System.Drawing.Size(100, 20);
            this.txtPosoKratisis.TabIndex = 19;
            this.txtPosoKratisis.Tag = "Apodiksi.Kratiseis";
            this.txtPosoKratisis.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtPosoPlir
            // 
            this.txtPosoPlir.Enabled = false;
            this.txtPosoPlir.Location = new System.Drawing.Point(151, 200);
            this.txtPosoPlir.Name = "txtPosoPlir";
            this.txtPosoPlir.ReadOnly = true;
            this.txtPosoPlir.Size = new System.Drawing.Size(100, 20);
            this.txtPosoPlir.TabIndex = 17;
            this.txtPosoPlir.Tag = "Apodiksi.Poso";
            this.txtPosoPlir.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(46, 121);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(99, 13);
            this.label4.TabIndex = 10;
            this.label4.Text = "Τρόπος Πληρωμής:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.label10.Location = new System.Drawing.Point(63, 252);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(82, 13);
            this.label10.TabIndex = 20;
            this.label10.Text = "Τελικό Ποσό:";
            // 
            // dtpHmerPlir
            // 
            this.dtpHmerPlir.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpHmerPlir.Location = new System.Drawing.Point(151, 42);
            this.dtpHmerPlir.Name = "dtpHmerPlir";
            this.dtpHmerPlir.Size = new System.Drawing.Size(100, 20);
            this.dtpHmerPlir.TabIndex = 3;
            this.dtpHmerPlir.Tag = "Apodiksi.HmerPlir";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(48, 226);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(97, 13);
            this.label9.TabIndex = 18;
            this.label9.Text = "Ποσό Κρατήσεων:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(68, 95);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(77, 13);
            this.label8.TabIndex = 6;
            this.label8.Text = "Προμηθευτής:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(56, 200);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(89, 13);
            this.label5.TabIndex = 16;
            this.label5.Text = "Ποσό Πληρωμής:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(46, 148);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(99, 13);
            this.label6.TabIndex = 12;
            this.label6.Text = "Αριθμός Επιταγής:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(48, 42);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(97, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Ημ/νία Πληρωμής:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(36, 68);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(109, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "ΧΕΠ που Εξοφλείται:";
            // 
            // txtID
            // 
            this.txtID.Enabled = false;
            this.txtID.Location = new System.Drawing.Point(151, 16);
            this.txtID.Name = "txtID";
            this.txtID.ReadOnly = true;
            this.txtID.Size = new System.Drawing.Size(100, 20);
            this.txtID.TabIndex = 1;
            this.txtID.Tag = "Apodiksi.Id";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(136, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Α/Α Απόδειξης Πληρωμής:";
            // 
            // FormDetailsXepApodiksiPliromis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(529, 366);
            this.Name = "FormDetailsXepApodiksiPliromis";
            this.Text = "Απόδειξη Πληρωμής ΧΕΠ";
            this.Load += new System.EventHandler(this.FormDetailsXepApodiksiPliromis_Load);
            this.gbxDetails.ResumeLayout(false);
            this.gbxDetails.PerformLayout();
            this.ResumeLayout(false);
        }

		#endregion
        private System.Windows.Forms.TextBox txtPromAFM;
        private System.Windows.Forms.TextBox txtPromName;
        private System.Windows.Forms.TextBox txtPromID;
        private System.Windows.Forms.TextBox txtArithEpit;
        private System.Windows.Forms.ComboBox cbxTroposPlir;
        private System.Windows.Forms.ComboBox cbxExoflithenXEP;
        private System.Windows.Forms.TextBox txtSxolia;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtTelikoPoso;
        private System.Windows.Forms.TextBox txtPosoKratisis;
        private System.Windows.Forms.TextBox txtPosoPlir;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.DateTimePicker dtpHmerPlir;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtID;
        private System.Windows.Forms.Label label1;
	}
}
