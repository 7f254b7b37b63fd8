using System.Windows.Forms;

namespace ObriTix
{
    partial class FormTemplateList : FormTemplate
    {
        private System.ComponentModel.IContainer components = null;

        protected GroupBox gbxDetails;
        private Button btnNew;
        private Button btnDelete;
        private FlowLayoutPanel pnlButtons;
        private Button btnClose;
        private ComboBox cbxSearchBy;
        private Label lblSearchBy;
        private Label lblSearch;
        private TextBox txtSearch;
        protected DataGridView grid;


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            gbxDetails = new GroupBox();
            grid = new DataGridView();
            cbxSearchBy = new ComboBox();
            lblSearchBy = new Label();
            lblSearch = new Label();
            txtSearch = new TextBox();
            btnNew = new Button();
            btnDelete = new Button();
            pnlButtons = new FlowLayoutPanel();
            btnClose = new Button();
            gbxDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)grid).BeginInit();
            pnlButtons.SuspendLayout();
            SuspendLayout();
            // 
            // gbxDetails
            // 
            gbxDetails.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            gbxDetails.Controls.Add(grid);
            gbxDetails.Controls.Add(cbxSearchBy);
            gbxDetails.Controls.Add(lblSearchBy);
            gbxDetails.Controls.Add(lblSearch);
            gbxDetails.Controls.Add(txtSearch);
            gbxDetails.Location = new System.Drawing.Point(3, 7);
            gbxDetails.Margin = new Padding(5);
            gbxDetails.Name = "gbxDetails";
            gbxDetails.Size = new System.Drawing.Size(483, 313);
            gbxDetails.TabIndex = 0;
            gbxDetails.TabStop = false;
            // 
            // grid
            // 
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.False;
            grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            grid.Location = new System.Drawing.Point(9, 45);
            grid.Name = "grid";
            grid.Size = new System.Drawing.Size(468, 262);
            grid.TabIndex = 4;
            grid.DoubleClick += new System.EventHandler(grid_DoubleClick);
            // 
            // cbxSearchBy
            // 
            cbxSearchBy.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            cbxSearchBy.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxSearchBy.DropDownWidth = 300;
            cbxSearchBy.FormattingEnabled = true;
            cbxSearchBy.Location = new System.Drawing.Point(277, 16);
            cbxSearchBy.Name = "cbxSearchBy";
            cbxSearchBy.Size = new System.Drawing.Size(200, 21);
            cbxSearchBy.TabIndex = 3;
            // 
            // lblSearchBy
            // 
            lblSearchBy.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            lblSearchBy.AutoSize = true;
            lblSearchBy.Location = new System.Drawing.Point(177, 16);
            lblSearchBy.Name = "lblSearchBy";
            lblSearchBy.Size = new System.Drawing.Size(94, 13);
            lblSearchBy.TabIndex = 2;
            lblSearchBy.Text = "Αναζήτηση κατά:";
            // 
            // lblSearch
            // 
            lblSearch.AutoSize = true;
            lblSearch.Location = new System.Drawing.Point(6, 16);
            lblSearch.Name = "lblSearch";
            lblSearch.Size = new System.Drawing.Size(64, 13);
            lblSearch.TabIndex = 0;
            lblSearch.Text = "Ζητούμενο:";
            // 
            // txtSearch
            // 
            txtSearch.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            txtSearch.Location = new System.Drawing.Point(76, 16);
            txtSearch.Name = "txtSearch";
            txtSearch.Size = new System.Drawing.Size(95, 20);
            txtSearch.TabIndex = 1;
            txtSearch.TextChanged += new System.EventHandler(txtSearch_TextChanged);
            // 
            // btnNew
            // 
            btnNew.Location = new System.Drawing.Point(3, 3);
            btnNew.Name = "btnNew";
            btnNew.Size = new System.Drawing.Size(100, 30);
            btnNew.TabIndex = 0;
            btnNew.Text = "Νέα Εγγραφή";
            btnNew.UseVisualStyleBackColor = true;
            btnNew.Click += new System.EventHandler(btnNew_Click);
            // 
            // btnDelete
            // 
            btnDelete.Location = new System.Drawing.Point(109, 3);
            btnDelete.Name = "btnDelete";
            btnDelete.Size = new System.Drawing.Size(100, 30);
            btnDelete.TabIndex = 1;
            btnDelete.Text = "Διαγραφή";
            btnDelete.UseVisualStyleBackColor = true;
            btnDelete.Click += new System.EventHandler(btnDelete_Click);
            // 
            // pnlButtons
            // 
            pnlButtons.Controls.Add(btnNew);
            pnlButtons.Controls.Add(btnDelete);
            pnlButtons.Controls.Add(btnClose);
            pnlButtons.Dock = DockStyle.Bottom;
            pnlButtons.Location = new System.Drawing.Point(0, 332);
            pnlButtons.Margin = new Padding(5);
            pnlButtons.Name = "pnlButtons";
            pnlButtons.Size = new System.Drawing.Size(492, 36);
            pnlButtons.TabIndex = 1;
            pnlButtons.WrapContents = false;
            // 
            // btnClose
            // 
            btnClose.Location = new System.Drawing.Point(215, 3);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(100, 30);
            btnClose.TabIndex = 2;
            btnClose.Text = "Κλείσιμο";
            btnClose.UseVisualStyleBackColor = true;
            btnClose.Click += new System.EventHandler(btnClose_Click);
            // 
            // FormTemplateList
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            ClientSize = new System.Drawing.Size(492, 368);
            Controls.Add(gbxDetails);
            Controls.Add(pnlButtons);
            MinimumSize = new System.Drawing.Size(500, 400);
            Name = "FormTemplateList";
            Text = "FormTemplateList";
            Load += new System.EventHandler(FormTemplateList_Load);
            Activated += new System.EventHandler(FormTemplateList_Activated);
            gbxDetails.ResumeLayout(false);
            gbxDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)grid).EndInit();
            pnlButtons.ResumeLayout(false);
            ResumeLayout(false);

        }
        #endregion
    }
}
