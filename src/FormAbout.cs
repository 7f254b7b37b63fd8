using System;
using System.Windows.Forms;

namespace ObriTix
{
    /// <summary>
    /// Περί της Εφαρμογής: το όνομα και η έκδοση του προγράμματος, με το Νομό και τη σολβάρια του Δήμου όπου έχουν οριστεί.
    /// </summary>
    public partial class FormAbout : FormTemplate
    {
        public FormAbout()
            : base()
        {
            InitializeComponent();
            lblProduct.Text = string.Format("{0} - Έκδοση {1}", Application.ProductName, GetType().Assembly.GetName().Version);
            lblNomos.Text = Convert.ToString(Utilities.GEN["Gen.Nomos"]);
            lblSolvaria.Text = Convert.ToString(Utilities.GEN["Gen.Solvaria"]);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
