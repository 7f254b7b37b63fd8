/*
 * Prints an expense approval report through its own form and checks the page it writes. PrintedEad
 * subclasses the form to reach its report map, variables and lines. It passes them to
 * FormPrintReport and reads the file whose path the print window shows in its text box. The test
 * saves a header with two lines, then expects the header fields, one table row per line, amounts
 * in Greek number format, and no line placeholder left unfilled.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace ObriTix.Tests
{
    public class ReportTests
    {
        public ReportTests()
        {
            Database.SignIn();
        }

        /// <summary>Prints the form's own report from the variables and lines that the form filled.</summary>
        private class PrintedEad : FormDetailsEad
        {
            public PrintedEad(int id) : base(id) { }

            public string Print()
            {
                // The report's template path from mReports is relative, so it is resolved against
                // the test run's base directory.
                string template = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, mReports["Έκθεση Ανάληψης Δαπάνης"]);
                // The test shows the form before calling Print, so that the form has filled mVAR
                // and mLINES.
                using (FormPrintReport report = new FormPrintReport(template, mVAR, mLINES))
                    return File.ReadAllText(Screens.Get<TextBox>(report, "txtFile").Text);
            }
        }

        [Fact]
        public void EadReportHoldsTheHeaderAndOneRowPerLine()
        {
            DAL.DBEadMastRow ead = new DAL.DBEadMastRow();
            ead.Id = DAL.GetNextID("eadmast", "eadmId");
            ead.HmerAitimatos = new DateTime(2026, 3, 2);
            ead.HmerEgkrisis = DBNull.Value;
            ead.Perigrafi = "Προμήθεια χαρτιού";
            ead.Ypiresia = "Τεχνική Υπηρεσία";
            DAL.SaveData(ead);
            string[] names = { "Χαρτί Α4", "Μελάνια" };
            double[] amounts = { 120.5, 1000 };
            for (int i = 0; i < names.Length; i++)
            {
                DAL.DBEadDetRow det = new DAL.DBEadDetRow();
                det.Id = DAL.GetNextID("eaddet", "eaddId");
                det.MastId = ead.Id;
                det.Perigrafi = names[i];
                det.PosoDap = amounts[i];
                DAL.SaveData(det);
            }

            string page;
            using (PrintedEad form = new PrintedEad(ead.Id))
            {
                form.Show();
                page = form.Print();
            }
            Assert.Contains("Α/Α " + ead.Id + "</h2>", page);
            Assert.Contains("Ημ/νία Αιτήματος: 2/3/2026", page);
            Assert.Contains("Υπηρεσία: Τεχνική Υπηρεσία", page);
            // Counting "<tr><td>" checks that there are exactly two line rows, one per saved
            // detail.
            Assert.Equal(2, Regex.Matches(page, "<tr><td>").Count);
            // Amounts use a comma for decimals and a dot for thousands, so 120.5 prints as 120,50
            // and 1000 as 1.000,00.
            Assert.Contains("<td>Χαρτί Α4</td><td align=\"right\">120,50</td>", page);
            Assert.Contains("<td>Μελάνια</td><td align=\"right\">1.000,00</td>", page);
            // The total 120.5 + 1000 must appear as 1.120,50.
            Assert.Contains(">1.120,50<", page);
            // No "@LN[" may remain, so every line placeholder in the template has been filled.
            Assert.DoesNotContain("@LN[", page);
        }
    }
}
