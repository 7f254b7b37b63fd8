/*
 * Each test seeds its reference rows directly with SaveData, then fills a new form's controls and
 * grid lines and saves through Screens.Save to get the entry id. It then opens a second form built
 * with that id and compares what its load puts back into the controls and grid. The first form is
 * disposed before the second opens, so the read-back comes from the database, not from form state.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Xunit;

namespace ObriTix.Tests
{
    /// <summary>The budget revision and journal entry screens, saved through their own DoSaveEntry and read back through their own load.</summary>
    public class EntryScreensTests
    {
        public EntryScreensTests()
        {
            Database.SignIn();
        }

        /// <summary>
        /// Creates a KAE plus a promast row pointing at it, with Sxedio '1' and no HmerSyntaxis;
        /// the revision lines refer to the returned kaemId.
        /// </summary>
        static int NewKae(string name)
        {
            DAL.DBKaeMastRow kae = new DAL.DBKaeMastRow { Id = DAL.GetNextID("kaemast", "kaemId"), Name = name, Perigrafi = "ΚΑΕ " + name, Flag = '1' };
            DAL.SaveData(kae);
            DAL.SaveData(new DAL.DBProMastRow { Id = DAL.GetNextID("promast", "promId"), KaeId = kae.Id, HmerSyntaxis = DBNull.Value, Sxedio = '1' });
            return kae.Id;
        }

        /// <summary>
        /// Creates a logplan row with Kinitai '1' and returns its id for use as a journal line
        /// account.
        /// </summary>
        static int NewAccount(string kodikos)
        {
            DAL.DBLogPlanRow account = new DAL.DBLogPlanRow { Id = DAL.GetNextID("logplan", "logpId"), Kodikos = kodikos, Perigrafi = "Λογ. " + kodikos, Kinitai = '1' };
            DAL.SaveData(account);
            return account.Id;
        }

        [Fact]
        public void RevisionWithTwoLinesIsSavedReadBackAndDeleted()
        {
            // kae1 is the source of both lines, so the lines differ only in target KAE and amount,
            // and the read-back tells them apart by anamdKaeProsId.
            int kae1 = NewKae("00-6111"), kae2 = NewKae("00-6112"), kae3 = NewKae("00-6113");
            int id;
            using (FormDetailsAnamorfosi form = new FormDetailsAnamorfosi())
            {
                form.Show();
                Screens.Get<TextBox>(form, "txtPerigrafi").Text = "Αναμόρφωση Μαρτίου";
                Screens.Get<TextBox>(form, "txtApofasiDS").Text = "45/2026";
                DataTable lines = (DataTable)Screens.Get<DataGridView>(form, "grid").DataSource;
                // AddLine takes the bound table, its key column and table name, then column/value
                // pairs; the amounts 150.5 and 20.0 are compared exactly after the round trip.
                Screens.AddLine(lines, "anamdId", "anamdet", "anamdKaeApoId", kae1, "anamdKaeProsId", kae2, "anamdKaePoso", 150.5);
                Screens.AddLine(lines, "anamdId", "anamdet", "anamdKaeApoId", kae1, "anamdKaeProsId", kae3, "anamdKaePoso", 20.0);
                id = Screens.Save(form);
            }

            // Passing the saved id to the constructor opens the stored entry instead of a blank
            // one.
            using (FormDetailsAnamorfosi form = new FormDetailsAnamorfosi(id))
            {
                form.Show();
                Assert.Equal("Αναμόρφωση Μαρτίου", Screens.Get<TextBox>(form, "txtPerigrafi").Text);
                Assert.Equal("45/2026", Screens.Get<TextBox>(form, "txtApofasiDS").Text);
                DataTable lines = (DataTable)Screens.Get<DataGridView>(form, "grid").DataSource;
                Assert.Equal(2, lines.Rows.Count);
                // Lines are looked up by target KAE because the order in which the load returns
                // them is not asserted.
                Assert.Equal(150.5, lines.Select("anamdKaeProsId=" + kae2)[0]["anamdKaePoso"]);
                Assert.Equal(20.0, lines.Select("anamdKaeProsId=" + kae3)[0]["anamdKaePoso"]);

                // Deleting from the open form must remove both the master row and its lines, as
                // the two checks after disposal confirm.
                Assert.True((bool)Screens.Call(form, "DoDeleteEntry"));
            }
            Assert.Null(DAL.GetAnamMastByID(id));
            Assert.Empty(DAL.GetAnamDetByMastId(id).Rows);
        }

        [Fact]
        public void JournalEntryWithDebitAndCreditIsSavedAndReadBack()
        {
            // One debit and one credit account; the two lines carry the same 80.25 on opposite
            // sides, so debits equal credits.
            int debit = NewAccount("38.00.00"), credit = NewAccount("50.00.00");
            // This document type row feeds cbxEidosParast, whose SelectedValue is the row's id.
            DAL.DBLogmTypeRow type = new DAL.DBLogmTypeRow { Id = DAL.GetNextID("logmtype", "logmtId"), ParastKodikos = "ΤΔΑ", ParastPerigrafi = "Τιμολόγιο" };
            DAL.SaveData(type);
            int id;
            using (FormDetailsLogMove form = new FormDetailsLogMove())
            {
                form.Show();
                Screens.Get<DateTimePicker>(form, "dtpHmerKataxorisis").Value = new DateTime(2026, 3, 25);
                Screens.Get<ComboBox>(form, "cbxEidosParast").SelectedValue = type.Id;
                Screens.Get<TextBox>(form, "txtAitiologia").Text = "Αγορά χαρτιού";
                Screens.Get<TextBox>(form, "txtSyntomiAitiologia").Text = "Χαρτί";
                DataTable lines = (DataTable)Screens.Get<DataGridView>(form, "grid").DataSource;
                Screens.AddLine(lines, "logmdId", "logmovedet", "logmdLogaId", debit, "logmdPosoXreosi", 80.25, "logmdPosoPistosi", 0.0, "logmdAitiologia", "Χρέωση");
                Screens.AddLine(lines, "logmdId", "logmovedet", "logmdLogaId", credit, "logmdPosoXreosi", 0.0, "logmdPosoPistosi", 80.25, "logmdAitiologia", "Πίστωση");
                id = Screens.Save(form);
            }

            using (FormDetailsLogMove form = new FormDetailsLogMove(id))
            {
                form.Show();
                // Only the date part is compared, so any time part the load puts on the picker
                // doesn't matter.
                Assert.Equal(new DateTime(2026, 3, 25), Screens.Get<DateTimePicker>(form, "dtpHmerKataxorisis").Value.Date);
                Assert.Equal(type.Id, Screens.Get<ComboBox>(form, "cbxEidosParast").SelectedValue);
                Assert.Equal("Αγορά χαρτιού", Screens.Get<TextBox>(form, "txtAitiologia").Text);
                Assert.Equal("Χαρτί", Screens.Get<TextBox>(form, "txtSyntomiAitiologia").Text);
                DataTable lines = (DataTable)Screens.Get<DataGridView>(form, "grid").DataSource;
                Assert.Equal(2, lines.Rows.Count);
                // Amounts are read by account id, which separates the debit line from the credit
                // line whatever their order.
                Assert.Equal(80.25, lines.Select("logmdLogaId=" + debit)[0]["logmdPosoXreosi"]);
                Assert.Equal(80.25, lines.Select("logmdLogaId=" + credit)[0]["logmdPosoPistosi"]);
            }
        }
    }
}
