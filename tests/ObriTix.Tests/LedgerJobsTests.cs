/*
 * Drives the ledger and administration screens through their own handlers, which are called by
 * name through Screens.Call, and checks what they store by reading it back through DAL. Each test
 * builds a form and fills the DataTable bound to its grid as a user would. It then saves with
 * Screens.Save and reads rows back, or tries a delete or a validation. Table reaches the bound
 * table, NewRow and Account add lines, Select makes a given row current, and Refused runs
 * validation while collecting the messages shown. Some tests sort the view before selecting, so a
 * delete has to find its row through a sorted grid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ObriTix.Tests
{
    /// <summary>The ledger and administration jobs of issue 9, each through its screen's own code.</summary>
    public class LedgerJobsTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test signs in before it runs.
        /// </summary>
        public LedgerJobsTests()
        {
            Database.SignIn();
        }

        static DataTable Table(Form f)
        {
            // Casts the grid's DataSource straight to DataTable, so it only suits screens that
            // bind their table directly; any other binding would throw InvalidCastException here.
            return (DataTable)Screens.Get<DataGridView>(f, "grid").DataSource;
        }

        // Shows a grid editor without its empty last line, which on Mono can turn into blank rows of its own.
        static void Open(Form f)
        {
            Screens.Get<DataGridView>(f, "grid").AllowUserToAddRows = false;
            f.Show();
        }

        // Adds a line as the form's own new entry does, then fills it.
        static DataRow NewRow(Form f, params object[] nameValues)
        {
            // DoNewEntry is called with the arguments false, true, false and must return true, or
            // the test fails here. The new line is then taken as the table's last row.
            Assert.True((bool)Screens.Call(f, "DoNewEntry", false, true, false));
            DataTable dt = Table(f);
            DataRow dr = dt.Rows[dt.Rows.Count - 1];
            // nameValues alternates column name and value, so ("a", 1, "b", 2) sets dr["a"] to 1
            // and dr["b"] to 2; an odd count throws on the last name.
            for (int i = 0; i < nameValues.Length; i += 2)
                dr[(string)nameValues[i]] = nameValues[i + 1];
            return dr;
        }

        // Adds an account line with the values FormDetailsLogPlan.AddRow gives it.
        static DataRow Account(DataTable dt, string kodikos, int eidos, int typos, char kinitai)
        {
            // Builds the row outside the screen's new-entry handler, so no screen code runs until
            // validation or save.
            DataRow dr = dt.NewRow();
            // The id comes from GetNextGridId, which is given the grid's table along with the
            // database table and key names.
            dr["logpId"] = DAL.GetNextGridId(dt, "logplan", "logpId");
            dr["logpKodikos"] = kodikos;
            dr["logpPerigrafi"] = "Λογ. " + kodikos;
            dr["logpEidosId"] = eidos;
            dr["logpTyposId"] = typos;
            // Level, the two linked account ids and the XPM field always start at zero; only the
            // code, kind, type and the kinitai flag vary between calls.
            dr["logpBathmos"] = 0;
            dr["logpLogaAntiId"] = 0;
            dr["logpLogaApotId"] = 0;
            dr["logpKinitai"] = kinitai;
            dr["logpXPM"] = 0;
            dt.Rows.Add(dr);
            return dr;
        }

        static void Select(Form f, DataRow dr)
        {
            DataGridView grid = Screens.Get<DataGridView>(f, "grid");
            // Finds the grid row through its DataBoundItem rather than by index, so it still lands
            // on the intended line after the view is sorted. Single throws if no grid row is bound
            // to dr.
            grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => ((DataRowView)r.DataBoundItem).Row == dr).Cells[1];
        }

        // Sorts the grid's view as a header click does (Mono's grid.Sort misses the column, whose name differs in case).
        static void Sort(Form f, string column)
        {
            // Appending DESC reverses the order; with the codes 70, 70.00 and 70.00.00 the view
            // shows 70.00.00 first and 70 last.
            Table(f).DefaultView.Sort = column + " DESC";
        }

        static List<string> Refused(FormTemplateEntry f)
        {
            // accepted starts true, so the Assert.False below fails if validation passed.
            bool accepted = true;
            // The returned list holds the messages shown while DoValidateEntry ran, and callers
            // take element 0 as the refusal.
            List<string> shown = Screens.Answering(DialogResult.OK, () => accepted = (bool)Screens.Call(f, "DoValidateEntry"));
            Assert.False(accepted);
            return shown;
        }

        [Fact]
        public void ChartOfAccountsSavesLevelsRefusesBadCodesAndDeletesALeaf()
        {
            // A new kind and type are saved so that the accounts below point to ids no other test
            // uses.
            DAL.DBLogKindRow kind = new DAL.DBLogKindRow { Id = DAL.GetNextID("logkind", "logkId"), Perigrafi = "Διαθέσιμα" };
            DAL.DBLogTypeRow type = new DAL.DBLogTypeRow { Id = DAL.GetNextID("logtype", "logtId"), Perigrafi = "Ενεργητικό" };
            DAL.SaveData(kind);
            DAL.SaveData(type);
            using (FormDetailsLogPlan f = new FormDetailsLogPlan())
            {
                DataTable dt = Table(f);
                // Other tests' accounts (some with no parent) are left out of this screen's check.
                dt.Rows.Clear();
                // Four accounts form a chain: 70, its child 70.00, and two children of that. One
                // child is kept as the leaf deleted through the screen, and the other is deleted
                // as a grid line would be.
                Account(dt, "70", kind.Id, type.Id, '0');
                Account(dt, "70.00", kind.Id, type.Id, '0');
                DataRow leaf = Account(dt, "70.00.00", kind.Id, type.Id, '1');
                DataRow spare = Account(dt, "70.00.01", kind.Id, type.Id, '1');
                Open(f);

                // This row is added after the form is shown, with kind and type 0. The first
                // validation refuses its code format. The code is then changed to 71.00, which has
                // the right shape but no 71 account above it, so the second refusal names the
                // missing first-level account.
                DataRow bad = Account(dt, "70.0", 0, 0, '0');
                Assert.Equal("Ο Λογαριασμός με Κωδικό: 70.0 δεν είναι στη σωστή μορφή", Refused(f)[0]);
                bad["logpKodikos"] = "71.00";
                Assert.Equal("Δεν έχει δηλωθεί ο Πρωτοβάθμιος Λογαριασμός για το Λογαριασμό 71.00", Refused(f)[0]);
                // Remove, not Delete, takes the row out of the table entirely, so the save below
                // writes only the four accounts.
                dt.Rows.Remove(bad);

                Screens.Save(f);
                // Reads back the leaf to show that kind, type and the kinitai flag reached the
                // database as given.
                DAL.DBLogPlanRow read = DAL.FetchData<DAL.DBLogPlanRow>("logpKodikos='70.00.00'")[0];
                Assert.Equal(kind.Id, read.EidosId);
                Assert.Equal(type.Id, read.TyposId);
                Assert.Equal('1', read.Kinitai);
                // Right after a save the table holds no pending changes, so validating again is
                // refused with the no-changes message.
                Assert.Equal("δεν υπάρχουν αλλαγές για καταχώριση", Refused(f)[0]);
                // as the grid's delete key deletes a line
                spare.Delete();
                Screens.Save(f);
                // GetLogPlanIdByKodikos returns 0 for a code that is not stored, which is how
                // removal is checked here and below.
                Assert.Equal(0, DAL.GetLogPlanIdByKodikos("70.00.01"));

                Sort(f, "logpKodikos");
                Select(f, leaf);
                // Deleting the leaf shows no message and returns true.
                Assert.Empty(Screens.Answering(DialogResult.OK, () => Assert.True((bool)Screens.Call(f, "DoDeleteEntry"))));
                Assert.Equal(0, DAL.GetLogPlanIdByKodikos("70.00.00"));
                // Account 70 still has 70.00 under it, so its delete is refused with a message,
                // returns false and leaves the account stored.
                Select(f, Table(f).Select("logpKodikos='70'")[0]);
                List<string> shown = Screens.Answering(DialogResult.OK, () => Assert.False((bool)Screens.Call(f, "DoDeleteEntry")));
                Assert.Equal("Ο Λογαριασμός με Κωδικο: 70 δεν μπορεί να διαγραφεί διότι βρέθηκαν Λογαριασμοί μεγαλύτερου βαθμού.", shown[0]);
                Assert.NotEqual(0, DAL.GetLogPlanIdByKodikos("70"));
            }
        }

        [Fact]
        public void DocumentTypeIsSavedThenDeletedInTheSameSession()
        {
            using (FormDetailsLogmType f = new FormDetailsLogmType())
            {
                Open(f);
                // Both rows go through the screen's own new-entry handler, so logmtId is assigned
                // by the form and read only after the save.
                DataRow dr = NewRow(f, "logmtParastKodikos", "ΑΠ", "logmtParastPerigrafi", "Απόδειξη Παροχής", "logmtIsTameiako", '1', "logmtTypos", 1);
                DataRow kept = NewRow(f, "logmtParastKodikos", "ΤΠ", "logmtParastPerigrafi", "Τιμολόγιο Παροχής", "logmtIsTameiako", '0', "logmtTypos", 1);
                Screens.Save(f);
                int id = Convert.ToInt32(dr["logmtId"]), keptId = Convert.ToInt32(kept["logmtId"]);
                Assert.Equal("Απόδειξη Παροχής", DAL.FetchData<DAL.DBLogmTypeRow>("logmtId=" + id)[0].ParastPerigrafi);

                // The delete runs on a view sorted by id. Only dr must then be gone, from both the
                // database and the grid's table, while kept stays.
                Sort(f, "logmtId");
                Select(f, dr);
                Assert.True((bool)Screens.Call(f, "DoDeleteEntry"));
                Assert.Empty(DAL.FetchData<DAL.DBLogmTypeRow>("logmtId=" + id));
                Assert.Empty(Table(f).Select("logmtId=" + id));
                Assert.Single(DAL.FetchData<DAL.DBLogmTypeRow>("logmtId=" + keptId));
            }
        }

        [Fact]
        public void PostedJournalEntryIsFoundAndOpensWithItsLines()
        {
            // A separate account is saved so that the entry's single line can point at it.
            int account = DAL.GetNextID("logplan", "logpId");
            DAL.SaveData(new DAL.DBLogPlanRow { Id = account, Kodikos = "06.00.0999", Perigrafi = "Έσοδα", Kinitai = '1' });
            DAL.DBLogMoveMastRow posted = new DAL.DBLogMoveMastRow { Id = DAL.GetNextID("logmovemast", "logmmId"), HmerKataxorisis = new DateTime(2026, 1, 2), EidosParastId = 1, Aitiologia = "ΕΓΚΡΙΣΗ ΠΡΟΥΠΟΛΟΓΙΣΜΟΥ 0999", OnomaPinakaDL = "promast" };
            // Posted as the budget approval posts its entry.
            DAL.SaveArthroLogistikis(posted, new List<DAL.DBLogMoveDetRow> { new DAL.DBLogMoveDetRow { Id = DAL.GetNextID("logmovedet", "logmdId"), MastId = posted.Id, LogaId = account, PosoPistosi = 500 } });

            using (FormListLogMove list = new FormListLogMove())
            {
                list.Show();
                // Searching by the reason field with a prefix of the saved text must find exactly
                // this entry. Only the text is set and no button is pressed, so the list has to
                // refresh on the text change.
                Screens.Get<ComboBox>(list, "cbxSearchBy").SelectedItem = "Αιτιολογία";
                Screens.Get<TextBox>(list, "txtSearch").Text = "ΕΓΚΡΙΣΗ ΠΡΟΥΠΟΛΟΓΙΣΜΟΥ 09";
                DataTable found = Table(list);
                Assert.Single(found.Rows);
                Assert.Equal(posted.Id, Convert.ToInt32(found.Rows[0]["logmmId"]));
            }
            // Opening the form with the entry's id loads the header into its text boxes and the
            // lines into its grid, where the single line must carry the 500 credit.
            using (FormDetailsLogMove form = new FormDetailsLogMove(posted.Id))
            {
                form.Show();
                Assert.Equal("ΕΓΚΡΙΣΗ ΠΡΟΥΠΟΛΟΓΙΣΜΟΥ 0999", Screens.Get<TextBox>(form, "txtAitiologia").Text);
                Assert.Equal(500.0, Table(form).Rows.Cast<DataRow>().Single()["logmdPosoPistosi"]);
            }
        }

        [Fact]
        public void JournalEntriesFoundByADocumentTypePrefixOfSeveralTypes()
        {
            // Makes three document types, two that share a code prefix and one that does not, with
            // one journal entry each.
            int[] entries = new int[3];
            string[] codes = { "ΣΧ1", "ΣΧ2", "ΑΛΛ" };
            for (int i = 0; i < 3; i++)
            {
                DAL.DBLogmTypeRow type = new DAL.DBLogmTypeRow { Id = DAL.GetNextID("logmtype", "logmtId"), ParastKodikos = codes[i], ParastPerigrafi = "Σχέδιο " + codes[i] };
                DAL.SaveData(type);
                DAL.DBLogMoveMastRow entry = new DAL.DBLogMoveMastRow { Id = DAL.GetNextID("logmovemast", "logmmId"), HmerKataxorisis = new DateTime(2026, 2, 3), EidosParastId = type.Id, Aitiologia = "Άρθρο " + codes[i] };
                DAL.SaveData(entry);
                entries[i] = entry.Id;
            }
            using (FormListLogMove list = new FormListLogMove())
            {
                list.Show();
                Screens.Get<ComboBox>(list, "cbxSearchBy").SelectedItem = "Είδος Παραστατικού";
                // The lower-case search text is the prefix of the first two upper-case codes. Both
                // of those entries must be found and the third must not, so the match spans
                // several types and ignores case.
                Screens.Get<TextBox>(list, "txtSearch").Text = "σχ";
                // found is a lazy query over the table, and each Assert below enumerates it again.
                IEnumerable<int> found = Table(list).Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["logmmId"]));
                Assert.Contains(entries[0], found);
                Assert.Contains(entries[1], found);
                Assert.DoesNotContain(entries[2], found);
            }
        }

        [Fact]
        public void KaeSaveOpensTheRevenueAndExpenseAccountsWithTheirGroupsAndASavedKaeCanBeDeleted()
        {
            using (FormDetailsKaeMast f = new FormDetailsKaeMast())
            {
                Open(f);
                // The first name is a plain four-digit KAE. The second has a dash and kaemFlag
                // '1', and the checks at the end expect it to open accounts under 02 rather than
                // 06.
                NewRow(f, "kaemName", "0251", "kaemPerigrafi", "Τέλη καθαριότητας");
                NewRow(f, "kaemName", "25-6211", "kaemPerigrafi", "Αμοιβές", "kaemFlag", '1');
                DataRow gone = NewRow(f, "kaemName", "0252", "kaemPerigrafi", "Τέλη ύδρευσης");
                // The id is read before the save, so DoNewEntry must already have set it.
                int goneId = Convert.ToInt32(gone["kaemId"]);
                Screens.Save(f);

                Select(f, gone);
                // The delete button asks a question that is answered Yes; the last message shown
                // must be the completion notice.
                List<string> shown = Screens.Answering(DialogResult.Yes, () => Screens.Call(f, "btnDelete_Click", null, EventArgs.Empty));
                Assert.Equal("Η διαγραφή της εγγραφής ολοκληρώθηκε", shown.Last());
                Assert.Empty(DAL.FetchData<DAL.DBKaeMastRow>("kaemId=" + goneId));
                Assert.Empty(Table(f).Select("kaemId=" + goneId));
            }
            // Checked after the form is disposed: the revenue account made for 0251 is movable and
            // carries the KAE name in its Kae field.
            DAL.DBLogPlanRow revenue = DAL.FetchData<DAL.DBLogPlanRow>("logpKodikos='06.00.0251'")[0];
            Assert.Equal('1', revenue.Kinitai);
            Assert.Equal("0251", revenue.Kae);
            // For 0251 the screen opens the group 06.00.02 and 06.31.0251. For 25-6211 it splits
            // the name at the dash and opens 02.00.25, 02.00.25.6211 and 02.31.25.6211.
            foreach (string kodikos in new[] { "06.00.02", "06.31.0251", "02.00.25", "02.00.25.6211", "02.31.25.6211" })
                Assert.NotEqual(0, DAL.GetLogPlanIdByKodikos(kodikos));
            // The revenue KAE opens no account under 02, so 02.00.0251 stays absent.
            Assert.Equal(0, DAL.GetLogPlanIdByKodikos("02.00.0251"));
        }

        [Fact]
        public void WithholdingDeletedStaysDeletedAfterTheNextSave()
        {
            using (FormDetailsKratParm f = new FormDetailsKratParm())
            {
                Open(f);
                // Column values shared by all three lines; each line differs only by the
                // description that Concat appends.
                object[] kae = { "kratpOmada", "ΤΕΑ", "kratpKaeEispId", 1, "kratpKaeApodId", 2, "kratpLogaKratId", 3, "kratpPososto", 3.0 };
                DataRow kept = NewRow(f, kae.Concat(new object[] { "kratpPerigrafi", "ΤΕΑΔΥ" }).ToArray());
                DataRow gone = NewRow(f, kae.Concat(new object[] { "kratpPerigrafi", "ΤΠΔΥ" }).ToArray());
                DataRow keyed = NewRow(f, kae.Concat(new object[] { "kratpPerigrafi", "ΤΣΜΕΔΕ" }).ToArray());
                int keptId = Convert.ToInt32(kept["kratpId"]), goneId = Convert.ToInt32(gone["kratpId"]), keyedId = Convert.ToInt32(keyed["kratpId"]);
                Screens.Save(f);

                // gone is removed through the screen's delete and keyed through a row Delete. The
                // next save must store neither of them again, and kept must stay unchanged.
                Sort(f, "kratpId");
                Select(f, gone);
                Assert.True((bool)Screens.Call(f, "DoDeleteEntry"));
                // as the grid's delete key deletes a line
                Table(f).Select("kratpId=" + keyedId)[0].Delete();
                Screens.Save(f);
                Assert.Empty(DAL.FetchData<DAL.DBKratParmRow>("kratpId=" + goneId));
                Assert.Empty(DAL.FetchData<DAL.DBKratParmRow>("kratpId=" + keyedId));
                Assert.Equal("ΤΕΑΔΥ", DAL.FetchData<DAL.DBKratParmRow>("kratpId=" + keptId)[0].Perigrafi);
            }
        }

        [Fact]
        public void LookupRowsAreOfferedInTheScreenThatReadsTheirCategory()
        {
            using (FormDetailsVariables f = new FormDetailsVariables())
            {
                Open(f);
                // The category is chosen before the new rows are added, and the supplier screen is
                // then expected to offer both titles in its profession list.
                Screens.Get<ComboBox>(f, "cbxCategory").SelectedItem = "KAT_EPAGGELMA";
                NewRow(f, "genvTitle", "Ηλεκτρολόγος");
                NewRow(f, "genvTitle", "Ξυλουργός");
                Screens.Save(f);
            }
            using (FormDetailsSynalMast f = new FormDetailsSynalMast())
            {
                f.Show();
                // A new instance of the other screen, created after the save, supplies the combo
                // source in which each title must appear once.
                DataTable offered = (DataTable)Screens.Get<ComboBox>(f, "cbxEpaggelma").DataSource;
                Assert.Single(offered.Select("genvTitle='Ηλεκτρολόγος'"));
                Assert.Single(offered.Select("genvTitle='Ξυλουργός'"));
            }
        }

        [Fact]
        public void F1ShowsTheGeneralTheFormsAndTheLinesVariables()
        {
            using (FormDetailsLogMove f = new FormDetailsLogMove())
            {
                f.Show();
                Screens.Get<TextBox>(f, "txtAitiologia").Text = "Αγορά γραφικής ύλης";
                // Calls the key handler directly with F1. It must open exactly one
                // FormViewVariables, which is found through Application.OpenForms; Single fails if
                // none or several are open.
                Screens.Call(f, "FormTemplateEntry_KeyDown", f, new KeyEventArgs(Keys.F1));
                using (FormViewVariables view = Application.OpenForms.OfType<FormViewVariables>().Single())
                {
                    // names reads column 0 of a named grid; the as cast gives null for a
                    // non-string cell instead of throwing.
                    Func<string, IEnumerable<string>> names = grid => Screens.Get<DataGridView>(view, grid).Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value as string);
                    Assert.Contains("User.Username", names("gridGEN"));
                    Assert.Contains("LogMove.Aitiologia", names("gridVAR"));
                    ListBox lines = Screens.Get<ListBox>(view, "lbxLines");
                    // GetItemText gives the text the list box displays for each bound item, which
                    // must include the line table's name.
                    Assert.Contains("logmovedet", lines.Items.Cast<object>().Select(i => lines.GetItemText(i)));
                }
            }
        }

        [Fact]
        public void F1ShowsAVariableWithNoValue()
        {
            // One key holds null and the other a title. The view must show an empty string in the
            // value cell for the null, not a null value.
            System.Collections.Hashtable vars = new System.Collections.Hashtable { { "Report.Note", null }, { "Report.Title", "Κατάσταση" } };
            using (FormViewVariables view = new FormViewVariables(vars, new System.Collections.Hashtable()))
            {
                view.Show();
                DataGridViewRow note = Screens.Get<DataGridView>(view, "gridVAR").Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == "Report.Note");
                Assert.Equal("", note.Cells[1].Value);
            }
        }
    }
}
