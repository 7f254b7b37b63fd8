using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace ObriTix
{
    /// <summary>
    /// Shows a report template filled by the Lexer with a form's variables and lines.
    /// The filled page is written to the temp folder (ObriTix-TEMPLATE) and shown from there.
    /// </summary>
    public partial class FormPrintReport : FormTemplate
    {
        public FormPrintReport(string aFileName, Hashtable aVar, Hashtable aLines)
            : base()
        {
            InitializeComponent();
            string outputFile = Path.Combine(Path.GetTempPath(), "ObriTix-" + Path.GetFileName(aFileName));
            Utilities.Lexer lexer = new Utilities.Lexer(aVar, aLines);
            File.WriteAllText(outputFile, lexer.Parse(Path.Combine(Application.StartupPath, aFileName)), Encoding.UTF8);
            lexer.Dispose();
            txtFile.Text = outputFile;
            try
            {
                wbReport.Navigate(new Uri(outputFile));
            }
            catch
            {
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                wbReport.Print();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
