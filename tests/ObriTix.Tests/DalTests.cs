/*
 * Exercises the data layer and the utility helpers against the signed-in test database. Each test
 * builds rows through the row classes or raw SQL and writes them with SaveData or ExecuteSQL. It
 * then reads them back with FetchData or a typed getter and compares them field by field. The
 * constructor runs before every test, but Database.SignIn returns at once when already logged in,
 * so the connection and DAL.Transaction are shared by all tests. Rows are left in place, and each
 * assertion filters on a fresh id from GetNextID.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Xunit;

namespace ObriTix.Tests
{
    public class DalTests
    {
        public DalTests()
        {
            Database.SignIn();
        }

        [Fact]
        public void SaveDataInsertsThenUpdatesAndFetchDataReadsBack()
        {
            DAL.DBBKatMastRow row = new DAL.DBBKatMastRow();
            // The id is taken before the first SaveData, which therefore inserts; the second
            // SaveData on the read-back object with the same id must update, and Assert.Single
            // checks that no second row appeared.
            row.Id = DAL.GetNextID("bkatmast", "bkatmId");
            row.HmerSyntaxis = new DateTime(2026, 3, 25);
            // DBNull.Value on a date field must survive both the insert and the later update
            // rather than come back as a default date.
            row.HmerPlir = DBNull.Value;
            // The apostrophe and Greek letters check that text is stored and returned unchanged.
            row.Perigrafi = "Τέλη O'Neil";
            DAL.SaveData(row);

            // FetchData takes a where-clause fragment and returns a typed list; the fresh id makes
            // its first element the saved row.
            DAL.DBBKatMastRow read = DAL.FetchData<DAL.DBBKatMastRow>("bkatmId=" + row.Id)[0];
            Assert.Equal(new DateTime(2026, 3, 25), read.HmerSyntaxis);
            Assert.Equal(DBNull.Value, read.HmerPlir);
            Assert.Equal("Τέλη O'Neil", read.Perigrafi);

            read.Perigrafi = "Ύδρευση";
            read.IsTameiakos = '1';
            DAL.SaveData(read);
            List<DAL.DBBKatMastRow> again = DAL.FetchData<DAL.DBBKatMastRow>("bkatmId=" + row.Id);
            Assert.Single(again);
            Assert.Equal("Ύδρευση", again[0].Perigrafi);
            Assert.Equal('1', again[0].IsTameiakos);
            Assert.Equal(DBNull.Value, again[0].HmerPlir);
        }

        [Fact]
        public void RolledBackTransactionLeavesNothing()
        {
            int id = DAL.GetNextID("genvar", "genvId");
            // While DAL.Transaction is set, the insert is visible to FetchData, and after Rollback
            // it is gone, so both calls run inside the transaction.
            DAL.Transaction = DAL.Connection.BeginTransaction();
            DAL.ExecuteSQL(string.Format("insert into genvar (genvId, genvCategory, genvTitle, genvValue) values ({0}, 'KAT_TEST', 'x', '1')", id));
            // A failing statement throws OracleException but does not end the transaction: the
            // earlier insert is still found on the next line.
            Assert.Throws<Oracle.DataAccess.Client.OracleException>(() => DAL.ExecuteSQL("insert into nosuchtable values (1)"));
            Assert.Single(DAL.FetchData<DAL.DBGenVarRow>("genvId=" + id));
            DAL.Transaction.Rollback();
            // Cleared so later tests don't send commands through a rolled-back transaction.
            DAL.Transaction = null;
            Assert.Empty(DAL.FetchData<DAL.DBGenVarRow>("genvId=" + id));
        }

        [Fact]
        public void OlografosAndCheckAfm()
        {
            // Runs of spaces are collapsed before comparing, because Olografos output can hold
            // double spaces (the invoice screen test expects them); amounts are written with a
            // comma as the decimal separator.
            Func<string, string> words = amount => string.Join(" ", Utilities.Olografos(amount).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
            Assert.Equal("ΕΚΑΤΟΝ ΕΙΚΟΣΙ ΤΡΙΑ ΕΥΡΩ ΚΑΙ ΠΕΝΗΝΤΑ ΛΕΠΤΑ", words("123,50"));
            Assert.Equal("ΕΝΤΕΚΑ ΕΚΑΤΟΜΜΥΡΙΑ ΔΥΟ ΕΥΡΩ ΚΑΙ ΜΗΔΕΝ ΛΕΠΤΑ", words("11000002"));
            Assert.Equal("ΕΙΚΟΣΙ ΜΙΑ ΧΙΛΙΑΔΕΣ ΕΥΡΩ ΚΑΙ ΜΗΔΕΝ ΛΕΠΤΑ", words("21000"));
            Assert.Equal("ΧΙΛΙΑ ΕΥΡΩ ΚΑΙ ΜΗΔΕΝ ΛΕΠΤΑ", words("1000"));
            // Text that is not a number gives an empty string rather than an exception.
            Assert.Equal("", Utilities.Olografos("abc"));
            Assert.True(Utilities.CheckAFM("090000045"));
            // Changing only the last digit of the accepted number makes CheckAFM fail; a
            // five-character value and a leading sign are refused too.
            Assert.False(Utilities.CheckAFM("090000046"));
            Assert.False(Utilities.CheckAFM("12345"));
            Assert.False(Utilities.CheckAFM("+90000045"));
        }

        [Fact]
        public void TableRowWithANullTextColumnIsRead()
        {
            DAL.DBSynalMastRow s = new DAL.DBSynalMastRow { Id = DAL.GetNextID("synalmast", "synalmId"), Epitheto = "Οικονόμου" };
            DAL.SaveData(s);
            // Raw SQL puts a real database null into the column, which GetSynalById must read back
            // as an empty string.
            DAL.ExecuteSQL("update synalmast set synalmOdos = null where synalmId = " + s.Id);
            DAL.DBSynalMastRow read = DAL.GetSynalById(s.Id);
            Assert.Equal("Οικονόμου", read.Epitheto);
            Assert.Equal("", read.Odos);
        }

        [Fact]
        public void SettingsFileThatFailsToLoadCanBeSavedOver()
        {
            Utilities.SettingsManager settings = Utilities.SettingsManager.Instance;
            // The settings singleton is also used by Database.SignIn, so its file name is restored
            // in finally to keep other tests off the temporary file.
            string kept = settings.Filename;
            settings.Filename = Path.Combine(Path.GetTempPath(), "ObriTix-broken-settings.dat");
            try
            {
                // A truncated XML document makes Load return false; Save must still overwrite it
                // and return true.
                File.WriteAllText(settings.Filename, "<SettingsData><DBServer>");
                Assert.False(settings.Load());
                Assert.True(settings.Save());
            }
            finally
            {
                settings.Filename = kept;
            }
        }

        [Fact]
        public void LexerSumsNoLinesAsZero()
        {
            DataTable lines = new DataTable();
            // The line table has the summed column but no rows, so @SUM yields zero, formatted
            // with two decimals and a comma.
            lines.Columns.Add("eaddPosoDap", typeof(double));
            Hashtable lns = new Hashtable();
            lns.Add("eaddet", lines);
            Assert.Equal("<p>0,00</p>", new Utilities.Lexer(new Hashtable(), lns).ParseTextNew("<p>@SUM[eaddet,eaddPosoDap]</p>"));
        }
    }
}
