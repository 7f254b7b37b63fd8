/*
 * Shows a list of print entries by their keys and, on Print, opens a FormPrintReport for the
 * selected entry's value as an MDI sibling. The two hashtables given to the constructor are kept
 * and passed on unchanged to each report it opens.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ObriTix
{
    public partial class FormPrintList : FormTemplate
    {
        Hashtable mVar;
        Hashtable mLines;

        private FormPrintList() : base()
        {
        }

        public FormPrintList(Dictionary<string, string> PrintEntries, Hashtable aVar, Hashtable aLines) 
            : base()
        {
            InitializeComponent();
            // With no entries the list stays empty and both hashtables stay null, so Print does
            // nothing because SelectedValue is null.
            if (PrintEntries == null || PrintEntries.Count == 0)
                return;

            try
            {
                // Binding a dictionary makes each list item a KeyValuePair, so the key is shown
                // and the value is what SelectedValue returns.
                lbxPrintList.DataSource = new BindingSource(PrintEntries, null);
                lbxPrintList.DisplayMember = "Key";
                lbxPrintList.ValueMember = "Value";

                this.mVar = aVar;
                this.mLines = aLines;
            }
            catch(Exception e)
            {
                MessageBox.Show(e.Message);
                Close();
            }
            
            try
            {
                // Exceptions from preselecting the first entry are swallowed.
                lbxPrintList.SelectedIndex = 0;
            }
            catch { }
        }

        #region EventHandlers


        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (lbxPrintList.SelectedValue != null)
            {
                // The report shares this form's MdiParent, so it opens in the same MDI container.
                FormPrintReport frmPrintList = new FormPrintReport(lbxPrintList.SelectedValue.ToString(), mVar, mLines);
                frmPrintList.MdiParent = this.MdiParent;
                frmPrintList.Show();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion
    }
}
