using System;
using System.Collections.Generic;
using System.Data;
using Oracle.DataAccess.Client;
using System.Windows.Forms;
using System.Reflection;
using System.Collections;
using System.Diagnostics;

namespace ObriTix
{
    /// <summary>
    /// This is the DataAccessLayer class. Includes:
    /// The base DBRow that provides basic functionality for all other row types
    /// All static routines that provide interconnection with the database
    /// </summary>
    [DebuggerStepThrough()]
    public class DAL
    {
        /// <summary>
        /// Provides information about existing kae. Occasionally there can be the need to do things with only esoda or eksoda account
        /// </summary>
        public enum KAEType
        {
            /// <summary>
            /// Maps to kaemFlag in GetKAEList: Esoda filters on '0', Eksoda on '1', and All adds no
            /// filter.
            /// </summary>
            All = 0,
            Esoda = 1,
            Eksoda = 2
        }
      
        /// <summary>
        /// The Oracle ODP.NET connection object. Created once for the whole runtime of the program.
        /// The program knows whether it is connected by monitoring the status of this variable
        /// </summary>
        public static OracleConnection Connection;
        
        /// <summary>
        /// Shared by SaveKAEList, SaveSynalasomeno and SaveUser. Each sets it, commits or rolls
        /// back, and sets it back to null, so only one such save can run at a time. No command is
        /// given this object; statements run on Connection while it is open.
        /// </summary>
        public static OracleTransaction Transaction;
       
        /// <summary>
        /// Indicates that there is a logged-in user
        /// </summary>
        public static bool IsLoggedIn
        {
            get
            {
                // Login stores User.Id, and any id above 0 counts as logged in.
                return Convert.ToInt32(Utilities.GEN["User.Id"]) > 0;
            }
        }
        
        /// <summary>
        /// Indicates that the logged-in user is administrator
        /// </summary>
        public static bool IsAdmin
        {
            get
            {
              // Login stores a bool here, true when the user's IsAdmin char is '1'.
              return Convert.ToBoolean(Utilities.GEN["User.IsAdmin"]);
            }
        }

        public enum XepStatus
        {
            /// <summary>
            /// Paid means at least one payxep row references the XEP, UnPaid means none; see
            /// GetXepMastList.
            /// </summary>
            All = 0,
            Paid = 1,
            UnPaid = 2
        }

        #region The login routine
        /// <summary>
        /// Attempts to do login and returns its status through the method's name and the ref parameter
        /// </summary>
        /// <param name="aName">The login name</param>
        /// <param name="aPwd">Unencrypted password</param>
        /// <param name="aErrorMsg">The error message returned if login failed</param>
        /// <returns>True for success, false for fail</returns>
        public static bool Login(string aName, string aPwd, ref string aErrorMsg)
        {
            // The connection object is created once and kept; later calls only reopen it.
            if (Connection == null)
            {
                try
                {
                    Connection = new OracleConnection(Utilities.SettingsManager.Instance.ConnectionString);
                }
                catch (Exception ex)
                {
                    aErrorMsg = ex.Message;
                    return false;
                }
            }
            if (Connection.State != ConnectionState.Open)
            {
                try
                {
                    Connection.Open();
                }
                catch (Exception )
                {
                    // The driver's error text is replaced by a fixed message.
                    aErrorMsg="Η σύνδεση με τη βάση απέτυχε";
                    return false;
                }
            }
            bool logged = false;
            DAL.DBUserMastRow u = null;
            try
            {
                // GetUserByNamePass throws when no user matches, and the catch below turns that
                // into the wrong-credentials message.
                u = DAL.GetUserByNamePass(aName, aPwd);
                // A user whose stored password is not a hash yet is passed to SaveUser, which
                // stores it hashed.
                if (!Utilities.IsPasswordHash(u.Password))
                {
                    DAL.SaveUser(u);
                }

                Utilities.AddToGEN("User.Id", u.Id);
                Utilities.AddToGEN("User.Username", u.Username);
                Utilities.AddToGEN("User.Onoma", u.Onoma);
                Utilities.AddToGEN("User.Epitheto", u.Epitheto);
                // IsAdmin is a char, so its text is compared with "1" and GEN holds a bool.
                Utilities.AddToGEN("User.IsAdmin", (u.IsAdmin.ToString() == "1"));
                // The financial year and the current date come from the machine clock at login
                // time.
                Utilities.AddToGEN("Gen.OikonomikoEtos", DateTime.Now.Year);
                Utilities.AddToGEN("Gen.CurrHmer", DateTime.Now.ToShortDateString());
                try
                {
                    // Gen.Nomos and Gen.Solvaria are optional. Without a matching genvar row the
                    // [0] throws, the catch swallows it, and the key is left unset.
                    DAL.DBGenVarRow gvNomos = DAL.FetchData<DAL.DBGenVarRow>("genvCategory='TEXT_NOMOS'")[0];
                    Utilities.AddToGEN("Gen.Nomos", gvNomos.Title);
                }
                catch
                {
                }
                try
                {
                    DAL.DBGenVarRow gvSolvaria = DAL.FetchData<DAL.DBGenVarRow>("genvCategory='TEXT_SOLVARIA'")[0];
                    Utilities.AddToGEN("Gen.Solvaria", gvSolvaria.Title);
                }
                catch
                {
                }
                logged = true;
            }
            catch (Exception)
            {
                aErrorMsg = "Λάθος Όνομα χρήστη/ ή κωδικός";
                return false;
            }
            // u is non-null here, since a failed lookup already returned from the catch.
            logged = !(u == null);
            // Row Dispose does nothing; it only ends the local reference.
            u.Dispose();
            u = null;
            return logged;
        }
        #endregion

        #region Closes the database connection
        /// <summary>
        /// Closes the database connection
        /// </summary>
        public static void CloseDatabase()
        {
            if (Connection == null)
            {
                return;
            }
            try
            {
                Connection.Close();
                Connection.Dispose();
                // Clearing the field makes the next Login create a new connection. If Close
                // throws, the catch leaves the field as it was.
                Connection = null;
            }
            catch
            {
            }
        }
        #endregion

        #region The generic rows classes
        /// <summary>
        /// The DBRow is a base row class. All other row classes inherit from DBRow
        /// It provides basic functionality, like set the table name (used by descendants to set their table name) 
        /// and a special variable to hold the primary key (not used by all descendants)
        /// </summary>
        public class DBRow : IDisposable
        {
            /// <summary>
            /// Both names are fixed by each row class constructor. Columns are named RowPrefix +
            /// public field name, e.g. prefix "userm" with field Username gives usermUsername.
            /// </summary>
            private string mTableName="";
            private string mRowPrefix = "";
            /// <summary>
            /// Maps to RowPrefix + "Id" and is the key used by SaveData, EntryExists and
            /// DBTable.Add.
            /// </summary>
            public int Id;

            /// <summary>
            /// Names stay empty here. The generic methods create T through its own parameterless
            /// constructor, which sets the real names.
            /// </summary>
            public DBRow():this("","")
            {
            }
            public DBRow(string aTableName, string aRowPrefix)
            {
                mTableName = aTableName;
                mRowPrefix = aRowPrefix;
            }
            public string TableName
            {
                get
                {
                    return mTableName;
                }
            }
            public string RowPrefix
            {
                get
                {
                    return mRowPrefix;
                }
            }

            #region IDisposable Members

            /// <summary>
            /// Nothing is held, so Dispose releases nothing and calling it on a row has no effect.
            /// </summary>
            public void Dispose()
            {
            }
            #endregion
        }

        [DebuggerStepThrough()]
        public class DBAnamDetRow : DBRow
        {
            public int MastId;
            public int KaeApoId;
            public int KaeProsId;
            public double KaePoso;

            public DBAnamDetRow() : base("anamdet", "anamd") { }
        }

        [DebuggerStepThrough()]
        public class DBAnamMastRow : DBRow
        {
            /// <summary>
            /// Object fields carry dates and may hold null or DBNull, which SaveData writes as SQL
            /// null.
            /// </summary>
            public Object HmerAnamorfosis;
            public string Perigrafi = "";
            public string ApofasiDS = "";

            public DBAnamMastRow() : base("anammast", "anamm") { }
        }

        [DebuggerStepThrough()]
        public class DBBillsDetRow : DBRow
        {
            public int MastId;
            public int KaeId;
            public int EadId;
            public int KatigoriaId;
            public int ProelPistId;
            public int MMId;
            public int Posotita;
            public double TimiMM;
            public double Axia;
            public int FpaId;
            public double FpaPoso;
            public double TelikiAxia;
            public string Perigrafi = "";

            public DBBillsDetRow() : base("billsdet", "billsd") { }
        }

        [DebuggerStepThrough()]
        public class DBBillsMastRow : DBRow
        {
            public Object HmerEkdosis;
            public Object HmerKataxorisis;
            public int SynalId;
            public int EidosParastId;
            public int SeiraParastId;
            public int AAParast;

            public DBBillsMastRow() : base("billsmast", "billsm") { }
        }

        [DebuggerStepThrough()]
        public class DBBKatDetRow : DBRow
        {
            public int MastId;
            public int SynalId;
            public int TelosId;
            public int KaeId;
            public double Poso;
            public double TameiakoPoso;
            public string Sxolio = "";
            public char Prosfigi = '0';
            /// <summary>
            /// '0' means unpaid: GetBKatMastUnpaidBySynalId and GetBKatDetUnpaidBySynalId list only
            /// such details. SaveEispraksiGrammatiou sets '1' when updateBKat is true.
            /// </summary>
            public char Eksoflithike = '0';
            public int KatigoriaId;
            public int ProelPistId;

            public DBBKatDetRow() : base("bkatdet", "bkatd") { }
        }

        [DebuggerStepThrough()]
        public class DBBKatMastRow : DBRow
        {
            public Object HmerSyntaxis;
            public Object HmerPlir;
            public string Perigrafi = "";
            /// <summary>
            /// Rows with '1' are left out of GetBKatMastUnpaidBySynalId.
            /// </summary>
            public char IsTameiakos = '0';

            public DBBKatMastRow() : base("bkatmast", "bkatm") { }
        }

        [DebuggerStepThrough()]
        public class DBEadDetRow : DBRow
        {
            public int MastId;
            public int KaeId;
            public int KatigoriaId;
            public int ProelPistId;
            public double PosoDap;
            public string Perigrafi="";

            public DBEadDetRow() : base("eaddet", "eadd") { }
        }

        [DebuggerStepThrough()]
        public class DBEadMastRow : DBRow
        {
            public Object HmerAitimatos;
            public int StatusId;
            public Object HmerEgkrisis;
            public string Perigrafi = "";
            public string Ypiresia = "";
            public char Finalized = '0';

            public DBEadMastRow() : base("eadmast", "eadm") { }
        }

        [DebuggerStepThrough()]
        public class DBEispDetRow : DBRow
        {
            public int MastId;
            public int BKatDetailId;
            public double Poso;
            public double Prosauksisi;
            public int KaeId;
            public string Aitiologia = "";
            public int KatigoriaId;
            public int TelosId;
            public int SynalId;
            public int BKatMastId;
            public double SynolikoPoso;

            public DBEispDetRow() : base("eispdet", "eispd") { }
        }

        [DebuggerStepThrough()]
        public class DBEispMastRow : DBRow
        {
            public int BKatMastId;
            public int SynalId;
            public object HmerEispraksis;
            public int SeiraParastId;
            public int TameiasId;
            public char Ektypothike = '0';
            public string OnomaTameia = "";
            public int TroposPlirId;

            public DBEispMastRow() : base("eispmast", "eispm") { }
        }

        [DebuggerStepThrough()]
        public class DBGenVarRow : DBRow
        {
            public string Category = "";
            public string Title = "";
            public string Value = "";

            public DBGenVarRow() : base("genvar", "genv") { }
        }

        [DebuggerStepThrough()]
        public class DBKaeMastRow : DBRow
        {
            public int LogaLogiId;
            public string Name = "";
            public string Perigrafi = "";
            /// <summary>
            /// '0' marks an esoda KAE and '1' an eksoda KAE, as filtered by GetKAEList.
            /// </summary>
            public char Flag = '0';

            public DBKaeMastRow() : base("kaemast", "kaem") { }
        }

        [DebuggerStepThrough()]
        public class DBKratParmRow : DBRow
        {
            public double Pososto;
            public double Poso;
            public string Perigrafi = "";
            public string Omada = "";
            public int KaeEispId;
            public int KaeApodId;
            public char Apodosi = '0';
            public int KatigoriaId;
            public int LogaKratId;

            public DBKratParmRow() : base("kratparm", "kratp") { }
        }

        [DebuggerStepThrough()]
        public class DBLogPlanRow : DBRow
        {
            public int EidosId;
            public int TyposId;
            public int Bathmos;
            public int XPM;
            public int LogaAntiId;
            public int LogaApotId;
            public string Kodikos = "";
            public string Perigrafi = "";
            /// <summary>
            /// '1' marks the accounts GetLogPlanList returns when onlyKinisi is true. GetKaeAccount
            /// callers give '1' to per-KAE accounts and '0' to grouping accounts.
            /// </summary>
            public char Kinitai = '0';
            /// <summary>
            /// For per-KAE accounts this holds the KAE name with dashes, while Kodikos holds it
            /// with dots.
            /// </summary>
            public string Kae = "";

            public DBLogPlanRow() : base("logplan", "logp") { }
        }

        [DebuggerStepThrough()]
        public class DBLogKindRow : DBRow
        {
            public int Katigoria;
            public string Perigrafi = "";
            public string Flag1 = "";
            public string Flag2 = "";
            public string Flag3 = "";
            public string Flag4 = "";

            public DBLogKindRow() : base("logkind", "logk") { }
        }

        [DebuggerStepThrough()]
        public class DBLogMoveDetRow : DBRow
        {
            public int MastId;
            public int LogaId;
            public double PosoXreosi;
            public double PosoPistosi;
            public string Aitiologia = "";
            public string SyntomiAitiologia = "";
            public char EnimerosiFlag1 = '0';
            public char EnimerosiFlag2 = '0';

            public DBLogMoveDetRow() : base("logmovedet", "logmd") { }
        }

        [DebuggerStepThrough()]
        public class DBLogMoveMastRow : DBRow
        {
            public Object HmerKataxorisis;
            public int EidosParastId;
            public int AAParast;
            /// <summary>
            /// PinakasDLId and OnomaPinakaDL hold the id and table name of the document the article
            /// was created from.
            /// </summary>
            public int PinakasDLId;
            public int HmerologioId;
            public string Aitiologia = "";
            public string SyntomiAitiologia = "";
            public string OnomaPinakaDL = "";
            public char EnimerosiFlag1 = '0';
            public char EnimerosiFlag2 = '0';

            public DBLogMoveMastRow() : base("logmovemast", "logmm") { }
        }

        [DebuggerStepThrough()]
        public class DBLogmTypeRow : DBRow
        {
            public int Typos;
            public int HmerologioId;
            public string ParastKodikos = "";
            public string ParastPerigrafi = "";
            public char IsTameiako = '0';
            public char EnimerosiFlag1 = '0';
            public char EnimerosiFlag2 = '0';
            public char EnimerosiFlag3 = '0';

            public DBLogmTypeRow() : base("logmtype", "logmt") { }
        }

        [DebuggerStepThrough()]
        public class DBLogTypeRow : DBRow
        {
            public string Perigrafi = "";
            public string Flag1 = "";
            public string Flag2 = "";
            public string Flag3 = "";
            public string Flag4 = "";

            public DBLogTypeRow() : base("logtype", "logt") { }
        }

        [DebuggerStepThrough()]
        public class DBPayXepRow : DBRow
        {
            public Object HmerPlir;
            public int XepId;
            public int TroposPlirId;
            public double Poso;
            public double PosoKratisis;
            public string ArithEpitagis = "";
            public string Sxolia = "";

            public DBPayXepRow() : base("payxep", "payx") { }
        }

        [DebuggerStepThrough()]
        public class DBXepBillsRow : DBRow
        {
            public int MastId;
            public int ParastId;
            public double KatharoPoso;
            public double MiktoPoso;

            public DBXepBillsRow() : base("xepbills", "xepb") { }
        }

        [DebuggerStepThrough()]
        public class DBXepKaeRow : DBRow
        {
            public int MastId;
            public int KaeId;
            public int KatigoriaId;
            public int ProelPistId;
            public double SynolikoPoso;

            /// <summary>
            /// DBXepKaeRow and DBXepKratRow share the prefix "xepk", so a clause such as
            /// xepkMastId=5 fits either table. The generic type argument alone decides which table
            /// is read.
            /// </summary>
            public DBXepKaeRow() : base("xepkae", "xepk") { }
        }

        [DebuggerStepThrough()]
        public class DBXepKratRow : DBRow
        {
            public int MastId;
            public int KratisiId;
            public double Pososto;
            public double Poso;
            public double KatharoPoso;

            /// <summary>
            /// Same prefix as DBXepKaeRow; see the note there.
            /// </summary>
            public DBXepKratRow() : base("xepkrat", "xepk") { }
        }

        [DebuggerStepThrough()]
        public class DBXepMastRow : DBRow
        {
            public Object HmerEkdosis;
            public int SynalId;
            public Object HmerApostolisES;
            public int StatusId;
            public string Aitiologia = "";
            public char ESFlag = '0';
            public string Dikaiologitika = "";

            public DBXepMastRow()
                : base("xepmast", "xepm")
            {
            }
        }

        [DebuggerStepThrough()]
        public class DBProMastRow : DBRow
        {
            public int KaeId;
            public Object HmerSyntaxis;
            public double ArxikoPoso;
            public double EgkrisiPoso;
            public char Sxedio = '0';
            public char Kinisi = '0';

            public DBProMastRow()
                : base("promast", "prom")
            {
            }
        }

        [DebuggerStepThrough()]
        public class DBSqlMastRow : DBRow
        {
            public string Title = "";
            public string Value = "";

            public DBSqlMastRow()
                : base("sqlmast", "sqlm")
            {
            }
        }

        [DebuggerStepThrough()]
        public class DBSynalMastRow : DBRow
        {
            public int EpaggelmaId;
            public string Onoma = "";
            public string Epitheto = "";
            public string Patronymo="";
            public string Odos="";
            public string Poli = "";
            public string TK = "";
            public string Afm = "";
            public string Doy = "";
            public string Ekprosopos = "";
            public string Adt = "";
            public int LogaPelatiId;
            public int LogaPromId;
            public int LogaYpologId;
            public int LogaDiaxeirId;
            public int LogaEisprakId;
            public int LogaTameiaId;
            public string Til = "";

            public DBSynalMastRow()
                : base("synalmast", "synalm")
            {
            }
        }

        [DebuggerStepThrough()]
        public class DBUserMastRow : DBRow
        {
            public string Onoma = "";
            public string Epitheto="";
            public string Username="";
            public string Password="";
            /// <summary>
            /// Login reads '1' as administrator.
            /// </summary>
            public char IsAdmin = '0';

            public DBUserMastRow() : base("usermast", "userm") { }
        }
        #endregion

        #region The generic table classes with their row collection
        #region Base table
        /// <summary>
        /// The DBTable is the base class for all the specialized table classes.
        /// A specialized table class must have a corresponding row class (which represents a single
        /// row inside that table). It is through the rows that the data given or taken from the actual table.
        /// </summary>
        [DebuggerStepThrough()]
        public abstract class DBTable<T> : IDisposable where T : DBRow
        {
            //the internal datatable and adapter
            private DataTable dt;
            private OracleDataAdapter da;
            private OracleCommandBuilder cb;
            protected string mTableName = "";
            protected string mRowPrefix = "";

            protected DBTable(string aTableName, string aRowPrefix)
            {
                mTableName = aTableName;
                mRowPrefix = aRowPrefix;
                // Loading prefix + "Id=0" gives the DataTable the table's columns without reading
                // every row. Ids from GetNextID start at 1, so this normally yields no rows.
                this.Load(string.Format("{0}Id=0", mRowPrefix));
            }

            #region Properties (public accessors)

            /// <summary>
            /// The name of the underlying database table
            /// </summary>
            public string TableName
            {
                get
                {
                    return mTableName;
                }
            }

            /// <summary>
            /// Every table has a unique prefix for its rows, e.g. the table usermast has a prefix "userm"
            /// </summary>
            public string RowPrefix
            {
                get
                {
                    return mRowPrefix;
                }
            }

            /// <summary>
            /// Returns an item with type derived from DBRow at the position specified by the index
            /// </summary>
            public T this[int aRow]
            {
                get
                {
                    try
                    {
                        // An index past the last row throws. GetBKatMastByID, GetEispMastById,
                        // GetSynalById and GetUserById catch that to return null for an unknown
                        // id.
                        DataRow dr = dt.Rows[aRow];
                        // Only int, char and string are converted here. Other field types take the
                        // column value as stored, so that value must be assignable to the field. A
                        // DBNull in an int or char column throws, whereas MapDataRowToItem
                        // substitutes defaults.
                        T item = Activator.CreateInstance<T>();
                        FieldInfo[] fieldArray = null;
                        fieldArray = item.GetType().GetFields();
                        for (int i = 0; i < fieldArray.Length; i++)
                        {
                            try
                            {
                                if (fieldArray[i].FieldType == typeof(int))
                                {
                                    fieldArray[i].SetValue(item, Convert.ToInt32(dr[mRowPrefix + fieldArray[i].Name]));
                                }
                                else if (fieldArray[i].FieldType == typeof(char))
                                {
                                    fieldArray[i].SetValue(item, Convert.ToChar(dr[mRowPrefix + fieldArray[i].Name]));
                                }
                                else if (fieldArray[i].FieldType == typeof(string))
                                {
                                    fieldArray[i].SetValue(item, dr[mRowPrefix + fieldArray[i].Name].ToString());
                                }
                                else
                                {
                                    fieldArray[i].SetValue(item, dr[mRowPrefix + fieldArray[i].Name]);

                                }
                            }
                            catch(Exception ex)
                            {
                                throw ex;
                            }
                        }
                        return item;
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                }
            }

            /// <summary>
            /// Accesses an item by its row index and column index
            /// </summary>
            public Object this[int aRow, int aCol]
            {
                get
                {
                    return dt.Rows[aRow][aCol];
                }
                set
                {
                    dt.Rows[aRow][aCol] = value;
                }
            }

            /// <summary>
            /// Accesses an item by its row index and column name
            /// </summary>
            public Object this[int aRow, string aCol]
            {
                get
                {
                    return dt.Rows[aRow][aCol];
                }
                set
                {
                    dt.Rows[aRow][aCol] = value;
                }
            }

            /// <summary>
            /// The number of rows contained in the picked table
            /// </summary>
            public int RowCount
            {
                get
                {
                    return dt.Rows.Count;
                }
            }

            /// <summary>
            /// Returns the DataTable object
            /// </summary>
            public DataTable Table
            {
                get
                {
                    return dt;
                }
            }

            #endregion

            /// <summary>
            /// Resets all local fields (data adapter, command builder, datatable).
            /// Used internally and before a new load occurs
            /// </summary>
            private void ResetMembers()
            {
                try
                {
                    // On the first Load the members are still null. The NullReferenceException
                    // from Dispose is swallowed and the finally still clears the field.
                    da.Dispose();
                }
                catch
                {
                }
                finally
                {
                    da = null;
                }
                try
                {
                    cb.Dispose();
                }
                catch
                {
                }
                finally
                {
                    cb = null;
                }
                try
                {
                    dt.Dispose();
                }
                catch
                {
                }
                finally
                {
                    dt = null;
                }
            }

            /// <summary>
            /// Loads the table with no parameters. 
            /// Typically loads all the table from the database.
            /// </summary>
            /// <returns>The total number of rows in the dataset</returns>
            public int Load()
            {
                return Load("");
            }

            /// <summary>
            /// Loads the table by using the given where clause.
            /// Typically loads the table with the rows that satisfy the where clause.
            /// The order by clause defaults to row prefix + Id.
            /// </summary>
            /// <param name="whereClause">A valid where clause</param>
            /// <returns>The total number of rows in the dataset</returns>
            public int Load(string whereClause)
            {
                return Load(whereClause, mRowPrefix + "Id");
            }

            /// <summary>
            /// Loads the table by using the given where clause.
            /// Typically loads the table with the rows that satisfy the where clause.
            /// </summary>
            /// <param name="whereClause">A valid where clause</param>
            /// <param name="orderByClause">A valid order by clause</param>
            /// <returns>The total number of rows in the dataset</returns>
            public int Load(string whereClause, string orderByClause)
            {
                // Every Load discards the previous DataTable, adapter and builder, so rows added
                // with Add and not yet saved are lost.
                ResetMembers();
                string strSQL = "";
                string sWhere = "";
                string sOrder = "";
                if (whereClause.Trim().Length > 0)
                {
                    // whereClause and orderByClause go into the SQL text unchanged. Quotes inside
                    // values must already be doubled, as EscapeSql does.
                    sWhere = string.Format(" where {0}", whereClause);
                }
                if (orderByClause.Trim().Length > 0)
                {
                    sOrder = string.Format(" order by {0}", orderByClause);
                }
                strSQL = string.Format("select * from {0}{1}{2}", mTableName, sWhere, sOrder);
                da = new OracleDataAdapter(strSQL, DAL.Connection);
                dt = new DataTable();
                // OracleCommandBuilder derives the insert, update and delete used by Save from
                // this single-table select, which needs the table's primary key in its result.
                cb = new OracleCommandBuilder(da);
                da.Fill(dt);
                int rows = 0;
                try
                {
                    rows = dt.Rows.Count;
                }
                catch
                {
                }
                return rows;
            }

            /// <summary>
            /// Loads the table by the id of the first row
            /// </summary>
            /// <param name="aId">The id of the first row</param>
            /// <returns>The number of rows in the dataset</returns>
            public int LoadById(int aId)
            {
                // Orders by prefix + Id, so with several matches this[0] is the lowest id.
                return Load(string.Format(mRowPrefix + "Id={0}", aId), mRowPrefix + "Id");
            }

            /// <summary>
            /// Adds a row to the table and throws an exception if an error occurs
            /// </summary>
            /// <param name="item">The row to add or update</param>
            public void Add(T item)
            {
                DataRow dr = null;
                bool isNewRow = true;
                //determine if we are adding a new row or updating an existing one
                if (dt.Rows.Count == 0 || item.Id == 0)
                {
                    isNewRow = true;
                }
                else
                {
                    // Only rows currently loaded can be matched. An Id that is not loaded becomes
                    // a new row, and Save then inserts it. SaveUser loads the whole table before
                    // Add so existing users are matched.
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        if (Convert.ToInt32(dt.Rows[i][mRowPrefix + "Id"]) == item.Id)
                        {
                            dr = dt.Rows[i];
                            isNewRow = false;
                            break;
                        }
                    }
                }
                if (dr == null)
                {
                    dr = dt.NewRow();
                }
                FieldInfo[] fieldArray = null;
                fieldArray = item.GetType().GetFields();
                for (int i = 0; i < fieldArray.Length; i++)
                {
                    try
                    {
                        // null fields are stored as DBNull. Any other value must suit the column
                        // type, or the assignment throws.
                        if (fieldArray[i].GetValue(item) == null)
                        {
                            dr[mRowPrefix + fieldArray[i].Name] = DBNull.Value;
                        }
                        else
                        {
                            dr[mRowPrefix + fieldArray[i].Name] = fieldArray[i].GetValue(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                }
                // A matched row was edited in place and is already part of the table.
                if (isNewRow)
                {
                    dt.Rows.Add(dr);
                }
            }

            /// <summary>
            /// Saves the changes to the database
            /// </summary>
            public void Save()
            {
                try
                {
                    // Update sends the pending inserts, updates and deletes, and AcceptChanges
                    // then marks rows unchanged so a second Save sends nothing. If Update throws,
                    // AcceptChanges is skipped and the rows keep their pending state.
                    da.Update(dt);
                    dt.AcceptChanges();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }

            #region IDisposable Members

            public void Dispose()
            {
                ResetMembers();
            }

            #endregion
        }
        #endregion

        #region Concrete tables
        [DebuggerStepThrough()]
        public class DBAnamMastTable : DBTable<DBAnamMastRow>
        {
            /// <summary>
            /// Oracle ignores case in unquoted names, so "AnamMast" here and "anammast" in the row
            /// class name the same table.
            /// </summary>
            public DBAnamMastTable()
                : base("AnamMast", "anamm")
            {
            }
        }

        [DebuggerStepThrough()]
        public class DBAnamDetTable : DBTable<DBAnamDetRow>
        {
            public DBAnamDetTable()
                : base("AnamDet", "anamd")
            {
            }
        }

        [DebuggerStepThrough()]
        public class DBBillsMastTable : DBTable<DBBillsMastRow>
        {
            public DBBillsMastTable()
                : base("BillsMast", "billsm")
            {
            }
        }

        [DebuggerStepThrough()]
        public class DBBillsDetTable : DBTable<DBBillsDetRow>
        {
            public DBBillsDetTable()
                : base("BillsDet", "billsd")
            {
            }
        }

        [DebuggerStepThrough()]
        public class DBBKatMastTable : DBTable<DBBKatMastRow>
        {
            public DBBKatMastTable() : base("BKatMast", "bkatm") { }
        }

        [DebuggerStepThrough()]
        public class DBBKatDetTable : DBTable<DBBKatDetRow>
        {
            public DBBKatDetTable() : base("BKatDet", "bkatd") { }
        }

        [DebuggerStepThrough()]
        public class DBEadMastTable : DBTable<DBEadMastRow>
        {
            public DBEadMastTable()
                : base("EadMast", "eadm")
            {
            }
        }

        [DebuggerStepThrough()]
        public class DBEadDetTable : DBTable<DBEadDetRow>
        {
            public DBEadDetTable()
                : base("EadDet", "eadd")
            {
            }
        }

        [DebuggerStepThrough()]
        public class DBEispMastTable : DBTable<DBEispMastRow>
        {
            public DBEispMastTable() : base("EispMast", "eispm") { }
        }

        [DebuggerStepThrough()]
        public class DBEispDetTable : DBTable<DBEispDetRow>
        {
            public DBEispDetTable() : base("EispDet", "eispd") { }
        }

        [DebuggerStepThrough()]
        public class DBGenVarTable : DBTable<DBGenVarRow>
        {
            public DBGenVarTable()
                : base("GenVar", "genv")
            {
            }
        }

        [DebuggerStepThrough()]
        public class DBKaeMastTable : DBTable<DBKaeMastRow>
        {
            public DBKaeMastTable()
                : base("KaeMast", "kaem")
            {
            }
        }

        [DebuggerStepThrough()]
        public class DBKratParmTable : DBTable<DBKratParmRow>
        {
            public DBKratParmTable()
                : base("KratParm", "kratp")
            {
            }
        }

        [DebuggerStepThrough()]
        public class DBlogplanTable : DBTable<DBLogPlanRow>
        {
            public DBlogplanTable()
                : base("logplan", "logp")
            {
            }
        }

        [DebuggerStepThrough()]
        public class DBProMastTable : DBTable<DBProMastRow>
        {
            public DBProMastTable()
                : base("ProMast", "prom")
            {
            }
        }

        [DebuggerStepThrough()]
        public class DBSqlMastTable : DBTable<DBSqlMastRow>
        {
            public DBSqlMastTable()
                : base("SqlMast", "sqlm")
            {
            }
        }

        [DebuggerStepThrough()]
        public class DBSynalMastTable : DBTable<DBSynalMastRow>
        {
            public DBSynalMastTable() : base("SynalMast", "synalm") { }
        }

        [DebuggerStepThrough()]
        public class DBUserMastTable : DBTable<DBUserMastRow>
        {
            public DBUserMastTable()
                : base("UserMast", "userm")
            {
            }
        }

        [DebuggerStepThrough()]
        public class DBXepMastTable : DBTable<DBXepMastRow>
        {
            public DBXepMastTable() : base("XepMast", "xepm") { }
        }

        [DebuggerStepThrough()]
        public class DBXepBillsTable : DBTable<DBXepBillsRow>
        {
            public DBXepBillsTable() : base("XepBills", "xepb") { }
        }

        [DebuggerStepThrough()]
        public class DBXepKaeTable : DBTable<DBXepKaeRow>
        {
            public DBXepKaeTable() : base("XepKae", "xepk") { }
        }

        [DebuggerStepThrough()]
        public class DBXepKratTable : DBTable<DBXepKratRow>
        {
            public DBXepKratTable() : base("XepKrat", "xepk") { }
        }

        [DebuggerStepThrough()]
        public class DBPayXepTable : DBTable<DBPayXepRow>
        {
            public DBPayXepTable() : base("PayXep", "payx") { }
        }
        #endregion
        #endregion

        #region Generic Data Access Layer methods
        /// <summary>
        /// Takes a DataRow object and maps it to an object of T.
        /// The mapping process takes into account that the rows of a typical DataRow object have a typical
        /// prefix that is unique for every different row type (A DBUserMastRow has a prefix "userm".
        /// It will map a row from the database table usermast anyway).
        /// </summary>
        /// <typeparam name="T">Must be of type DBRow</typeparam>
        /// <param name="dr">The DataRow to map to an object of type T</param>
        /// <returns>An object that has its Fields set to the same values as the specified DataRow contains</returns>
        public static T MapDataRowToItem<T>(DataRow dr) where T : DBRow
        {
            // A null row gives null rather than an exception.
            if (dr == null)
            {
                return null;
            }
            T item;
            try
            {
                item = Activator.CreateInstance<T>();
                FieldInfo[] fieldArray = item.GetType().GetFields();
                string rowName = "";
                foreach (FieldInfo fi in fieldArray)
                {
                    // DataRow column lookup falls back to a case-insensitive match, so "userm" +
                    // "Username" finds the column whatever case the result set uses.
                    rowName = item.RowPrefix + fi.Name;
                    if (fi.FieldType == typeof(Int64) || fi.FieldType == typeof(Int32) || fi.FieldType == typeof(Int16))
                    {
                        try
                        {
                            // A missing column or DBNull makes Convert throw, and the field is set
                            // to 0.
                            fi.SetValue(item, Convert.ToInt32(dr[rowName]));
                        }
                        catch
                        {
                            fi.SetValue(item, 0);
                        }
                        continue;
                    }
                    else if (fi.FieldType == typeof(Char))
                    {
                        try
                        {
                            // On failure the field keeps its initializer value, which is '0' in
                            // the row classes here.
                            fi.SetValue(item, Convert.ToChar(dr[rowName]));
                        }
                        catch
                        {
                        }
                        continue;
                    }
                    else if (fi.FieldType == typeof(Double) || fi.FieldType == typeof(Single) || fi.FieldType == typeof(Decimal))
                    {
                        try
                        {
                            // Single and Decimal fields are listed, but the value is always
                            // converted to double. On failure the field keeps its initializer
                            // value, 0.
                            fi.SetValue(item, Convert.ToDouble(dr[rowName]));
                        }
                        catch
                        {
                        }
                        continue;
                    }
                    try
                    {
                        // The remaining fields (string, Object) take the raw column value. A
                        // DBNull into a string field throws and is replaced by "". An Object field
                        // keeps DBNull, which SaveData writes back as null.
                        fi.SetValue(item, dr[rowName]);
                    }
                    catch
                    {
                        fi.SetValue(item, "");
                    }
                }
            }
            catch
            {
                // Only failures outside the per-field handlers reach here. The caller gets null,
                // and FetchData adds that null to its list.
                item = null;
            }
            return item;
        }

        /// <summary>
        /// Fetches all data for the specific table, with no where clause and no order by clause.
        /// </summary>
        /// <typeparam name="T">A type deriving from DBRow (e.g. DBEadMastRow)</typeparam>
        /// <returns>The resulting table</returns>
        public static List<T> FetchData<T>() where T : DBRow
        {
            return FetchData<T>("", "");
        }

        /// <summary>
        /// Fetches data for the specific table, with no order by clause.
        /// </summary>
        /// <typeparam name="T">A type deriving from DBRow (e.g. DBEadMastRow)</typeparam>
        /// <param name="whereClause">The where clause to use</param>
        /// <returns>The resulting table</returns>
        public static List<T> FetchData<T>(string whereClause) where T : DBRow
        {
            return FetchData<T>(whereClause, "");
        }

        /// <summary>
        /// Fetches data for the specific table.
        /// </summary>
        /// <typeparam name="T">A type deriving from DBRow (e.g. DBEadMastRow)</typeparam>
        /// <param name="whereClause">The where clause to use</param>
        /// <param name="orderByClause">The order by clause to use. An empty or blank string means no ordering.</param>
        /// <returns>The resulting table</returns>
        public static List<T> FetchData<T>(string whereClause, string orderByClause) where T : DBRow
        {
            List<T> objectList = new List<T>();
            DataTable dt = FetchDataTable<T>(whereClause, orderByClause);
            try
            {
                T item;
                foreach (DataRow dr in dt.Rows)
                {
                    item = MapDataRowToItem<T>(dr);
                    objectList.Add(item);
                }
                // Items hold copies of the field values, so the DataTable can be disposed right
                // after mapping.
                dt.Dispose();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                dt = null;
            }
            return objectList;
        }

        /// <summary>
        /// Fetches all data for the specific table, ordered by its Id. 
        /// DOES NOT use a proper where clause (that is, takes all data).
        /// </summary>
        /// <typeparam name="T">A type deriving from DBRow (e.g. T as of DBEadMastRow)</typeparam>
        /// <returns>The resulting DataTable.</returns>
        public static DataTable FetchDataTable<T>() where T : DBRow
        {
            // The row prefix is set by the row constructor, so a throwaway instance is created
            // only to read it.
            T tempItem = Activator.CreateInstance<T>();
            string tempOrder = tempItem.RowPrefix + "Id";
            tempItem.Dispose();
            tempItem = null;
            return FetchDataTable<T>("", tempOrder);
        }

        /// <summary>
        /// Fetches data for the specific table and using the provided where clause. 
        /// Orders the data by the Id field.
        /// </summary>
        /// <typeparam name="T">A type deriving from DBRow (e.g. T as of DBEadMastRow)</typeparam>
        /// <param name="whereClause">The where clause</param>
        /// <returns>The resulting DataTable</returns>
        public static DataTable FetchDataTable<T>(string whereClause) where T : DBRow
        {
            T tempItem = Activator.CreateInstance<T>();
            string tempOrder = tempItem.RowPrefix + "Id";
            tempItem.Dispose();
            tempItem = null;
            return FetchDataTable<T>(whereClause, tempOrder);
        }

        /// <summary>
        /// Fetches data for the specific table, using the provided parameters
        /// </summary>
        /// <typeparam name="T">A type deriving from DBRow (e.g. T as of DBEadMastRow)</typeparam>
        /// <param name="whereClause">The where clause to use</param>
        /// <param name="orderByClause">The order by clause to use</param>
        /// <returns>The resulting DataTable</returns>
        public static DataTable FetchDataTable<T>(string whereClause, string orderByClause) where T : DBRow
        {
            try
            {
                string tempWhere = "";
                string tempOrder = "";
                if (whereClause.Trim().Length > 0)
                {
                    tempWhere = string.Format(" where {0}", whereClause);
                }
                if (orderByClause.Trim().Length > 0)
                {
                    tempOrder = string.Format(" order by {0}", orderByClause);
                }
                // The table name is likewise instance data of T.
                T emptyT = Activator.CreateInstance<T>();
                string sqlQuery = string.Format("select * from {0}{1}{2}", emptyT.TableName, tempWhere, tempOrder);
                return FetchData(sqlQuery);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Executes the given select statement on the application's connection
        /// </summary>
        /// <param name="sqlQuery">The select statement</param>
        /// <returns>The resulting DataTable</returns>
        public static DataTable FetchData(string sqlQuery)
        {
            return FetchData(Connection, sqlQuery);
        }

        /// <summary>
        /// Executes the given select statement. The application's connection is always used.
        /// Throws if there is no open connection.
        /// </summary>
        /// <param name="con">An OracleConnection object</param>
        /// <param name="sqlQuery">The select statement</param>
        /// <returns>The resulting DataTable</returns>
        public static DataTable FetchData(OracleConnection con, string sqlQuery)
        {
            if (Connection == null || Connection.State != ConnectionState.Open)
            {
                throw new Exception("Δεν έγινε σύνδεση με τη βάση");
            }
            OracleCommand oc = new OracleCommand(sqlQuery, Connection);
            OracleDataAdapter oda = new OracleDataAdapter(oc);
            DataTable dt = null;
            try
            {
                dt = new DataTable();
                oda.Fill(dt);
            }
            catch (OracleException ex)
            {
                dt.Dispose();
                dt = null;
                // Only OracleException is wrapped, and only its message is kept; other exceptions
                // pass through unchanged.
                throw new Exception(ex.Message);
            }
            finally
            {
                oc.Dispose();
                oc = null;
                oda.Dispose();
                oda = null;
            }
            return dt;
        }

        #region Save overloads
        /// <summary>
        /// Saves the DBRow's contents to the database
        /// </summary>
        /// <typeparam name="T">Some class derived from DBRow (obligatory)</typeparam>
        public static bool SaveData<T>(T aItem) where T : DBRow
        {
            if (aItem == null)
            {
                return false;
            }
            FieldInfo[] fieldArray = null;
            fieldArray = aItem.GetType().GetFields();
            string sqlInsert = "";
            string cols = "";
            string values = "";
            string rowName = "";
            string sqlValue = "";
            Type tp;
            bool flgUpdate = false;
            try
            {
                // Insert or update is decided by a select on prefix + Id, so every save costs one
                // extra query. An item with Id 0 is inserted as a row with id 0 unless such a row
                // already exists.
                flgUpdate = EntryExists<T>(aItem);
                if (flgUpdate)
                {
                    // The templates keep @0 for the column list and @1 for the value list until
                    // the loop ends. In update mode only @1 is used.
                    sqlInsert = string.Format("update {0} set @1 where {1}Id={2}", aItem.TableName, aItem.RowPrefix, aItem.Id);
                }
                else
                {
                    sqlInsert = string.Format("insert into {0} (@0) values(@1)", aItem.TableName);
                }
                // Every public field becomes a column named RowPrefix + field name, including the
                // inherited Id. TableName and RowPrefix are properties and are never written. A
                // new public field on a row class therefore needs a matching column, or the
                // statement fails.
                foreach (FieldInfo fi in fieldArray)
                {
                    rowName = aItem.RowPrefix + fi.Name;
                    tp = fi.FieldType;
                    if (tp == typeof(System.String) || tp == typeof(System.Char))
                    {
                        // Strings and chars are quoted with embedded single quotes doubled, e.g.
                        // it's becomes 'it''s'.
                        sqlValue = string.Format(Utilities.NumericCultureUS, "'{0}'", fi.GetValue(aItem).ToString().Replace("'", "''"));
                    }
                    else if (tp == typeof(DateTime) || tp==typeof(Object))
                    {
                        // Object fields carry dates. null and DBNull are written as SQL null.
                        if (fi.GetValue(aItem) == null || fi.GetValue(aItem) is DBNull)
                        {
                            sqlValue = "null";
                        }
                        else
                        {
                            // The date is written with the current culture's short date pattern
                            // and without the time of day, so the database must accept that text
                            // as a date.
                            sqlValue = string.Format("'{0:d}'", fi.GetValue(aItem));
                        }
                    }
                    else if (tp == typeof(Double) || tp == typeof(Single) || tp == typeof(Decimal))
                    {
                        // Formatting with the US culture and replacing any comma always gives a
                        // decimal point, e.g. 1234.5 is written 1234.5 and never 1234,5.
                        sqlValue = string.Format(Utilities.NumericCultureUS, "{0}", fi.GetValue(aItem)).Replace(',', '.');
                    }
                    else
                    {
                        // ints and any other types are written with their default text.
                        sqlValue = string.Format("{0}", fi.GetValue(aItem));
                    }
                    if (flgUpdate)
                    {
                        values = values + string.Format("{0}={1},", rowName, sqlValue);
                    }
                    else
                    {
                        cols = cols + string.Format("{0},", rowName);
                        values = values + string.Format("{0},", sqlValue);
                    }
                }
                //remove the last comma
                try
                {
                    // In update mode cols stays empty, so Substring(0, -1) throws and the catch
                    // leaves it empty. The same catch covers a row class with no fields.
                    cols = cols.Substring(0, cols.Length - 1);
                }
                catch
                {
                }
                try
                {
                    values = values.Substring(0, values.Length - 1);
                }
                catch
                {
                }
                // @0 is replaced before @1, and string.Replace does not rescan inserted text. A
                // value that itself contains @0 or @1 is therefore written unchanged.
                sqlInsert = sqlInsert.Replace("@0", cols).Replace("@1", values);
                // Nothing in this method starts or commits a transaction. When a caller has begun
                // Transaction on Connection, the statement runs while that transaction is open.
                ExecuteSQL(sqlInsert);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return true;
        }

        /// <summary>
        /// Saves the contents of a type derived from DBRow to the database.
        /// Returns immediately if the given aList is null or its Count is zero.
        /// Stops and returns false if a data error occurs.
        /// </summary>
        /// <typeparam name="T">A type deriving from DBRow</typeparam>
        /// <param name="aList">The List of T objects to save to the database</param>
        /// <returns>A boolean value that indicates success (all rows saved properly) or 
        /// failure (an data error occured and saving process was suspended to that point)</returns>
        public static bool SaveData<T>(List<T> aList) where T : DBRow
        {
            // An empty list counts as failure. SaveArthroLogistikis turns that false into an
            // exception, so an article without lines is rejected.
            if (aList == null || aList.Count == 0)
            {
                return false;
            }
            foreach (T aItem in aList)
            {
                // SaveData returns false only for a null item; database errors throw. Items
                // already saved stay written unless the caller's transaction is rolled back.
                if (!SaveData<T>(aItem))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Saves the contents of a DataTable object's rows to a table in the database,
        /// which has an ORM type deriving from DBRow. Returns immediately if the number of rows 
        /// in the given DataTable is zero. Stops and returns false when a data error occurs.
        /// </summary>
        /// <typeparam name="T">DBRow</typeparam>
        /// <param name="dt">The DataTable object to save to the database</param>
        /// <returns>A boolean value that indicates success (all rows saved properly) or 
        /// failure (an data error occured and saving process was suspended to that point)</returns>
        public static bool SaveData<T>(System.Data.DataTable dt) where T : DBRow
        {
            // Every row present is written, not only changed ones. SaveKAEList passes
            // GetChanges(), so only modified rows arrive from there.
            if (dt == null || dt.Rows.Count == 0)
            {
                return false;
            }
            try
            {
                T item;
                foreach (DataRow dr in dt.Rows)
                {
                    // A row deleted in the grid has no current values; it is deleted by the id it was read with.
                    if (dr.RowState == DataRowState.Deleted)
                    {
                        item = Activator.CreateInstance<T>();
                        DeleteEntryById(item.TableName, item.RowPrefix + "Id", Convert.ToInt32(dr[item.RowPrefix + "Id", DataRowVersion.Original]));
                        continue;
                    }
                    // Added and modified rows both go through SaveData, which picks insert or
                    // update by Id.
                    item = MapDataRowToItem<T>(dr);
                    if (!SaveData<T>(item))
                    {
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return true;
        }
        #endregion

        /// <summary>
        /// Returns true if a certain Id exits in the respective database table (as specified by DBRow.TableName).
        /// </summary>
        /// <typeparam name="T">A type deriving from DBRow</typeparam>
        /// <param name="item">The specific object to test for its existence</param>
        /// <returns>Boolean value that indicates success or failure to find the specified item in the respective database table.</returns>
        public static bool EntryExists<T>(T item) where T : DBRow
        {
            if (item == null)
            {
                return false;
            }
            // The lookup is by prefix + Id only, so an Id of 0 matches only a row whose id is 0.
            DataTable dt = FetchDataTable<T>(string.Format("{0}Id={1}", item.RowPrefix, item.Id));
            bool flag = false;
            try
            {
                flag = dt.Rows.Count > 0;
                dt.Dispose();
            }
            catch
            {
                flag = false;
            }
            finally
            {
                dt = null;
            }
            return flag;
        }

        /// <summary>
        /// Executes a statement that returns no rows (insert, update, delete).
        /// Throws if there is no open connection.
        /// </summary>
        /// <param name="strSQL">The statement to execute</param>
        public static void ExecuteSQL(string strSQL)
        {
            if (Connection == null || Connection.State != ConnectionState.Open)
            {
                throw new Exception("Δεν έγινε σύνδεση με τη βάση");
            }
            OracleCommand oc = new OracleCommand(strSQL, Connection);
            try
            {
                oc.ExecuteNonQuery();
            }
            finally
            {
                oc.Dispose();
            }
            oc = null;
        }
        #endregion

        #region The static data access layer methods (do not include the generic methods already presented)

        /// <summary>
        /// Doubles the single quotes of a value so that it can be placed inside an SQL string literal
        /// </summary>
        /// <param name="aValue">The value to escape</param>
        /// <returns>The escaped value, or an empty string for null</returns>
        private static string EscapeSql(string aValue)
        {
            if (aValue == null)
            {
                return "";
            }
            // Example: it's becomes it''s. null gives "", so the SQL literal becomes ''.
            return aValue.Replace("'", "''");
        }

        /// <summary>
        /// Returns a number that can be used in tables that do not have an autonumber feature.
        /// </summary>
        /// <param name="table">The table from which to get the maximum</param>
        /// <param name="field">The field corresponding to the id column</param>
        /// <returns>The maximum value of the id column plus one</returns>
        public static int GetNextID(string table, string field)
        {
            return GetNextID(table, field, "");
        }

        /// <summary>
        /// Returns a number that can be used in tables that do not have an autonumber feature.
        /// </summary>
        /// <param name="table">The table from which to get the maximum</param>
        /// <param name="field">The field corresponding to the id column</param>
        /// <param name="where">A where clause that limits the scope of the search</param>
        /// <returns>The maximum value of the id column plus one</returns>
        public static int GetNextID(string table, string field, string where)
        {
            string sWhere = "";
            if (where.Trim().Length > 0)
            {
                sWhere = string.Format(" where {0}", where);
            }
            // The value is not reserved, so two callers that read it before either inserts get the
            // same number. The Save methods of this class carry arMastCount/arDetCount forward and
            // take the larger of the two.
            string sql = string.Format("select max({0}) from {1}{2}", field, table, sWhere);
            DataTable dt = FetchData(sql);
            try
            {
                // On an empty table max() is null, its text is "", and Convert.ToInt32 throws, so
                // the catch returns 1. Example: a maximum of 41 gives 42. The FetchData call sits
                // outside the try, so a missing connection throws instead.
                int aMax = Convert.ToInt32(dt.Rows[0][0].ToString());
                dt.Dispose();
                dt = null;
                return aMax + 1;
            }
            catch
            {
                return 1;
            }
        }

        
        /// <summary>
        /// Deletes a single entry from the database specified by the tableName and its corresponding Id
        /// </summary>
        /// <param name="Table">The name of the table to delete from</param>
        /// <param name="idField">The name of the field to check (e.g. usermId)</param>
        /// <param name="idValue">The value of the Id</param>
        /// <returns>True if at least one row was deleted</returns>
        public static bool DeleteEntryById(string Table, string idField, int idValue)
        {
            bool result = false;
            string sqlDel = string.Format("delete from {0} where {1}={2}", Table, idField, idValue);
            // There is no open-connection check here, unlike ExecuteSQL. The driver's own
            // exception is rethrown.
            OracleCommand oc = new OracleCommand(sqlDel, Connection);
            try
            {
                result = oc.ExecuteNonQuery() > 0;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                oc.Dispose();
                oc = null;
            }
            return result;
        }

        /// <summary>
        /// Returns true if an object has value, a condition always evaluated at run time
        /// </summary>
        /// <param name="aValue">An object which could have any Type including, strings (have to be non-empty), 
        /// numbers (have to be non-zero), dates (have to be non-null) and no other value except null is checked
        /// </param>
        /// <returns>True if it has value, false otherwise</returns>
        public static bool CheckValue(object aValue)
        {
            // Examples: 0 and 0.0m give false, "  " gives false and 5 gives true. For null, tp is
            // null and the && short-circuits before ToString is reached.
            Type tp = aValue == null ? null : aValue.GetType();
            bool bStatus = aValue != null && aValue != DBNull.Value;
            if (tp == typeof(int) || tp == typeof(long) || tp == typeof(short))
            {
                // A long outside the Int32 range makes Convert.ToInt32 throw OverflowException.
                bStatus = bStatus && Convert.ToInt32(aValue) != 0;
            }
            else if (tp == typeof(double) || tp == typeof(decimal))
            {
                bStatus = bStatus && Convert.ToDouble(aValue) != 0;
            }
            else
            {
                // Every other type, DateTime included, is judged by its trimmed text.
                bStatus = bStatus && aValue.ToString().Trim().Length != 0;
            }
            return bStatus;
        }

        /// <summary>
        /// Returns the next id for the given grid table (to be used for temporary tables stored in grids)
        /// </summary>
        /// <param name="dt">The DataTable containing the grid data</param>
        /// <param name="table">The table in the database</param>
        /// <param name="field">The primary key field of the table</param>
        /// <returns>The next available id</returns>
        public static int GetNextGridId(DataTable dt, string table, string field)
        {
            int aEid = 1;
            int aTid = 1;
            try
            {
                // Example: a database maximum of 7 gives 8 and a grid maximum of 10 gives 11, so
                // 11 is returned and unsaved grid rows keep unique ids. 0 is returned only when
                // GetNextID itself throws, e.g. with no open connection.
                aEid = DAL.GetNextID(table, field);
                try
                {
                    // On an empty grid Compute yields DBNull, the conversion throws and aTid stays
                    // 1.
                    aTid = Convert.ToInt32(dt.Compute(string.Format("max({0})+1", field), ""));
                }
                catch
                {
                }
                if (aTid > aEid)
                {
                    aEid = aTid;
                }
                return aEid;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Returns true if an field/Id pair exits in a certain database table
        /// </summary>
        /// <param name="aTable">The name of the table</param>
        /// <param name="aField">The name of the field (e.g. usermId)</param>
        /// <param name="aId">The Id of the field</param>
        public static bool EntryExists(string aTable, string aField, int aId)
        {
            string sql = string.Format("select * from {0} where {1}={2}", aTable, aField, aId);
            DataTable dt = FetchData(sql);
            bool result = false;
            try
            {
                result = dt.Rows.Count > 0;
            }
            catch
            {
                result = false;
            }
            finally
            {
                dt.Dispose();
                dt = null;
            }
            return result;
        }
        #endregion

        #region Anametafores
        /// <summary>
        /// Gets one single Anamorfosi specified by the given Id
        /// </summary>
        /// <param name="aId">The Anamorfosi's identification number</param>
        /// <returns>The corresponding anamorfosi row or null if the Id cannot be found</returns>
        public static DBAnamMastRow GetAnamMastByID(int aId)
        {
            string aWhere = string.Format("anammId={0}", aId);
            try
            {
                // An unknown id gives an empty list; [0] throws and null is returned.
                return FetchData<DBAnamMastRow>(aWhere)[0];
            }
            catch
            {
                return null;
            }   
        }

        /// <summary>
        /// Gets the detail records that represent an Anamorfosi. 
        /// This function is used to get the detail records when editing (to show them in form's Detail grid).
        /// </summary>
        /// <param name="aId">The Id of the parent Anamorfosi</param>
        /// <returns>A DataTable with the parent's child transactions</returns>
        public static DataTable GetAnamDetByMastId(int aId)
        {
            string sqlAnamd = string.Format("anamdMastId={0}", aId);

            return DAL.FetchDataTable<DBAnamDetRow>(sqlAnamd);
        }
        #endregion

        #region Bebaiotika Katalogou
        /// <summary>
        /// Gets one single Bebaiotiko and returns it as a DBBKatMastRow item from the DBTable object (strongly typed)
        /// </summary>
        /// <param name="aId">The Bebaiotiko's id</param>
        /// <returns>The Bebaiotiko or null if it cannot be found</returns>
        public static DBBKatMastRow GetBKatMastByID(int aId)
        {
            string bkatmWhere = string.Format("bkatmId={0}", aId);

            // The constructor has already loaded the empty Id=0 set, and this Load replaces it.
            DBBKatMastTable tableBKatMast = new DBBKatMastTable();
            tableBKatMast.Load(bkatmWhere);
            try
            {
                return tableBKatMast[0];
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Gets from the database the detail records for a certain Bebaiotiko. This function is used
        /// when editing the Bebaiotiko to show its respective details that are stored in the database.
        /// </summary>
        /// <param name="aId">The Bebaiotiko's unique identification number</param>
        /// <returns>A strongly typed DBTable object with the respective bebaiotitko's child transactions</returns>
        public static DBBKatDetTable GetBKatDetByID(int aId)
        {
            // The filter is on bkatdMastId, so aId is the parent Bebaiotiko's id.
            string sqlBKatd = string.Format("bkatdMastId={0}", aId);
            DBBKatDetTable tableBKatd = new DBBKatDetTable();
            tableBKatd.Load(sqlBKatd);
            return tableBKatd;
        }

        /// <summary>
        /// Gets the non-cash Bebaiotika that have unpaid details for the specified Synalasomeno
        /// </summary>
        /// <param name="aId">The Synalasomeno's id</param>
        /// <returns>A DataTable with the Bebaiotika and a title column</returns>
        public static DataTable GetBKatMastUnpaidBySynalId(int aId)
        {
            // The join gives one row per unpaid detail, and grouping on the mast columns returns
            // each Bebaiotiko once. Titlos joins id, description and date cast to text.
            string sqlSel = string.Format("select bkatmId,bkatmPerigrafi,bkatmHmerSyntaxis,concat(cast(bkatmId as varchar(10)) || ' - ', bkatmPerigrafi || ' - ' || cast(bkatmHmerSyntaxis as varchar(10))) as Titlos from bkatdet inner join bkatmast on bkatmId = bkatdMastId where bkatmIsTameiakos <> '1' and bkatdEksoflithike = '0' and bkatdSynalId = {0} group by bkatmId,bkatmPerigrafi,bkatmHmerSyntaxis", aId);
            DataTable dt = FetchData(sqlSel);
            return dt;
        }

        public static DataTable GetBKatDetUnpaidBySynalId(int ypId, int bkId)
        {
            // {0} is bkId (bkatdMastId) and {1} is ypId (bkatdSynalId). eksoflisi starts at '0' on
            // every row. prosauksisi is 4% of bkatdPoso, e.g. 250.00 gives 10.00.
            string strSQL = string.Format("select '0' as eksoflisi, bkatdPoso * 0.04 as prosauksisi, bkatdId, bkatdKaeId, bkatdPoso, bkatdKatigoriaId, bkatdTelosId, bkatdSxolio, bkatmHmerSyntaxis from bkatdet inner join bkatmast on bkatmId = bkatdMastId where bkatdMastId={0} and bkatdSynalId={1} and bkatdEksoflithike='0'", bkId, ypId);
            DataTable dt = FetchData(strSQL);
            return dt;
        }
        
        
        #endregion

        #region Bebaiotika Kalogou
        /// <summary>
        /// Saves a Bebaiotiko by saving data to all related tables,
        /// stops if a data error occurs. Optionally creates an article of the
        /// Bebaiotiko (by passing true as last parameter), in which case the other
        /// table arguments specify the initial count of arthro and grammes logistikis.
        /// On successful completion these will contain the next available id for each
        /// table so that the calling method can control the unique numbering process
        /// and use the ids wisely.
        /// </summary>
        /// <param name="bkatm">The BKatMast row</param>
        /// <param name="bkatdList">The List of BKatDets</param>
        /// <param name="dtKae">The KAE DataTable (needed to perform the KAE --> logPlan.ID translation)</param>
        /// <param name="arMastCount">If arthro need to be created then pass the next available id for LogMoveMast table, 
        /// else do not bother assigning a value to this variable</param>
        /// <param name="arDetCount">If arthro need to be created then pass the next available id for LogMoveDet table, 
        /// else do not bother assigning a value to this variable</param>
        /// <param name="createArthro">Instructs the method to create the logistic article of this Bebaiotko</param>
        /// <returns>True if successful, false if operation failed</returns>
        public static bool SaveBebaiotikoKatalogo(DBBKatMastRow bkatm, List<DBBKatDetRow> bkatdList, DataTable dtKae, ref int arMastCount, ref int arDetCount, bool createArthro)
        {
            if (bkatm == null)
            {
                return false;
            }
            if (bkatdList == null || bkatdList.Count == 0)
            {
                return false;
            }
            // The mast is saved before the details and the articles. Nothing in this method opens
            // a transaction, so a later false or exception leaves earlier rows written.
            if (!SaveData<DBBKatMastRow>(bkatm))
            {
                return false;
            }
            if (!SaveData<DBBKatDetRow>(bkatdList))
            {
                return false;
            }
            if (createArthro)
            {
                List<DBLogMoveDetRow> itemListCredit = new List<DBLogMoveDetRow>();
                List<DBLogMoveDetRow> itemListDebit = new List<DBLogMoveDetRow>();
                DBLogMoveMastRow moveMastCredit = new DBLogMoveMastRow();
                DBLogMoveMastRow moveMastDebit = new DBLogMoveMastRow();
                DBLogMoveDetRow moveDetRow;
                DataRow drKae = null;
                string strKae = "";

                // Each next id is the larger of the database maximum + 1 and the caller's counter.
                // Ids handed out by the caller but not yet saved are therefore not reused.
                int arM = DAL.GetNextID("logmovemast", "logmmId");
                int arD = DAL.GetNextID("logmovedet", "logmdId");

                if (arM < arMastCount)
                {
                    arM = arMastCount;
                }
                if (arD < arDetCount)
                {
                    arD = arDetCount;
                }

                // Two article masts are made, both pointing back to the Bebaiotiko through
                // OnomaPinakaDL and PinakasDLId: the credit mast (EidosParastId 1) and the debit
                // mast (EidosParastId 3).
                moveMastCredit.Id = arM;
                moveMastCredit.HmerKataxorisis = bkatm.HmerSyntaxis;
                moveMastCredit.EidosParastId = 1;
                moveMastCredit.Aitiologia = bkatm.Perigrafi;
                moveMastCredit.SyntomiAitiologia = moveMastCredit.Aitiologia;
                moveMastCredit.OnomaPinakaDL = bkatm.TableName;
                moveMastCredit.PinakasDLId = bkatm.Id;
                moveMastCredit.AAParast = 0;
                arM++;

                moveMastDebit.Id = arM;
                moveMastDebit.HmerKataxorisis = moveMastCredit.HmerKataxorisis;
                moveMastDebit.EidosParastId = 3;
                moveMastDebit.Aitiologia = moveMastCredit.Aitiologia;
                moveMastDebit.SyntomiAitiologia = moveMastDebit.Aitiologia;
                moveMastDebit.OnomaPinakaDL = bkatm.TableName;
                moveMastDebit.PinakasDLId = bkatm.Id;
                moveMastDebit.AAParast = 0;
                arM++;
                DBSynalMastRow synal = null;
                // Per detail there are four lines for bkatd.Poso. On the credit mast they are a
                // debit on 06.10.KAE and a credit on 06.21.KAE. On the debit mast they are a debit
                // on the Synalasomeno's LogaPelatiId and a credit on the KAE's kaemLogaLogiId.
                // Each mast therefore balances, e.g. Poso 100 gives 100 debit and 100 credit on
                // each.
                foreach (DBBKatDetRow bkatd in bkatdList)
                {
                    // The Synalasomeno is read from the database for every detail. An unknown
                    // SynalId gives null, and reading LogaPelatiId below then throws.
                    synal = DAL.GetSynalById(bkatd.SynalId);
                    // dtKae must contain every KaeId of the details. A missing one makes drKae
                    // null and the next line throws.
                    drKae = DAL.GetKaeMastByProMastId(bkatd.KaeId, dtKae);
                    // KAE names use dashes and account codes use dots: kaemName 12-34 leads to
                    // codes such as 06.10.12.34.
                    strKae = drKae["kaemName"].ToString().Replace('-', '.');

                    moveDetRow = new DBLogMoveDetRow();
                    moveDetRow.Id = arD;
                    moveDetRow.MastId = moveMastCredit.Id;
                    moveDetRow.LogaId = GetLogPlanIdByKodikos(string.Format("06.10.{0}", strKae));
                    moveDetRow.PosoXreosi = bkatd.Poso;
                    moveDetRow.PosoPistosi = 0;
                    moveDetRow.Aitiologia = bkatd.Sxolio;
                    moveDetRow.SyntomiAitiologia = moveDetRow.Aitiologia;
                    itemListCredit.Add(moveDetRow);
                    // The counter advances before the account check. The ref counters are written
                    // back only at the end, so after an exception or false the caller's counters
                    // are unchanged.
                    arD++;
                    if (moveDetRow.LogaId == 0)
                    {
                        throw new Exception(string.Format("Ο Λογ.Λογιστικής 06.10.{0} δεν βρέθηκε", strKae));
                    }
                    
                    moveDetRow = new DBLogMoveDetRow();
                    moveDetRow.Id = arD;
                    moveDetRow.MastId = moveMastCredit.Id;
                    moveDetRow.LogaId = GetLogPlanIdByKodikos(string.Format("06.21.{0}", strKae));
                    moveDetRow.PosoXreosi = 0;
                    moveDetRow.PosoPistosi = bkatd.Poso;
                    moveDetRow.Aitiologia = bkatd.Sxolio;
                    moveDetRow.SyntomiAitiologia = moveDetRow.Aitiologia;
                    itemListCredit.Add(moveDetRow);
                    arD++;
                    if (moveDetRow.LogaId == 0)
                    {
                        throw new Exception(string.Format("Ο Λογ.Λογιστικής 06.21.{0} δεν βρέθηκε", strKae));
                    }
                    
                    moveDetRow = new DBLogMoveDetRow();
                    moveDetRow.Id = arD;
                    moveDetRow.MastId = moveMastDebit.Id;
                    moveDetRow.LogaId = synal.LogaPelatiId;
                    moveDetRow.PosoXreosi = bkatd.Poso;
                    moveDetRow.PosoPistosi = 0;
                    moveDetRow.Aitiologia = bkatd.Sxolio;
                    moveDetRow.SyntomiAitiologia = moveDetRow.Aitiologia;
                    itemListDebit.Add(moveDetRow);
                    arD++;
                    if (moveDetRow.LogaId == 0)
                    {
                        throw new Exception("Ο Λογ.Λογιστικής Πελάτη-Οφειλέτη δεν βρέθηκε");
                    }

                    moveDetRow = new DBLogMoveDetRow();
                    moveDetRow.Id = arD;
                    moveDetRow.MastId = moveMastDebit.Id;
                    moveDetRow.LogaId = Convert.ToInt32(drKae["kaemLogaLogiId"]);
                    moveDetRow.PosoXreosi = 0;
                    moveDetRow.PosoPistosi = bkatd.Poso;
                    moveDetRow.Aitiologia = bkatd.Sxolio;
                    moveDetRow.SyntomiAitiologia = moveDetRow.Aitiologia;
                    itemListDebit.Add(moveDetRow);
                    arD++;
                    if (moveDetRow.LogaId == 0)
                    {
                        throw new Exception(string.Format("Ο Λογ.Λογιστικής ΚΑΕ Εσόδου για το ΚΑΕ {0} δεν βρέθηκε", strKae));
                    }
                }
                if (!SaveArthroLogistikis(moveMastCredit, itemListCredit))
                {
                    return false;
                }
                if (!SaveArthroLogistikis(moveMastDebit, itemListDebit))
                {
                    return false;
                }
                // On success the caller receives the next free ids to pass into its next save.
                arMastCount = arM;
                arDetCount = arD;
            }
            return true;
        }
        #endregion

        #region EAD
        /// <summary>
        /// Gets the detail records that represent an EAD. 
        /// This function is used to get the detail records when editing (to show them in form's Detail grid).
        /// </summary>
        /// <param name="aId">The Id of the parent EAD</param>
        /// <returns>A DataTable with the parent's child transactions</returns>
        public static DataTable GetEadDetByMastId(int aId)
        {
            // An id of 0 or a query error gives null rather than an empty table, so callers must
            // check for null.
            if (aId == 0)
            {
                return null;
            }
            try
            {
                string sqlEadd = string.Format("eaddMastId={0}", aId);
                string orderBy = "eaddId";
                return FetchDataTable<DBEadDetRow>(sqlEadd, orderBy);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Returns a DataTable with the EadMast list, without a null record.
        /// </summary>
        /// <returns>A DataTable with the eadmId and titlos columns only.</returns>
        public static DataTable GetEadMastList()
        {
            return GetEadMastList(false);
        }

        /// <summary>
        /// Returns a DataTable with the EadMast list.
        /// Allows the optional addition of a null record so that the client combo can have a null value.
        /// </summary>
        /// <param name="addNull">True if the record must be added, false otherwise.</param>
        /// <returns>A DataTable with the eadmId and titlos columns only.</returns>
        public static DataTable GetEadMastList(bool addNull)
        {
            // titlos reads "id - date - description". addNull puts the empty choice first with id
            // 0.
            string strSQL = "select eadmId, concat(eadmId || ' - ', eadmHmerAitimatos || ' - ' || eadmPerigrafi) as titlos from eadmast";
            DataTable dt = FetchData(strSQL);
            if (addNull)
            {
                try
                {
                    DataRow dr = dt.NewRow();
                    dr["eadmId"] = 0;
                    dr["titlos"] = "<δίχως τιμή>";
                    dt.Rows.InsertAt(dr, 0);
                }
                catch
                {
                }
            }
            return dt;
        }
        #endregion

        #region Logariasmoi-Kinisis Logistikis, Eidi-Typoi Parastatikon, Kinisi Logistikis (Syn.5)

        #region EISPRAKSEIS
        /// <summary>
        /// Gets one single Eisipraksi specified by the given Id
        /// </summary>
        /// <param name="aId">The Eisipraksi's identification number</param>
        /// <returns>The corresponding Eisipraksi row or null if the Id cannot be found</returns>
        public static DBEispMastRow GetEispMastById(int aId)
        {
            DBEispMastTable temp = new DBEispMastTable();
            temp.LoadById(aId);
            try
            {
                return temp[0];
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Gets the detail records (EispDet) from the database for a certain Eispraksi.
        /// </summary>
        /// <param name="aId">The Eispraksi's unique identification number</param>
        /// <returns>A standard .NET DataTable object that can be assigned to GridControl object's DataSource</returns>
        public static DataTable GetEispDetByMastId(int aId)
        {
            DataTable dt = null;
            string eispdWhere = string.Format("eispdMastId={0}", aId);
            dt = FetchDataTable<DBEispDetRow>(eispdWhere);
            return dt;
        }

        /// <summary>
        /// Checks whether a specific EispMast Id exists in the database
        /// </summary>
        /// <param name="aId">The Id of the EispMast row</param>
        /// <returns>True if exists, false otherwise</returns>
        public static bool EispMastExists(int aId)
        {
            // Same lookup as EntryExists on eispmId; the FetchData inside throws when there is no
            // open connection.
            return EntryExists("eispmast", "eispmId", aId);
        }

        /// <summary>
        /// Saves data to the database and creates the legal act of Eispraksis Grammatiou
        /// Stops and returns false if a data error occurs.
        /// On successful completion arMastCount and arDetCount will contain the next available id for LogisticMove tables
        /// so that the calling method can control the unique numbering process
        /// and use the ids wisely.
        /// </summary>
        /// <param name="eispm">The EispMast row</param>
        /// <param name="eispdList">The List of EispDets</param>
        /// <param name="dtKae">The DataTable with esoda/eksoda accounts (used to translate KAE --> logisticPlan)</param>
        /// <param name="synal">The Synalasomeno that pays</param>
        /// <param name="arMastCount">The available id for the LogMoveMast table</param>
        /// <param name="arDetCount">The available id for the LogMoveDet table</param>
        /// <param name="createArthro">Instructs the function to create the logistical move</param>
        /// <param name="updateBKat">Instructs the function to update the respective Bebaiotika</param>
        /// <returns>True if successful, false if operation failed</returns>
        public static bool SaveEispraksiGrammatiou(DBEispMastRow eispm, List<DBEispDetRow> eispdList, DataTable dtKae, DBSynalMastRow synal, ref int arMastCount, ref int arDetCount, bool createArthro, bool updateBKat)
        {
            if (eispm == null)
            {
                return false;
            }
            if (eispdList == null || eispdList.Count == 0)
            {
                return false;
            }
            // As in SaveBebaiotikoKatalogo, mast and details are written before the articles, with
            // no transaction opened here.
            if (!SaveData<DBEispMastRow>(eispm))
            {
                return false;
            }
            if (!SaveData<DBEispDetRow>(eispdList))
            {
                return false;
            }
            if (createArthro)
            {
                List<DBLogMoveDetRow> itemListCredit = new List<DBLogMoveDetRow>();
                List<DBLogMoveDetRow> itemListDebit = new List<DBLogMoveDetRow>();
                DBLogMoveMastRow moveMastCredit = new DBLogMoveMastRow();
                DBLogMoveMastRow moveMastDebit = new DBLogMoveMastRow();
                DBLogMoveDetRow moveDetRow;
                string sqlUpdate = "";
                DataRow drKae = null;
                string strKae = "";

                int arM = DAL.GetNextID("logmovemast", "logmmId");
                int arD = DAL.GetNextID("logmovedet", "logmdId");

                if (arM < arMastCount)
                {
                    arM = arMastCount;
                }
                if (arD < arDetCount)
                {
                    arD = arDetCount;
                }
                // synal must not be null whenever createArthro is true. Its names go into the
                // articles' Aitiologia.
                string synalFullName = string.Format("{0} {1} / {2}", synal.Epitheto, synal.Onoma, synal.Patronymo);

                //credit item
                moveMastCredit.Id = arM;
                moveMastCredit.HmerKataxorisis = eispm.HmerEispraksis;
                moveMastCredit.EidosParastId = 1;
                // HmerEispraksis must convert to DateTime. Only its date part appears in the text.
                moveMastCredit.Aitiologia = string.Format("Είσπραξη Γραμματίου {0}, {1}", Convert.ToDateTime(eispm.HmerEispraksis).ToShortDateString(), synalFullName);
                moveMastCredit.SyntomiAitiologia = moveMastCredit.Aitiologia;
                moveMastCredit.OnomaPinakaDL = eispm.TableName;
                moveMastCredit.PinakasDLId = eispm.Id;
                moveMastCredit.AAParast = 0;
                arM++;

                //debit item
                moveMastDebit.Id = arM;
                moveMastDebit.HmerKataxorisis = moveMastCredit.HmerKataxorisis;
                moveMastDebit.EidosParastId = 3;
                moveMastDebit.Aitiologia = moveMastCredit.Aitiologia;
                moveMastDebit.SyntomiAitiologia = moveMastDebit.Aitiologia;
                moveMastDebit.OnomaPinakaDL = eispm.TableName;
                moveMastDebit.PinakasDLId = eispm.Id;
                moveMastDebit.AAParast = 0;
                arM++;
                // Per detail, for SynolikoPoso, the credit mast debits 06.21.KAE and credits
                // 06.31.KAE. The debit mast credits LogaPelatiId and debits LogaTameiaId, so each
                // mast balances.
                foreach (DBEispDetRow eispd in eispdList)
                {
                    drKae = GetKaeMastByProMastId(eispd.KaeId, dtKae);
                    strKae = drKae["kaemName"].ToString().Replace('-', '.');

                    moveDetRow = new DBLogMoveDetRow();
                    moveDetRow.Id = arD;
                    moveDetRow.MastId = moveMastCredit.Id;
                    moveDetRow.LogaId = GetLogPlanIdByKodikos(string.Format("06.21.{0}", strKae));
                    moveDetRow.PosoXreosi = eispd.SynolikoPoso;
                    moveDetRow.PosoPistosi = 0;
                    moveDetRow.Aitiologia = eispd.Aitiologia;
                    moveDetRow.SyntomiAitiologia = moveDetRow.Aitiologia;
                    itemListCredit.Add(moveDetRow);
                    arD++;
                    if (moveDetRow.LogaId == 0)
                    {
                        throw new Exception(string.Format("Ο Λογ.Λογιστικής 06.21.{0} δεν βρέθηκε", strKae));
                    }

                    moveDetRow = new DBLogMoveDetRow();
                    moveDetRow.Id = arD;
                    moveDetRow.MastId = moveMastCredit.Id;
                    moveDetRow.LogaId = GetLogPlanIdByKodikos(string.Format("06.31.{0}", strKae));
                    moveDetRow.PosoXreosi = 0;
                    moveDetRow.PosoPistosi = eispd.SynolikoPoso;
                    moveDetRow.Aitiologia = eispd.Aitiologia;
                    moveDetRow.SyntomiAitiologia = moveDetRow.Aitiologia;
                    itemListCredit.Add(moveDetRow);
                    arD++;
                    if (moveDetRow.LogaId == 0)
                    {
                        throw new Exception(string.Format("Ο Λογ.Λογιστικής 06.31.{0} δεν βρέθηκε", strKae));
                    }

                    moveDetRow = new DBLogMoveDetRow();
                    moveDetRow.Id = arD;
                    moveDetRow.MastId = moveMastDebit.Id;
                    moveDetRow.LogaId = synal.LogaPelatiId;
                    moveDetRow.PosoXreosi = 0;
                    moveDetRow.PosoPistosi = eispd.SynolikoPoso;
                    moveDetRow.Aitiologia = eispd.Aitiologia;
                    moveDetRow.SyntomiAitiologia = moveDetRow.Aitiologia;
                    itemListDebit.Add(moveDetRow);
                    arD++;
                    if (moveDetRow.LogaId == 0)
                    {
                        throw new Exception("Ο Λογ.Λογιστικής Πελάτη-Οφειλέτη δεν βρέθηκε");
                    }

                    moveDetRow = new DBLogMoveDetRow();
                    moveDetRow.Id = arD;
                    moveDetRow.MastId = moveMastDebit.Id;
                    moveDetRow.LogaId = synal.LogaTameiaId;
                    moveDetRow.PosoXreosi = eispd.SynolikoPoso;
                    moveDetRow.PosoPistosi = 0;
                    moveDetRow.Aitiologia = eispd.Aitiologia;
                    moveDetRow.SyntomiAitiologia = moveDetRow.Aitiologia;
                    itemListDebit.Add(moveDetRow);
                    arD++;
                    if (moveDetRow.LogaId == 0)
                    {
                        throw new Exception("Ο Λογ.Λογιστικής Ταμείου δεν βρέθηκε");
                    }
                    // updateBKat is checked inside the article loop, so bkatdet rows are marked
                    // paid only when createArthro is true as well.
                    if (updateBKat)
                    {
                        //update the bebaiotikoKatalogou
                        sqlUpdate = string.Format("update bkatdet set bkatdEksoflithike='1' where bkatdId ={0}", eispd.BKatDetailId);
                        ExecuteSQL(sqlUpdate);
                    }
                }
                if (!SaveArthroLogistikis(moveMastCredit, itemListCredit))
                {
                    return false;
                }
                if (!SaveArthroLogistikis(moveMastDebit, itemListDebit))
                {
                    return false;
                }
                arMastCount = arM;
                arDetCount = arD;
            }
            return true;
        }
        #endregion

        #region KAE, KAE Eispraxeos/Apozimiosis, Kratiseis, Katigories Kratiseon

        /// <summary>
        /// Returns the title of an Kae specified by its Id
        /// </summary>
        /// <param name="aId">The Id of the KAE</param>
        /// <returns>A string that holds the title of the KAE or empty string if the Id cannot be found</returns>
        public static string GetKaeTitle(int aId)
        {
            string where = string.Format("kaemId={0}", aId);
            List<DBKaeMastRow> tempList = FetchData<DBKaeMastRow>(where);
            try
            {
                // Returns kaemName, not kaemPerigrafi.
                return tempList[0].Name;
            }
            catch
            {
                return "";
            }
        }

        public static DataTable GetKAEList()
        {
            return GetKAEList(0, false);
        }

        public static DataTable GetKAEList(int ExcludeKAEId)
        {
            return GetKAEList(ExcludeKAEId, false, KAEType.All);
        }

        public static DataTable GetKAEList(int ExcludeKAEId, bool onlyInSxedio)
        {
            return GetKAEList(ExcludeKAEId, onlyInSxedio, KAEType.All);
        }

        public static DataTable GetKAEList(int ExcludeKAEId, bool onlyInSxedio, KAEType whichKae)
        {
            return GetKAEList(ExcludeKAEId, onlyInSxedio, whichKae, false);
        }

        /// <summary>
        /// Gets the KAE list. 
        /// Can optionally take a row with a null Id (e.g. to use in combo inline editors, where the null is an associated value)
        /// </summary>
        /// <param name="ExcludeKAEId">An Id that will be excluded from the returned data (to prevent same-account entries)</param>
        /// <param name="onlyInSxedio">Just the KAE in sximatiko</param>
        /// <param name="whichKae">None, only Esoda only Eksoda</param>
        /// <param name="addNull">True to add a null record</param>
        /// <returns>a datatable with bu column names: kaemId, kaemTitlos, kaemName, kaemPerigrafi, kaemFlag, kaemLogaLogiId</returns>
        public static DataTable GetKAEList(int ExcludeKAEId, bool onlyInSxedio, KAEType whichKae, bool addNull)
        {
            return GetKAEList(ExcludeKAEId, onlyInSxedio, whichKae, "", addNull);
        }

        /// <summary>
        /// Gets the KAE list. 
        /// Can optionally take a row with a null Id (e.g. to use in combo inline editors, where the null is an associated value)
        /// </summary>
        /// <param name="ExcludeKAEId">An id that will be excluded from the returned data (to prevent same-account entries)</param>
        /// <param name="onlyInSxedio">Just the KAE in sximatiko</param>
        /// <param name="whichKae">All, only Esoda or only Eksoda</param>
        /// <param name="aKaeId">The string the starts the KAE searching (e.g. if it's "03" then KAE 03.123 and 03.0123 will both match).</param>
        /// <param name="addNull">True to add a null record</param>
        /// <returns>a datatable with the columns kaemId, kaemTitlos, kaemName, kaemPerigrafi, kaemFlag, kaemLogaLogiId</returns>
        public static DataTable GetKAEList(int ExcludeKAEId, bool onlyInSxedio, KAEType whichKae, string aKaeId, bool addNull)
        {
            string strSQL;
            string kaeWhere = "";
            string kaeIdWhere = "";
            DataRow dr;
            switch (whichKae)
            {
                case KAEType.Esoda:
                    kaeWhere = " and kaemFlag='0'";
                    break;
                case KAEType.Eksoda:
                    kaeWhere = " and kaemFlag='1'";
                    break;
            }
            if (aKaeId.Trim().Length > 0)
            {
                // aKaeId is a prefix, e.g. "03" matches every kaemName that starts with 03.
                kaeIdWhere = string.Format(" and kaemName like '{0}%'", EscapeSql(aKaeId));
            }
            if (onlyInSxedio)
            {
                // The join yields one row per promast row with promsxedio '1', so a KAE with
                // several such rows appears more than once. Ids start at 1, so ExcludeKAEId 0
                // excludes nothing.
                strSQL = string.Format("select kaemId, concat(kaemName || ' - ', kaemPerigrafi) as kaemTitlos, kaemName, kaemPerigrafi, kaemFlag, kaemLogaLogiId from kaemast inner join promast on kaemid = promkaeid where promsxedio='1' and kaemid<>{0}" + kaeWhere + kaeIdWhere + " order by kaemid", ExcludeKAEId);
            }
            else
            {
                strSQL = string.Format("select kaemId, concat(kaemName || ' - ', kaemPerigrafi) as kaemTitlos, kaemName, kaemPerigrafi, kaemFlag, kaemLogaLogiId from kaemast where kaemid<>{0}" + kaeWhere + kaeIdWhere + " order by kaemid", ExcludeKAEId);
            }
            DataTable dt = DAL.FetchData(strSQL);
            if (addNull)
            {
                try
                {
                    dr = dt.NewRow();
                    // The null row is inserted first so the combo's first entry is the empty
                    // choice. Its id 0 matches no KAE.
                    dr["kaemId"] = 0;
                    dr["kaemTitlos"] = "<δίχως τιμή>";
                    dr["kaemName"] = "<δίχως τιμή>";
                    dr["kaemPerigrafi"] = "<δίχως τιμή>";
                    dr["kaemFlag"] = '0';
                    dr["kaemLogaLogiId"] = 0;
                    dt.Rows.InsertAt(dr, 0);
                }
                catch
                {
                }
            }
            return dt;
        }

        public static double KAESummary(int eadID, string kaeID)
        {
            // Available amount = approved budget + transfers into the KAE − transfers out −
            // expenses of every EAD except eadID, so the EAD being edited does not count against
            // itself. Example: 1000 + 200 − 50 − 300 = 850. With no promast row for the KAE, no
            // row comes back and 0 is returned.
            string strSQL = string.Format("select ((select coalesce(promEgkrisiPoso,0) from promast where promKaeId='{0}') + (select coalesce(sum(anamdKaePoso),0) from anamdet where anamdKaeProsId='{0}') - (select coalesce(sum(anamdKaePoso),0) from anamdet where anamdKaeApoId='{0}') - (select coalesce(sum(eaddposodap),0) from eaddet where eaddkaeId ='{0}' and eaddmastid <> {1})) as poso from promast where promKaeId = '{0}'", EscapeSql(kaeID), eadID);
            DataTable dt = DAL.FetchData(strSQL);
            double aResult = 0;
            try
            {
                aResult = Convert.ToDouble(dt.Rows[0]["poso"]);
                dt.Dispose();
            }
            catch
            {
                aResult = 0;
            }
            finally
            {
                dt = null;
            }
            return aResult;
        }

        public static bool SaveKAEList(DataTable dtKae)
        {
            bool found = false;
            try
            {

                // dt lists the existing 02 and 06 accounts, read once before anything is written.
                // Accounts collected in this call are not added to it.
                DataTable dt = DAL.FetchDataTable<DBLogPlanRow>("logpKodikos like '02%' or logpKodikos like '06%'", "logpKodikos");
                // GetChanges returns null when the KAE grid has no changes, hence the null check
                // before saving it.
                DataTable dtK = dtKae.GetChanges();
                List<DBLogPlanRow> itemList = new List<DBLogPlanRow>();
                DBLogPlanRow nLogP;
                // nId is read once and then incremented for every new account, so the ids of one
                // call are consecutive, e.g. max 120 gives 121, 122 and so on.
                int nId = DAL.GetNextID("logplan", "logpId");

                //esoda
                if (!AccountExistsByKodikos(dt, "06"))
                {
                    //06
                    nLogP = GetKaeAccount(nId, "06", "Πιστωτικοί Λογαριασμοί Προϋπολογισμού", '0', "");
                    itemList.Add(nLogP);
                    nId++;
                }
                if (!AccountExistsByKodikos(dt, "06.00"))
                {
                    //06.00
                    nLogP = GetKaeAccount(nId, "06.00", "Προϋπολογισμός εσόδων", '0', "");
                    itemList.Add(nLogP);
                    nId++;
                }
                if (!AccountExistsByKodikos(dt, "06.10"))
                {
                    //06.10
                    nLogP = GetKaeAccount(nId, "06.10", "Εκτέλεση προϋπολογισμού εσόδων", '0', "");
                    itemList.Add(nLogP);
                    nId++;
                }
                if (!AccountExistsByKodikos(dt, "06.21"))
                {
                    //06.21
                    nLogP = GetKaeAccount(nId, "06.21", "Βεβαιωθέντα έσοδα", '0', "");
                    itemList.Add(nLogP);
                    nId++;
                }
                if (!AccountExistsByKodikos(dt, "06.31"))
                {
                    //06.31
                    nLogP = GetKaeAccount(nId, "06.31", "Απολογισμός εσόδων (Εισπραχθέντα έσοδα)", '0', "");
                    itemList.Add(nLogP);
                    nId++;
                }

                //eksoda
                if (!AccountExistsByKodikos(dt, "02"))
                {
                    //02
                    nLogP = GetKaeAccount(nId, "02", "Χρεωστικοί Λογαριασμοί Προϋπολογισμού", '0', "");
                    itemList.Add(nLogP);
                    nId++;
                }
                if (!AccountExistsByKodikos(dt, "02.00"))
                {
                    //02.00
                    nLogP = GetKaeAccount(nId, "02.00", "Προϋπολογισμός εξόδων", '0', "");
                    itemList.Add(nLogP);
                    nId++;
                }
                if (!AccountExistsByKodikos(dt, "02.10"))
                {
                    //02.10
                    nLogP = GetKaeAccount(nId, "02.10", "Εκτέλεση προϋπολογισμού εξόδων", '0', "");
                    itemList.Add(nLogP);
                    nId++;
                }
                if (!AccountExistsByKodikos(dt, "02.21"))
                {
                    //02.21
                    nLogP = GetKaeAccount(nId, "02.21", "Αναληφθείσες υποχρεώσεις", '0', "");
                    itemList.Add(nLogP);
                    nId++;
                }
                if (!AccountExistsByKodikos(dt, "02.29"))
                {
                    //02.29
                    nLogP = GetKaeAccount(nId, "02.29", "Προπληρωμές", '0', "");
                    itemList.Add(nLogP);
                    nId++;
                }
                if (!AccountExistsByKodikos(dt, "02.30"))
                {
                    //02.30
                    nLogP = GetKaeAccount(nId, "02.30", "Ενταλματοποιηθείσες δαπάνες", '0', "");
                    itemList.Add(nLogP);
                    nId++;
                }
                if (!AccountExistsByKodikos(dt, "02.31"))
                {
                    //02.31
                    nLogP = GetKaeAccount(nId, "02.31", "Πραγματοποιηθέντα έξοδα", '0', "");
                    itemList.Add(nLogP);
                    nId++;
                }
                // The KAE rows are written first, so the groups below include the KAE of this save.
                Transaction = Connection.BeginTransaction();
                if (dtK != null)
                {
                    DAL.SaveData<DBKaeMastRow>(dtK);
                }
                // Groups are the first two characters of kaemName per flag. For example, kaemName
                // 12-34 with flag '0' yields the group accounts 06.00.12, 06.10.12, 06.21.12 and
                // 06.31.12.
                DataTable temp = FetchData("select distinct substr(kaemName,1,2) as onoma, kaemFlag from kaemast group by substr(kaemName,1,2), kaemFlag order by onoma");
                foreach(DataRow dr in temp.Rows )
                {
                    if (dr["kaemFlag"].ToString()=="0")
                    {
                        if (!AccountExistsByKodikos(dt, "06.00." + dr["onoma"].ToString()))
                        {
                            nLogP = GetKaeAccount(nId, "06.00." + dr["onoma"].ToString(), "Έσοδα", '0', "");
                            itemList.Add(nLogP);
                            nId++;
                        }
                        if (!AccountExistsByKodikos(dt, "06.10." + dr["onoma"].ToString()))
                        {
                            nLogP = GetKaeAccount(nId, "06.10." + dr["onoma"].ToString(), "Έσοδα", '0', "");
                            itemList.Add(nLogP);
                            nId++;
                        }
                        if (!AccountExistsByKodikos(dt, "06.21." + dr["onoma"].ToString()))
                        {
                            nLogP = GetKaeAccount(nId, "06.21." + dr["onoma"].ToString(), "Έσοδα", '0', "");
                            itemList.Add(nLogP);
                            nId++;
                        }
                        if (!AccountExistsByKodikos(dt, "06.31." + dr["onoma"].ToString()))
                        {
                            nLogP = GetKaeAccount(nId, "06.31." + dr["onoma"].ToString(), "Έσοδα", '0', "");
                            itemList.Add(nLogP);
                            nId++;
                        }
                    }
                    else
                    {
                        if (!AccountExistsByKodikos(dt, "02.00." + dr["onoma"].ToString()))
                        {
                            nLogP = GetKaeAccount(nId, "02.00." + dr["onoma"].ToString(), "Έξοδα", '0', "");
                            itemList.Add(nLogP);
                            nId++;
                        }
                        if (!AccountExistsByKodikos(dt, "02.10." + dr["onoma"].ToString()))
                        {
                            nLogP = GetKaeAccount(nId, "02.10." + dr["onoma"].ToString(), "Έξοδα", '0', "");
                            itemList.Add(nLogP);
                            nId++;
                        }
                        if (!AccountExistsByKodikos(dt, "02.21." + dr["onoma"].ToString()))
                        {
                            nLogP = GetKaeAccount(nId, "02.21." + dr["onoma"].ToString(), "Έξοδα", '0', "");
                            itemList.Add(nLogP);
                            nId++;
                        }
                        if (!AccountExistsByKodikos(dt, "02.29." + dr["onoma"].ToString()))
                        {
                            nLogP = GetKaeAccount(nId, "02.29." + dr["onoma"].ToString(), "Έξοδα", '0', "");
                            itemList.Add(nLogP);
                            nId++;
                        }
                        if (!AccountExistsByKodikos(dt, "02.30." + dr["onoma"].ToString()))
                        {
                            nLogP = GetKaeAccount(nId, "02.30." + dr["onoma"].ToString(), "Έξοδα", '0', "");
                            itemList.Add(nLogP);
                            nId++;
                        }
                        if (!AccountExistsByKodikos(dt, "02.31." + dr["onoma"].ToString()))
                        {
                            nLogP = GetKaeAccount(nId, "02.31." + dr["onoma"].ToString(), "Έξοδα", '0', "");
                            itemList.Add(nLogP);
                            nId++;
                        }
                    }
                }
                string strKae = "";
                // Every KAE in dtKae is checked, not only changed ones, so missing per-KAE
                // accounts of older KAE are created too. These accounts get Kinitai '1' and the
                // KAE name in Kae.
                foreach (DataRow dr in dtKae.Rows)
                {
                    strKae = dr["kaemName"].ToString().Replace('-', '.');
                    if (dr["kaemFlag"].ToString()!="1")
                    {
                        if (!AccountExistsByKodikos(dt, "06.00." + strKae))
                        {
                            nLogP = GetKaeAccount(nId, "06.00." + strKae, dr["kaemPerigrafi"].ToString(), '1', dr["kaemName"].ToString());
                            itemList.Add(nLogP);
                            nId++;
                        }
                        if (!AccountExistsByKodikos(dt, "06.10." + strKae))
                        {
                            nLogP = GetKaeAccount(nId, "06.10." + strKae, dr["kaemPerigrafi"].ToString(), '1', dr["kaemName"].ToString());
                            itemList.Add(nLogP);
                            nId++;
                        }
                        if (!AccountExistsByKodikos(dt, "06.21." + strKae))
                        {
                            nLogP = GetKaeAccount(nId, "06.21." + strKae, dr["kaemPerigrafi"].ToString(), '1', dr["kaemName"].ToString());
                            itemList.Add(nLogP);
                            nId++;
                        }
                        if (!AccountExistsByKodikos(dt, "06.31." + strKae))
                        {
                            nLogP = GetKaeAccount(nId, "06.31." + strKae, dr["kaemPerigrafi"].ToString(), '1', dr["kaemName"].ToString());
                            itemList.Add(nLogP);
                            nId++;
                        }
                    }
                    else
                    {
                        if (!AccountExistsByKodikos(dt, "02.00." + strKae))
                        {
                            nLogP = GetKaeAccount(nId, "02.00." + strKae, dr["kaemPerigrafi"].ToString(), '1', dr["kaemName"].ToString());
                            itemList.Add(nLogP);
                            nId++;
                        }
                        if (!AccountExistsByKodikos(dt, "02.10." + strKae))
                        {
                            nLogP = GetKaeAccount(nId, "02.10." + strKae, dr["kaemPerigrafi"].ToString(), '1', dr["kaemName"].ToString());
                            itemList.Add(nLogP);
                            nId++;
                        }
                        if (!AccountExistsByKodikos(dt, "02.21." + strKae))
                        {
                            nLogP = GetKaeAccount(nId, "02.21." + strKae, dr["kaemPerigrafi"].ToString(), '1', dr["kaemName"].ToString());
                            itemList.Add(nLogP);
                            nId++;
                        }
                        if (!AccountExistsByKodikos(dt, "02.29." + strKae))
                        {
                            nLogP = GetKaeAccount(nId, "02.29." + strKae, dr["kaemPerigrafi"].ToString(), '1', dr["kaemName"].ToString());
                            itemList.Add(nLogP);
                            nId++;
                        }
                        if (!AccountExistsByKodikos(dt, "02.30." + strKae))
                        {
                            nLogP = GetKaeAccount(nId, "02.30." + strKae, dr["kaemPerigrafi"].ToString(), '1', dr["kaemName"].ToString());
                            itemList.Add(nLogP);
                            nId++;
                        }
                        if (!AccountExistsByKodikos(dt, "02.31." + strKae))
                        {
                            nLogP = GetKaeAccount(nId, "02.31." + strKae, dr["kaemPerigrafi"].ToString(), '1', dr["kaemName"].ToString());
                            itemList.Add(nLogP);
                            nId++;
                        }
                    }
                }
                if (itemList.Count > 0)
                {
                    // All new logplan rows are inserted here, after the KAE rows and inside the
                    // same transaction.
                    DAL.SaveData<DBLogPlanRow>(itemList);
                }
                Transaction.Commit();
                found = true;
            }
            catch (Exception ex)
            {
                // A failure before BeginTransaction leaves Transaction null with nothing written.
                // The error is shown to the user and false is returned.
                if (Transaction!=null)
                {
                    Transaction.Rollback();
                }
                found = false;
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            finally
            {
                Transaction = null;
            }
            return found;
        }

        /// <summary>
        /// A factory method for creating objects of logistic account type.
        /// </summary>
        /// <param name="aId">The id of the account (based on whether the row does already exist or not)</param>
        /// <param name="aKodikos">The accounting code</param>
        /// <param name="aPerigrafi">The description of the account</param>
        /// <param name="aKinitai">Whether the account is of the Kinissi type of Perigrafiko(iko) type</param>
        /// <param name="aKae">The KAE that an account corresponds to (only valid if it is a Kinissi account, should be empty otherwise)</param>
        /// <returns>A DBLogPlanRow object with the given set of attributes</returns>
        public static DBLogPlanRow GetKaeAccount(int aId, string aKodikos, string aPerigrafi, char aKinitai, string aKae)
        {
            DBLogPlanRow dbr = new DBLogPlanRow();
            dbr.Id = aId;
            dbr.Kodikos = aKodikos;
            dbr.Perigrafi = aPerigrafi;
            dbr.Bathmos = aKodikos.Split('.').GetLength(0);
            dbr.TyposId = 0;
            dbr.EidosId = 0;
            // 3 is the third option listed by GetLogPlanXPM.
            dbr.XPM = 3;
            dbr.LogaAntiId = 0;
            dbr.LogaApotId = 0;
            dbr.Kinitai = aKinitai;
            dbr.Kae = aKae;
            return dbr;
        }

        /// <summary>
        /// This function is used explicitly by the Praktiko Ektelesis Prokatavolis. 
        /// Dependency is not desireable but cannot be otherwise.
        /// </summary>
        /// <param name="aId">The KaeMast id</param>
        /// <returns>The KaeMast row or null if it cannot be found</returns>
        public static DBKaeMastRow GetKaeMastByProMastId(int aId)
        {
            List<DBKaeMastRow> tempList = FetchData<DBKaeMastRow>(string.Format("kaemId={0}", aId));
            try
            {
                return tempList[0];
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Overload
        /// </summary>
        /// <param name="aId">The KaeMast Id</param>
        /// <param name="adt">The KaeMast dataTable to perform search to</param>
        /// <returns>A DataRow that contains the matched object</returns>
        public static DataRow GetKaeMastByProMastId(int aId, DataTable adt)
        {
            if (adt == null || adt.Rows.Count == 0)
            {
                return null;
            }
            foreach (DataRow dr in adt.Rows)
            {
                // Matches on kaemId and returns null when no row has it.
                if (Convert.ToInt32(dr["kaemId"]) == aId)
                {
                    return dr;
                }
            }
            return null;
        }

        public static DataRow GetKratParmByXepKratId(int aId, DataTable adt)
        {
            if (adt == null || adt.Rows.Count == 0)
            {
                return null;
            }
            foreach (DataRow dr in adt.Rows)
            {
                // Matches on kratpId; null means the kratisi is missing from the list.
                if (Convert.ToInt32(dr["kratpId"]) == aId)
                {
                    return dr;
                }
            }
            return null;
        }

        public static DataTable GetKratParmList()
        {
            return GetKratParmList(false);
        }

        public static DataTable GetKratParmList(bool addNull)
        {
            // Ordered by kratpId; the null row, when asked for, is inserted before the first one.
            DataTable dt = DAL.FetchDataTable<DBKratParmRow>();
            if (addNull)
            {
                DataRow dr = dt.NewRow();
                dr["kratpId"] = 0;
                dr["kratpPerigrafi"] = "<δίχως τιμή>";
                dr["kratpPososto"] = 0;
                dr["kratpPoso"] = 0;
                dr["kratpOmada"] = "<δίχως τιμή>";
                dr["kratpKaeEispId"] = 0;
                dr["kratpKaeApodId"] = 0;
                dr["kratpApodosi"] = '0';
                dr["kratpKatigoriaId"] = 0;
                dr["kratpLogaKratId"] = 0;
                dt.Rows.InsertAt(dr, 0);
            }
            return dt;
        }
        #endregion

        #region Egrisis Proypologismou
        public static double GetPosoEgkrisisProypologismouByKAEId(int aId, int aYear)
        {
            if (aId <= 0)
            {
                return 0;
            }
            // The bounds are day/month/year text for the first and last day of aYear, so this
            // depends on the database reading that text as a date. Only the first row is used, and
            // none gives 0.
            string strSQL = string.Format("select promEgkrisiPoso from promast where promKaeId={0} and promHmerSyntaxis between '1/1/{1}' and '31/12/{1}'", aId, aYear);
            DataTable dt = DAL.FetchData(strSQL);
            double temp = 0;
            try
            {
                temp = Convert.ToDouble(dt.Rows[0][0]);
                dt.Dispose();
            }
            catch
            {
                temp = 0;
            }
            dt = null;
            return temp;
        }
        #endregion

        #region Digital & Parastatika, Synalasomenoi ODE

        #region Invoices & related routines
        public static DataTable GetParasNotInXepBySynalId(int aId)
        {
            // Excludes every bill that appears in any xepbills row, whatever the XEP's status;
            // compare GetParastatikaNotInXepBySynalId. coalesce gives 0.0 for a bill without
            // details, and miktoPoso adds the FPA amount to the value.
            string sqlQuery = string.Format("select  '0' as epilogi, synalmId, billsmId as parasId, billsmEidosParastId as parasEidosId, billsmSeiraParastId as parasSeiraId, billsmAAParast as parasAA, billsmHmerEkdosis as parasHmerEkdosis, (select coalesce(sum(billsdAxia),0.0) from billsdet where billsdMastId = billsmId) as katharoPoso, (select coalesce(sum(billsdAxia + billsdFpaPoso),0.0) from billsdet where billsdMastid = billsmid) as miktoPoso from synalmast inner join billsmast on synalmId = billsmSynalId where synalmId = {0} and billsmId not in (select xepbParastId from xepbills)", aId);
            return DAL.FetchData(sqlQuery);
        }

        public static int GetNextParastAA(int eidosId, int seiraId)
        {
            // Numbering is per combination of eidos and seira, and the first number of a new
            // combination is 1.
            return GetNextID("billsmast", "billsmAAParast", string.Format("billsmEidosParastId={0} and billsmSeiraParastId={1}", eidosId, seiraId));
        }

        /// <summary>
        /// Gets the detail records that represent an Invoice. 
        /// This function is used to get the detail records when editing (to show them in form's Detail grid).
        /// </summary>
        /// <param name="aId">The Id of the parent BillsMast</param>
        /// <returns>A DataTable with the parent's child transactions</returns>
        public static DataTable GetBillsDetByMastId(int aId)
        {
            // An id of 0 or a query error gives null rather than an empty table.
            if (aId == 0)
            {
                return null;
            }
            try
            {
                string sqlBillsd = string.Format("billsdMastId={0}", aId);
                string orderBy = "billsdId";
                return FetchDataTable<DBBillsDetRow>(sqlBillsd, orderBy);
            }
            catch
            {
                return null;
            }
        }
        #endregion

        #region LogPlan, LogKind, LogType, LogmType (Typos Parastatikoy), LogisticMove (Aid Kindisis Logistikis)
        public static DataTable GetLogPlanList()
        {
            // The defaults give no null row, no excluded id, and only accounts with Kinitai '1'.
            return GetLogPlanList(false, 0, true);
        }

        public static DataTable GetLogPlanList(bool addNull, int excludeId, bool onlyKinisi)
        {
            return GetLogPlanList(addNull, excludeId, onlyKinisi, "");
        }

        public static DataTable GetLogPlanList(bool addNull, int excludeId, bool onlyKinisi, string omada)
        {
            string cEx = "";
            if (excludeId > 0)
            {
                // An excludeId of 0 or below adds no condition.
                cEx = string.Format("logpId<>{0}", excludeId);
            }
            string cKinisi = "";
            if (onlyKinisi)
            {
                cKinisi = "logpKinitai='1'";
            }
            string cOmada = "";
            if (omada.Trim().Length > 0)
            {
                cOmada = string.Format(" logpKodikos like '{0}%'", EscapeSql(omada));
            }
            string cWhere = cEx;
            if (cKinisi.Length > 0)
            {
                if (cWhere.Length > 0)
                {
                    cWhere = string.Format("{0} and {1}", cWhere, cKinisi);
                }
                else
                {
                    cWhere = string.Format("{0}", cKinisi);
                }
            }
            if (cOmada.Length > 0)
            {
                if (cWhere.Length > 0)
                {
                    cWhere = string.Format("{0} and {1}", cWhere, cOmada);
                }
                else
                {
                    cWhere = string.Format("{0}", cOmada);
                }
            }
            if (cWhere.Length > 0)
            {
                cWhere = string.Format("where {0}", cWhere);
            }
            // The logpKodikos column of the result holds "code - description", not the bare code.
            string strSQL = string.Format("select logpId, concat(logpKodikos || ' - ', logpPerigrafi) as logpKodikos from logplan {0} order by logpKodikos, logpId", cWhere);
            DataTable dt = FetchData(strSQL);
            if (addNull)
            {
                DataRow dr = dt.NewRow();
                dr["logpId"] = 0;
                dr["logpKodikos"] = "<δίχως τιμή>";
                dt.Rows.InsertAt(dr, 0);
            }
            return dt;
        }

        public static DataTable GetLogKindList()
        {
            return GetLogKindList(false);
        }

        public static DataTable GetLogKindList(bool addNull)
        {
            DataTable dt = DAL.FetchDataTable<DBLogKindRow>();
            if (addNull)
            {
                DataRow dr = dt.NewRow();
                dr["logkId"] = 0;
                dr["logkPerigrafi"] = "<δίχως τιμή>";
                dr["logkKatigoria"] = 0;
                dr["logkFlag1"] = "";
                dr["logkFlag2"] = "";
                dr["logkFlag3"] = "";
                dr["logkFlag4"] = "";
                dt.Rows.InsertAt(dr, 0);
            }
            return dt;
        }

        public static DataTable GetLogTypeList()
        {
            return GetLogTypeList(false);
        }

        public static DataTable GetLogTypeList(bool addNull)
        {
            DataTable dt = DAL.FetchDataTable<DBLogTypeRow>();
            if (addNull)
            {
                DataRow dr = dt.NewRow();
                dr["logtId"] = 0;
                dr["logtPerigrafi"] = "<δίχως τιμή>";
                dr["logtFlag1"] = "";
                dr["logtFlag2"] = "";
                dr["logtFlag3"] = "";
                dr["logtFlag4"] = "";
                dt.Rows.InsertAt(dr, 0);
            }
            return dt;
        }

        public static DataTable GetLogBathmous(bool addNull)
        {
            DataTable dt = new DataTable();
            DataColumn dc;
            dc = new DataColumn("id", typeof(System.Int64));
            // A Unique column makes a second row with the same id throw.
            dc.Unique = true;
            dt.Columns.Add(dc);
            dc = new DataColumn("title", typeof(System.String));
            dt.Columns.Add(dc);
            DataRow dr;
            dr = dt.NewRow();
            dr["id"] = 1;
            dr["title"] = "Πρώτος";
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr["id"] = 2;
            dr["title"] = "Δεύτερος";
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr["id"] = 3;
            dr["title"] = "Τρίτος";
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr["id"] = 4;
            dr["title"] = "Τέταρτος";
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr["id"] = 5;
            dr["title"] = "Πέμπτος";
            dt.Rows.Add(dr);
            if (addNull)
            {
                dr = dt.NewRow();
                dr["id"] = 0;
                dr["title"] = "<δίχως τιμή>";
                dt.Rows.InsertAt(dr, 0);
            }
            // AcceptChanges leaves every row Unchanged, so GetChanges on this list returns null
            // until it is edited.
            dt.AcceptChanges();
            return dt;
        }

        public static DataTable GetLogPlanXPM(bool addNull)
        {
            DataTable dt = new DataTable();
            DataColumn dc;
            dc = new DataColumn("id", typeof(System.Int64));
            dt.Columns.Add(dc);
            dc = new DataColumn("title", typeof(System.String));
            dt.Columns.Add(dc);
            DataRow dr;
            dr = dt.NewRow();
            dr["id"] = 1;
            dr["title"] = "Χρεούμενος";
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr["id"] = 2;
            dr["title"] = "Πιστούμενος";
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr["id"] = 3;
            dr["title"] = "Μικτός";
            dt.Rows.Add(dr);
            if (addNull)
            {
                dr = dt.NewRow();
                dr["id"] = 0;
                dr["title"] = "<δίχως τιμή>";
                dt.Rows.InsertAt(dr, 0);
            }
            dt.AcceptChanges();
            return dt;
        }

        public static DataTable GetLogKindKatigoria(bool addNull)
        {
            DataTable dt = new DataTable();
            DataColumn dc;
            dc = new DataColumn("id", typeof(System.Int64));
            dt.Columns.Add(dc);
            dc = new DataColumn("title", typeof(System.String));
            dt.Columns.Add(dc);
            DataRow dr;
            dr = dt.NewRow();
            // Ids and titles differ: id 1 shows "0", id 2 "1" and id 3 "9".
            dr["id"] = 1;
            dr["title"] = "0";
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr["id"] = 2;
            dr["title"] = "1";
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr["id"] = 3;
            dr["title"] = "9";
            dt.Rows.Add(dr);
            if (addNull)
            {
                dr = dt.NewRow();
                dr["id"] = 0;
                dr["title"] = "<δίχως τιμή>";
                dt.Rows.InsertAt(dr, 0);
            }
            dt.AcceptChanges();
            return dt;
        }

        public static DataTable GetLogmTypeTyposList(bool addNull)
        {
            DataTable dt = new DataTable();
            DataColumn dc;
            dc = new DataColumn("id", typeof(System.Int64));
            dc.Unique = true;
            dt.Columns.Add(dc);
            dc = new DataColumn("title", typeof(System.String));
            dt.Columns.Add(dc);
            DataRow dr;
            dr = dt.NewRow();
            dr["id"] = 1;
            dr["title"] = "1-Γενική Λογιστική";
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr["id"] = 2;
            dr["title"] = "9-Αναλυτική Λογιστική";
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr["id"] = 3;
            dr["title"] = "0-Κύκλωμα Τάξεως";
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr["id"] = 4;
            dr["title"] = "2-Άλλο";
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr["id"] = 5;
            dr["title"] = "99-ΜΛ";
            dt.Rows.Add(dr);
            if (addNull)
            {
                dr = dt.NewRow();
                dr["id"] = 0;
                dr["title"] = "<δίχως τιμή>";
                dt.Rows.InsertAt(dr, 0);
            }
            dt.AcceptChanges();
            return dt;
        }

        public static DataTable GetLogmTypeList(bool addNull)
        {
            DataTable dt = DAL.FetchDataTable<DBLogmTypeRow>("", "logmtParastKodikos");
            if (addNull)
            {
                DataRow dr = dt.NewRow();
                dr["logmtId"] = 0;
                dr["logmtParastKodikos"] = "<δίχως τιμή>";
                dr["logmtParastPerigrafi"] = "<δίχως τιμή>";
                dr["logmtIsTameiako"] = '0';
                dr["logmtTypos"] = 0;
                dr["logmtEnimerosiFlag1"] = '0';
                dr["logmtEnimerosiFlag2"] = '0';
                dr["logmtEnimerosiFlag3"] = '0';
                dr["logmtHmerologioId"] = 0;
                dt.Rows.InsertAt(dr, 0);
            }
            // AcceptChanges also covers the inserted null row, so it is never reported as a change
            // to save.
            dt.AcceptChanges();
            return dt;
        }

        public static DataTable GetLogMoveDetByMastId(int aId)
        {
            DataTable dt = DAL.FetchDataTable<DBLogMoveDetRow>(string.Format("logmdMastId={0}", aId));
            return dt;
        }

        /// <summary>
        /// Checks whether an account exists 
        /// </summary>
        /// <param name="dt">The DataTable columns that contains the records of LogPlan</param>
        /// <param name="aKodikos">The accounting code</param>
        /// <returns>true or false</returns>
        public static bool AccountExistsByKodikos(DataTable dt, string aKodikos)
        {
            bool found = false;
            if (dt == null || dt.Rows.Count == 0)
            {
                return false;
            }
            // This is a DataTable.Select filter on the in-memory rows, not SQL. With an empty or
            // null table every code counts as missing.
            DataRow[] tempList = dt.Select(string.Format("logpKodikos='{0}'", aKodikos));
            found = tempList != null && tempList.GetLength(0) > 0;
            return found;
        }

        /// <summary>
        /// Gets the id of the LogPlan account by specifying its accounting code
        /// </summary>
        /// <param name="aKodikos">The accounting code</param>
        /// <returns>The account's id or 0 if account not found</returns>
        public static int GetLogPlanIdByKodikos(string aKodikos)
        {
            int aReturn = 0;
            try
            {
                // No order is given, so with duplicate codes whichever row comes back first is
                // used. 0 means missing, and every caller here throws on 0.
                List<DBLogPlanRow> tempList = FetchData<DBLogPlanRow>(string.Format("logpKodikos='{0}'", EscapeSql(aKodikos)));
                aReturn = tempList[0].Id;
            }
            catch
            {
                aReturn = 0;
            }
            return aReturn;
        }

        public static bool SaveArthroLogistikis(DBLogMoveMastRow arthro, List<DBLogMoveDetRow> grammes)
        {
            try
            {
                // The mast is saved before its lines. A false from either SaveData becomes an
                // exception, so this method returns true or throws.
                if (!DAL.SaveData<DBLogMoveMastRow>(arthro))
                {
                    throw new Exception("Δεν ήταν δυνατό να δημιουργηθεί το Άρθρο");
                }
                if (!DAL.SaveData<DBLogMoveDetRow>(grammes))
                {
                    throw new Exception("Δεν ήταν δυνατό να δημιουργηθεί το Άρθρο");
                }                    
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region SynalasomenoiODE related
        /// <summary>
        /// Deletes an SynaOde row from the database
        /// </summary>
        /// <param name="aId">The id of the row to delete</param>
        /// <returns>True if successful, false if operation failed</returns>
        public static bool DeleteSynalasomenoById(int aId)
        {
            // Returns false when no row had the id; database errors are rethrown.
            return DeleteEntryById("synalmast", "synalmId", aId);
        }

        /// <summary>
        /// Returns a SynalMast object given its id (passed as parameter)
        /// </summary>
        /// <param name="aId">The id value</param>
        /// <returns>A valid SynalMast object upon success or null if the given Id cannot be found</returns>
        public static DBSynalMastRow GetSynalById(int aId)
        {
            DBSynalMastTable temp = new DBSynalMastTable();
            temp.Load(string.Format("synalmId={0}", aId));
            try
            {
                return temp[0];
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Checks whether a Synal object with the given AFM already exists in the database.
        /// </summary>
        /// <param name="aAfm">The AFM to search</param>
        /// <returns>A boolean value that tells whether the given AFM can be found</returns>
        public static bool SynalExistsByAFM(string aAfm)
        {
            string sql = string.Format("select * from synalmast where synalmAfm='{0}'", EscapeSql(aAfm));
            DataTable dt = FetchData(sql);
            bool found = false;
            try
            {
                found = dt.Rows.Count > 0;
            }
            catch
            {
                found = false;
            }
            return found;
        }

        /// <summary>
        /// Checks whether a Synalasomeno exists in the database
        /// </summary>
        /// <param name="aId">The DBSynalMast Id as int</param>
        /// <returns>A boolean value that tells whether the given Id can be found</returns>
        public static bool SynalExistsById(int aId)
        {
            return EntryExists("synalmast", "synalmId", aId);
        }

        /// <summary>
        /// Saves a DBSynalMastRow object that represents a row from the Oracle DB 
        /// Synalmast table and specifically a Synalasomeno associated to the Solvaria management
        /// program.
        /// </summary>
        /// <param name="syn">The Synalasomeno object to save </param>
        /// <returns>If no data errors occur, returns true. If a data error occurs then rolls back and returns false.</returns>
        public static Utilities.SaveStatus SaveSynalasomeno(DBSynalMastRow syn)
        {
            if (syn == null)
            {
                return Utilities.SaveStatus.Failure;
            }
            try
            {
                Transaction = Connection.BeginTransaction();
                // A false return is not checked; only exceptions lead to the rollback below.
                DAL.SaveData<DBSynalMastRow>(syn);
                Transaction.Commit();
                Transaction.Dispose();
                Transaction = null;
                return Utilities.SaveStatus.Success;
            }
            catch
            {
                try
                {
                    Transaction.Rollback();
                    Transaction.Dispose();
                }
                catch
                {
                }
                Transaction = null;
                return Utilities.SaveStatus.Failure;
            }
        }

        /// <summary>
        /// Returns a DataTable with the synalmId and onomateponymo columns
        /// </summary>
        /// <returns>A DataTable</returns>
        public static DataTable GetSynalList()
        {
            return GetSynalList(false);
        }

        /// <summary>
        /// Returns a DataTable with the synalmId and onomateponymo columns
        /// </summary>
        /// <param name="addNull">Adds a blank row</param>
        /// <returns>A DataTable</returns>
        public static DataTable GetSynalList(bool addNull)
        {
            // Rows are ordered by the displayed text itself.
            string sql = string.Format("select synalmId,concat(synalmEpitheto || ' ', synalmOnoma || ' /' || synalmPatronymo || ' ΑΦΜ(' || synalmAfm ||')') as Onomateponymo, synalmAfm, synalmADT, synalmLogaPelatiId, synalmLogaPromId, synalmLogaYpologId, synalmLogaDiaxeirId, synalmLogaEisprakId, synalmLogaTameiaId from synalmast order by concat(synalmEpitheto || ' ', synalmOnoma || ' /' || synalmPatronymo || ' ΑΦΜ(' || synalmAfm ||')')");
            DataTable dt = FetchData(sql);
            if (addNull)
            {
                try
                {
                    DataRow dr = dt.NewRow();
                    dr["synalmId"] = 0;
                    dr["Onomateponymo"] = "<δίχως τιμή>";
                    dr["synalmAfm"] = "";
                    // DataRow lookup falls back to case-insensitive matching, so synalmAdt reaches
                    // the synalmADT column of the query.
                    dr["synalmAdt"] = "";
                    dt.Rows.InsertAt(dr, 0);
                }
                catch
                {
                }
            }
            return dt;
        }

        /// <summary>
        /// Returns the Full name of an SynalasomenosODE as a string given its Id
        /// </summary>
        /// <param name="aId">The Id whose Full name is to be returned</param>
        /// <returns>The Full name of an SynalOde by its given Id</returns>
        public static string GetSynalFullnameById(int aId)
        {
            string aReturn = "";

            List<DBSynalMastRow> temp = DAL.FetchData<DBSynalMastRow>(string.Format("synalmId={0}", aId));

            // An unknown id leaves temp empty, and temp[0] throws ArgumentOutOfRangeException.
            aReturn = string.Format("{0} {1} / {2}", temp[0].Epitheto, temp[0].Onoma, temp[0].Patronymo);
            return aReturn;
        }
        #endregion

        #region UserMast related
        /// <summary>
        /// Returns true if a certain Id exits in the User table
        /// </summary>
        /// <param name="aId">The Id to check for</param>
        /// <returns>True if exists, false otherwise</returns>
        public static bool UserExists(int aId)
        {
            DBUserMastRow temp = GetUserById(aId);
            if (temp == null)
            {
                return false;
            }
            bool result = false;
            // GetUserById returns null for an unknown id, so this check only matters for a stored
            // id of 0.
            result = temp.Id > 0;
            temp.Dispose();
            temp = null;
            return result;
        }

        /// <summary>
        /// Gets a user by its login name and password. Used internally when loggin-in.
        /// </summary>
        /// <param name="aUsername">The user login name</param>
        /// <param name="aPwd">The user password (not encrypted; checked against the stored hash)</param>
        /// <returns>The user that corresponds to the passed values; throws if none exists</returns>
        public static DBUserMastRow GetUserByNamePass(string aUsername, string aPwd)
        {
            string where = string.Format("usermUsername='{0}'", EscapeSql(aUsername));
            try
            {
                // Loads every user with that username and keeps those CheckPassword accepts. The
                // first match is returned. With no match, [0] throws, which Login reports as wrong
                // credentials.
                return FetchData<DBUserMastRow>(where).FindAll(u => Utilities.CheckPassword(aPwd, u.Password))[0];
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets a user by its Id. Returns null if no user exists.
        /// </summary>
        /// <param name="aId">The user's id</param>
        /// <returns>The user or null</returns>
        public static DBUserMastRow GetUserById(int aId)
        {
            DBUserMastTable temp = new DBUserMastTable();
            temp.Load(string.Format("usermId={0}", aId));
            try
            {
                return temp[0];
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Saves a user object to the DB, either as existing or new (auto-generated).
        /// A password other than the stored hash is saved hashed.
        /// </summary>
        /// <param name="user">The User userMast to be saved</param>
        /// <returns>True if successful, false if operation failed</returns>
        public static Utilities.SaveStatus SaveUser(DBUserMastRow user)
        {
            if (user == null)
            {
                return Utilities.SaveStatus.Failure;
            }
            DBUserMastRow stored = GetUserById(user.Id);
            // The password is hashed for a new user, when it differs from the stored value, or
            // when it is not yet a hash. An unchanged stored hash is kept as it is, so it is never
            // hashed twice.
            if (stored == null || stored.Password != user.Password || !Utilities.IsPasswordHash(user.Password))
            {
                user.Password = Utilities.HashPassword(user.Password);
            }
            DBUserMastTable table = new DBUserMastTable();
            // Add can match only loaded rows, so the whole table is loaded first. Otherwise an
            // existing user would be inserted again.
            table.Load();
            table.Add(user);
            try
            {
                Transaction = Connection.BeginTransaction();
                table.Save();
                Transaction.Commit();
                Transaction.Dispose();
                Transaction = null;
                table.Dispose();
                table = null;
                return Utilities.SaveStatus.Success;
            }
            catch
            {
                try
                {
                    // Rollback errors are swallowed. Transaction is cleared on both paths, so the
                    // next save starts from null.
                    Transaction.Rollback();
                    Transaction.Dispose();
                }
                catch
                {
                }
                Transaction = null;
                return Utilities.SaveStatus.Failure;
            }
        }

        /// <summary>
        /// Deletes a UserMast object from the database based on its primary key
        /// </summary>
        /// <param name="id">The id of the object to be deleted</param>
        /// <returns>True if successful, false if operation failed</returns>
        public static bool DeleteUserById(int id)
        {
            return DeleteEntryById("usermast", "usermid", id);
        }
        /// <summary>
        /// Checks if a user object with a certain UserName already exists.
        /// </summary>
        /// <param name="aUsername">The username used to identify the user</param>
        /// <returns>True if exists, false otherwise</returns>
        public static bool UserNameExists(string aUsername)
        {
            DBUserMastTable tempU = new DBUserMastTable();
            // EscapeSql doubles quotes in the name. The match is exact text, with whatever case
            // rules the database applies.
            tempU.Load(string.Format("usermUsername='{0}'", EscapeSql(aUsername)));
            bool result = false;
            result = tempU.RowCount > 0;
            tempU.Dispose();
            tempU = null;
            return result;
        }

        /// <summary>
        /// Returns a DataTable object with two columns (UserMast.UsermId and UserMast.Onomateponymo)
        /// </summary>
        /// <returns>A DataTable, see method remarks</returns>
        public static DataTable GetUserList()
        {
            return GetUserList(false);
        }

        /// <summary>
        /// Returns a DataTable object with two columns (UserMast.UsermId and UserMast.Onomateponymo), 
        /// optionally with a null value, indicated by the passed parameter.
        /// </summary>
        /// <param name="addNull">A boolean value indicating that a null row must be added or not</param>
        /// <returns>DataTable</returns>
        public static DataTable GetUserList(bool addNull)
        {
            string sql = string.Format("select usermId, concat(usermEpitheto || ' ', usermOnoma) as Onomateponymo, usermUsername from usermast order by concat(usermEpitheto || ' ', usermOnoma)");
            DataTable dt = FetchData(sql);
            if (addNull)
            {
                try
                {
                    DataRow dr = dt.NewRow();
                    dr["usermId"] = 0;
                    dr["Onomateponymo"] = "<δίχως τιμή>";
                    dr["usermUsername"] = "";
                    dt.Rows.InsertAt(dr, 0);
                }
                catch
                {
                }
            }
            return dt;
        }
        #endregion

        #region GenVar related
        /// <summary>
        /// Gets from the database all the GenVar rows with given Category and returns them as a DataTable,
        /// ordered by value, title and id.
        /// </summary>
        /// <param name="aCategory">The title of the category</param>
        /// <returns>A DataTable with the columns genvCategory, genvValue and genvTitle from table genvar</returns>
        public static DataTable GetVariablesByCategory(string aCategory)
        {
            return GetVariablesByCategory(aCategory, false);
        }

        /// <summary>
        /// Gets from the database all the GenVar rows with given Category and returns them as a DataTable,
        /// ordered by value, title and id.
        /// </summary>
        /// <param name="aCategory">The title of the category</param>
        /// <param name="addNull">Indicates whether a null row must be added</param>
        /// <returns>A DataTable with the columns genvCategory, genvValue and genvTitle from table genvar</returns>
        public static DataTable GetVariablesByCategory(string aCategory, bool addNull)
        {
            DataTable dtGen = new DataTable();
            string strSQL = string.Format("select * from genvar where genvCategory='{0}' order by genvValue,genvTitle,genvId", EscapeSql(aCategory));
            dtGen = FetchData(strSQL);
            if (addNull)
            {
                // The null row goes first with id 0 and the given category, so it shows in the
                // same list.
                DataRow dr = dtGen.NewRow();
                dr["genvId"] = 0;
                dr["genvCategory"] = aCategory;
                dr["genvValue"] = "<δίχως τιμή>";
                dr["genvTitle"] = "<δίχως τιμή>";
                dtGen.Rows.InsertAt(dr, 0);
            }
            return dtGen;
        }

        /// <summary>
        /// Gets the Fpa of a certain good by passing its title
        /// </summary>
        /// <param name="aTitle">The title of the FPA object</param>
        /// <returns>Returns a double value with the appropriate FPA %, or 0 if Fpa
        /// of the specified title cannot be found</returns>
        public static double GetFpaPosoByTitle(string aTitle)
        {
            List<DBGenVarRow> temp = FetchData<DBGenVarRow>(string.Format("genvTitle='{0}' and genvCategory='KAT_FPA'", EscapeSql(aTitle)));
            try
            {
                // genvValue is parsed with the current culture's decimal separator. A missing or
                // unparseable value gives 0.
                return Convert.ToDouble(temp[0].Value);
            }
            catch
            {
                return 0;
            }
        }
        #endregion

        #region XepMast & XepPayx related
        /// <summary>
        /// Returns a list of parastatika of a certain Synalasomeno that are not part of an active XEP
        /// </summary>
        /// <param name="aSynalId">The Synalasomeno's id</param>
        /// <returns>A DataTable with the parastatika</returns>
        public static DataTable GetParastatikaNotInXepBySynalId(int aSynalId)
        {
            // A bill is held back only while its XEP has a KAT_DAP_STATUS genvar value other than
            // '1'. Bills in XEPs whose status value is '1' are offered again.
            string sqlStr = string.Format("select '0' as epilogi, synalmId, billsmId as parasId, billsmEidosParastId as parasEidosId, billsmSeiraParastId as parasSeiraId, billsmAAParast as parasAA, billsmHmerEkdosis as parasHmerEkdosis, (select coalesce(sum(billsdAxia),0.0) from billsdet where billsdMastId = billsmId) as axia, (select coalesce(sum(billsdAxia + billsdFpaPoso),0.0) from billsdet where billsdMastId = billsmId) as poso from synalmast inner join billsmast on synalmId = billsmSynalId where synalmId = {0} and billsmId not in (select xepbParastId from xepbills inner join xepmast on xepmId = xepbMastId where (select genvValue from genvar where genvCategory='KAT_DAP_STATUS' and genvId = xepmStatusId) <> '1')", aSynalId);
            return FetchData(sqlStr);
        }

        /// <summary>
        /// Returns a list of parastatika that have been issued to a certain XEP
        /// </summary>
        /// <returns>A DataTable with the parastatika</returns>
        public static DataTable GetParastatikaXepByIdAndSynalId(int aXepId, int aSynalId)
        {
            // {0} is the XEP id and {1} the Synalasomeno. Rows come pre-ticked with epilogi '1',
            // and the amounts are those stored in xepbills, not recomputed from billsdet.
            string strSQL = string.Format("select '1' as epilogi, synalmId, billsmId as parasId, billsmEidosParastId as parasEidosId, billsmSeiraParastId as parasSeiraId, billsmAAParast as parasAA, billsmHmerEkdosis as parasHmerEkdosis, xepbKatharoPoso as axia, xepbMiktoPoso as poso from xepmast inner join synalmast on xepmSynalId = synalmId " +
                "inner join billsmast on synalmId = billsmSynalId inner join xepbills on xepbMastId = xepmId and xepbParastId = billsmId where synalmId = {1} and xepmId = {0} and billsmId in (select xepbParastId from xepbills) order by billsmId", aXepId, aSynalId);
            return FetchData(strSQL);
        }
        /// <summary>
        /// Gets the xepkrat rows that are associated to an xepmast record.
        /// </summary>
        /// <param name="aId">The Id of the parent</param>
        /// <returns>A DataTable with the xepkrat records</returns>
        public static DataTable GetKratiseisXepByMastId(int aId)
        {
            string strWhere = string.Format("xepkMastId={0}", aId);
            return DAL.FetchDataTable<DBXepKratRow>(strWhere);
        }

        /// <summary>
        /// Easier interface than having to provide all arguments explicitly. 
        /// Gets a list of Xe's of any status. Does NOT add a null value.
        /// </summary>
        /// <returns>a DataTable instance.</returns>
        public static DataTable GetXepMastList()
        {
            return GetXepMastList(false, XepStatus.All);
        }

        /// <summary>
        /// Gets a list of Xe's
        /// </summary>
        /// <param name="addNull">Determines whether to add a null row</param>
        /// <param name="whichXep">The payment status to filter by</param>
        /// <returns>a DataTable instance</returns>
        public static DataTable GetXepMastList(bool addNull, XepStatus whichXep)
        {
            string strSQL = "select xepmast.*,concat(xepmId || ' - ' || xepmHmerEkdosis,' - ' || xepmAitiologia) as titlos from xepmast";
            string sqlWhere = "";
            switch (whichXep)
            {
                case XepStatus.Paid:
                    // Paid means at least one payxep row for the XEP, whatever its amount.
                    sqlWhere = " where xepmId in (select distinct payxXepId from payxep where xepmId = payxXepId)";
                    break;
                case XepStatus.UnPaid:
                    sqlWhere = " where xepmId not in (select distinct payxXepId from payxep where xepmId = payxXepId)";
                    break;
                default:
                    break;
            }
            strSQL = strSQL + sqlWhere;
            DataTable dt = DAL.FetchData(strSQL);
            if (addNull)
            {
                DataRow dr = dt.NewRow();
                dr["xepmId"] = 0;
                // The null row gets the current time as its date, since the column is a date and
                // the row is only a placeholder.
                dr["xepmHmerEkdosis"] = DateTime.Now;
                dr["xepmSynalId"] = 0;
                dr["xepmAitiologia"] = "<δίχως τιμή>";
                dr["xepmESFlag"] = '0';
                dr["XepmHmerApostolisES"] = DBNull.Value;
                dr["xepmStatusId"] = 0;
                dr["xepmDikaiologitika"] = "";
                dr["titlos"] = "<δίχως τιμή>";
                dt.Rows.InsertAt(dr, 0);
            }
            return dt;
        }

        /// <summary>
        /// Saves to the database a Xep Apodiksi Pliromis object and optionally creates to the logistic files a move concerning
        /// the Payment of the XEP apodiksi as a series of arthra logistikis.
        /// </summary>
        /// <param name="payx">The Apodiksi Pliromis object to save</param>
        /// <param name="arMastCount">The next available slot for a route id in logmovemast table</param>
        /// <param name="arDetCount">The next available slot for a route id in logmovedet table</param>
        /// <param name="createArhtro">Indicates that the function will create the article of the Apodiksi Pliromis XEP</param>
        /// <param name="mVAR">The memory Variable table used by the print form to show extra info that they do not get from the main query.</param>
        /// <param name="mLINES">The string table used by the report to calculate report's layout based on the text passed to it.</param>
        /// <returns>True if successful, false otherwise</returns>
        public static bool SaveXepApodiksiPliromis(DBPayXepRow payx, int arMastCount, int arDetCount, bool createArhtro, ref Hashtable mVAR, ref Hashtable mLINES)
        {
            if (payx == null)
            {
                return false;
            }
            // The payment row is written before any article work, so a later exception or false
            // still leaves it saved.
            if (!DAL.SaveData(payx))
            {
                return false;
            }
            if (createArhtro)
            {
                // The XEP and its Synalasomeno must exist. An empty FetchData result makes [0]
                // throw ArgumentOutOfRangeException.
                DBXepMastRow xepm = DAL.FetchData<DBXepMastRow>(string.Format("xepmId={0}", payx.XepId))[0];
                List<DBXepKaeRow> xepkList = DAL.FetchData<DBXepKaeRow>(string.Format("xepkMastId={0}", xepm.Id));
                List<DBXepKratRow> xepkratList = DAL.FetchData<DBXepKratRow>(string.Format("xepkMastId={0}", xepm.Id));
                DBSynalMastRow synal = DAL.FetchData<DBSynalMastRow>(string.Format("synalmId={0}", xepm.SynalId))[0];
                DataTable kaeParmList = DAL.GetKratParmList();
                // onlyInSxedio is true, so kaeDt holds only KAE with a promast row marked
                // promsxedio '1'. A xepkae KAE outside that set leaves drKae null in the loop
                // below, and reading kaemName then throws.
                DataTable kaeDt = DAL.GetKAEList(0, true, DAL.KAEType.All);
                DataRow drKae = null;
                List<DBLogMoveMastRow> itemListMast = new List<DBLogMoveMastRow>();
                List<DBLogMoveDetRow> itemListDebit = new List<DBLogMoveDetRow>();
                List<DBLogMoveDetRow> itemListCredit = new List<DBLogMoveDetRow>();

                // Ids come from the current database maximum plus one. Both are then advanced
                // locally for every mast and line built here.
                int arM = DAL.GetNextID("logmovemast", "logmmId");
                int arD = DAL.GetNextID("logmovedet", "logmdId");

                DBLogMoveMastRow moveMastCredit = new DBLogMoveMastRow();
                DBLogMoveMastRow moveMastDebit = new DBLogMoveMastRow();
                DBLogMoveDetRow moveDetRow = null;
                string strKae = "";

                //Credit
                moveMastCredit.Id = arM;
                moveMastCredit.HmerKataxorisis = payx.HmerPlir;
                moveMastCredit.EidosParastId = 1;
                moveMastCredit.Aitiologia = string.Format("Εξόφληση ΧΕΠ Νο {0}", xepm.Id);
                moveMastCredit.SyntomiAitiologia = moveMastCredit.Aitiologia;
                moveMastCredit.OnomaPinakaDL = payx.TableName;
                moveMastCredit.PinakasDLId = payx.Id;
                moveMastCredit.AAParast = 0;
                itemListMast.Add(moveMastCredit);
                arM++;

                //Debit
                moveMastDebit.Id = arM;
                moveMastDebit.HmerKataxorisis = payx.HmerPlir;
                moveMastDebit.EidosParastId = 4;
                moveMastDebit.Aitiologia = string.Format("Εξόφληση ΧΕΠ Νο {0}", xepm.Id);
                moveMastDebit.SyntomiAitiologia = moveMastDebit.Aitiologia;
                moveMastDebit.OnomaPinakaDL = payx.TableName;
                moveMastDebit.PinakasDLId = payx.Id;
                moveMastDebit.AAParast = 0;
                itemListMast.Add(moveMastDebit);
                arM++;

                // For each xepkae row the credit mast gets a credit on 02.30.KAE and an equal
                // debit on 02.31.KAE, so that mast balances by itself. Example: SynolikoPoso 300
                // gives 300 on each side.
                foreach (DBXepKaeRow kae in xepkList)
                {
                    drKae = GetKaeMastByProMastId(kae.KaeId, kaeDt);
                    strKae = drKae["kaemName"].ToString().Replace('-', '.');

                    moveDetRow = new DBLogMoveDetRow();
                    moveDetRow.Id = arD;
                    moveDetRow.MastId = moveMastCredit.Id;
                    moveDetRow.LogaId = GetLogPlanIdByKodikos(string.Format("02.30.{0}", strKae));
                    moveDetRow.PosoXreosi = 0;
                    moveDetRow.PosoPistosi = kae.SynolikoPoso;
                    moveDetRow.Aitiologia = moveMastCredit.Aitiologia;
                    moveDetRow.SyntomiAitiologia = moveDetRow.Aitiologia;
                    itemListCredit.Add(moveDetRow);
                    arD++;
                    if (moveDetRow.LogaId == 0)
                    {
                        throw new Exception(string.Format("Ο Λογ.Λογιστικής 02.30.{0} δεν βρέθηκε", strKae));
                    }

                    moveDetRow = new DBLogMoveDetRow();
                    moveDetRow.Id = arD;
                    moveDetRow.MastId = moveMastCredit.Id;
                    moveDetRow.LogaId = GetLogPlanIdByKodikos(string.Format("02.31.{0}", strKae));
                    moveDetRow.PosoXreosi = kae.SynolikoPoso;
                    moveDetRow.PosoPistosi = 0;
                    moveDetRow.Aitiologia = moveMastCredit.Aitiologia;
                    moveDetRow.SyntomiAitiologia = moveDetRow.Aitiologia;
                    itemListCredit.Add(moveDetRow);
                    arD++;
                    if (moveDetRow.LogaId == 0)
                    {
                        throw new Exception(string.Format("Ο Λογ.Λογιστικής 02.31.{0} δεν βρέθηκε", strKae));
                    }
                }

                // The supplier debit and the cash credit both use the full payx.Poso, so the debit
                // mast balances independently of the per-KAE amounts above.
                moveDetRow = new DBLogMoveDetRow();
                moveDetRow.Id = arD;
                moveDetRow.MastId = moveMastDebit.Id;
                moveDetRow.LogaId = synal.LogaPromId;
                moveDetRow.PosoXreosi = payx.Poso;
                moveDetRow.PosoPistosi = 0;
                moveDetRow.Aitiologia = moveMastDebit.Aitiologia;
                moveDetRow.SyntomiAitiologia = moveDetRow.Aitiologia;
                itemListDebit.Add(moveDetRow);
                arD++;
                if (moveDetRow.LogaId == 0)
                {
                    throw new Exception("Ο Λογ.Λογιστικής Προμηθευτή δεν βρέθηκε");
                }
                
                moveDetRow = new DBLogMoveDetRow();
                moveDetRow.Id = arD;
                moveDetRow.MastId = moveMastDebit.Id;
                moveDetRow.LogaId = synal.LogaTameiaId;
                moveDetRow.PosoXreosi = 0;
                moveDetRow.PosoPistosi = payx.Poso;
                moveDetRow.Aitiologia = moveMastDebit.Aitiologia;
                moveDetRow.SyntomiAitiologia = moveDetRow.Aitiologia;
                itemListDebit.Add(moveDetRow);
                arD++;
                if (moveDetRow.LogaId == 0)
                {
                    throw new Exception("Ο Λογ.Λογιστικής Ταμείου δεν βρέθηκε");
                }

                DataRow drKratParmByID;
                DBKratParmRow kratp;
                DBKaeMastRow kaeMast;
                DBBKatMastRow bkatm = null;
                List<DBBKatDetRow> bkatdList = null;
                // Both counters are read before any bkatdet or eispdet row of this payment exists.
                // They are then incremented locally, once per kratisi.
                int BKatdCTR = DAL.GetNextID("bkatdet", "bkatdId");
                DBEispMastRow eispm = null;
                List<DBEispDetRow> eispdList = null;
                DBEispDetRow eispd = null;
                int EispdCTR = DAL.GetNextID("eispdet", "eispdId");
                DBBKatDetRow bkatd = null;
                if (xepkratList != null && xepkratList.Count > 0)
                {
                    bkatm = new DBBKatMastRow();
                    bkatdList = new List<DBBKatDetRow>();
                    eispdList = new List<DBEispDetRow>();

                    bkatm.Id = DAL.GetNextID("bkatmast", "bkatmId");
                    bkatm.HmerSyntaxis = payx.HmerPlir;
                    bkatm.HmerPlir = payx.HmerPlir;
                    bkatm.Perigrafi = string.Format("Κρατήσεις Εξόφλησης ΧΕΠ Νο {0}", xepm.Id);
                    // IsTameiakos '1' keeps this Bebaiotiko out of GetBKatMastUnpaidBySynalId,
                    // which lists only Bebaiotika whose flag differs from '1'.
                    bkatm.IsTameiakos = '1';

                    // The first KAT_PARAS_SEIRA row by genvId becomes the series of the Grammatio.
                    // Like the two reads after it, this throws if the row is missing.
                    DBGenVarRow gvSeira = DAL.FetchData<DBGenVarRow>("genvCategory='KAT_PARAS_SEIRA'", "genvId")[0];
                    DBGenVarRow gvEpagglema = DAL.FetchData<DBGenVarRow>(string.Format("genvId={0}", synal.EpaggelmaId))[0];
                    DBGenVarRow gvTropPlir = DAL.FetchData<DBGenVarRow>(string.Format("genvId={0}", payx.TroposPlirId))[0];

                    eispm = new DBEispMastRow();
                    eispm.Id = DAL.GetNextID("eispmast", "eispmId");
                    eispm.BKatMastId = bkatm.Id;
                    eispm.Ektypothike = '1';
                    eispm.HmerEispraksis = bkatm.HmerPlir;
                    // The cashier is the logged-in user whose values Login stored in GEN. This
                    // needs a completed Login.
                    eispm.TameiasId = Convert.ToInt32(Utilities.GEN["User.Id"]);
                    eispm.OnomaTameia = string.Format("{0} {1} / {2}", Utilities.GEN["User.Username"].ToString(), Utilities.GEN["User.Onoma"].ToString(), Utilities.GEN["User.Epitheto"].ToString());
                    eispm.SeiraParastId = gvSeira.Id;
                    eispm.SynalId = synal.Id;
                    eispm.TroposPlirId = payx.TroposPlirId;
                    // mVAR is filled only when the XEP has kratiseis, so the print form finds
                    // these keys only in that case.
                    mVAR["Grammatio.Id"] = eispm.Id;
                    mVAR["Grammatio.Eispraksas.Value"] = eispm.TameiasId;
                    mVAR["Grammatio.Eispraksas.Display"] = eispm.OnomaTameia;
                    mVAR["Grammatio.HmerEispraksis"] = Convert.ToDateTime(eispm.HmerEispraksis).ToShortDateString();
                    mVAR["Grammatio.SeiraParast.Display"] = gvSeira.Title;
                    mVAR["Grammatio.SeiraParast.Value"] = gvSeira.Id;
                    mVAR["Grammatio.TroposPlir.Display"] = gvTropPlir.Title;
                    mVAR["Grammatio.TroposPlir.Value"] = gvTropPlir.Id;
                    mVAR["Grammatio.Synal.Fullname"] = string.Format("{0} {1} / {2}", synal.Epitheto, synal.Onoma, synal.Patronymo);
                    mVAR["Grammatio.Synal.Afm"] = synal.Afm;
                    mVAR["Grammatio.Synal.Doy"] = synal.Doy;
                    mVAR["Grammatio.Synal.Epagglema.Display"] = gvEpagglema.Title;
                    mVAR["Grammatio.Synal.Epagglema.Value"] = gvEpagglema.Id;

                    double dSynolo = 0;

                    //Credit item (eksoflisi)
                    moveMastCredit = new DBLogMoveMastRow();
                    moveMastCredit.Id = arM;
                    moveMastCredit.HmerKataxorisis = payx.HmerPlir;
                    moveMastCredit.EidosParastId = 3;
                    moveMastCredit.Aitiologia = string.Format("Κρατήσεις Εξόφλησης ΧΕΠ Νο {0}", xepm.Id);
                    moveMastCredit.SyntomiAitiologia = moveMastCredit.Aitiologia;
                    moveMastCredit.OnomaPinakaDL = payx.TableName;
                    moveMastCredit.PinakasDLId = payx.Id;
                    moveMastCredit.AAParast = 0;
                    itemListMast.Add(moveMastCredit);
                    arM++;

                    //Debit item (pistosi)
                    moveMastDebit = new DBLogMoveMastRow();
                    moveMastDebit.Id = arM;
                    moveMastDebit.HmerKataxorisis = payx.HmerPlir;
                    moveMastDebit.EidosParastId = 1;
                    moveMastDebit.Aitiologia = string.Format("Κρατήσεις Εξόφλησης ΧΕΠ Νο {0}", xepm.Id);
                    moveMastDebit.SyntomiAitiologia = moveMastDebit.Aitiologia;
                    moveMastDebit.OnomaPinakaDL = payx.TableName;
                    moveMastDebit.PinakasDLId = payx.Id;
                    moveMastDebit.AAParast = 0;
                    itemListMast.Add(moveMastDebit);
                    arM++;

                    // A genvar row with category KAT_TELOS and value XEP_KRAT must exist. Indexing
                    // an empty result throws before any kratisi is processed.
                    DBGenVarRow gvTelos = DAL.FetchData<DBGenVarRow>("genvCategory='KAT_TELOS' and genvValue='XEP_KRAT'")[0];
                    foreach (DBXepKratRow kratRow in xepkratList)
                    {
                        drKratParmByID = GetKratParmByXepKratId(kratRow.KratisiId, kaeParmList);
                        kratp = DAL.FetchData<DBKratParmRow>(string.Format("kratpId={0}", kratRow.KratisiId))[0];
                        if (drKratParmByID == null || kratp == null)
                        {
                            throw new Exception(string.Format("Δεν έχει δηλωθεί ΚΑΕ για την Κατηγορία Κράτησης {0}", kratp.Perigrafi));
                        }
                        kaeMast = DAL.FetchData<DBKaeMastRow>(string.Format("kaemId={0}", kratp.KaeEispId))[0];
                        strKae = kaeMast.Name.Replace('-', '.');
                        bkatd = new DBBKatDetRow();
                        bkatd.Id = BKatdCTR;
                        bkatd.MastId = bkatm.Id;
                        bkatd.SynalId = synal.Id;
                        bkatd.Sxolio = moveMastCredit.Aitiologia;
                        bkatd.TelosId = gvTelos.Id;
                        bkatd.KaeId = kratp.KaeEispId;
                        bkatd.Poso = kratRow.Poso;
                        bkatd.TameiakoPoso = kratRow.KatharoPoso;
                        bkatd.Prosfigi = '0';
                        bkatd.KatigoriaId = kratp.KatigoriaId;
                        // The detail is marked paid when created, since the Grammatio built
                        // alongside it collects the same amount in the same save.
                        bkatd.Eksoflithike = '1';
                        bkatdList.Add(bkatd);
                        BKatdCTR++;

                        eispd = new DBEispDetRow();
                        eispd.Id = EispdCTR;
                        eispd.MastId = eispm.Id;
                        eispd.BKatMastId = bkatm.Id;
                        eispd.BKatDetailId = bkatd.Id;
                        eispd.Poso = bkatd.Poso;
                        eispd.Prosauksisi = bkatd.TameiakoPoso;
                        eispd.KaeId = bkatd.KaeId;
                        eispd.Aitiologia = bkatd.Sxolio;
                        eispd.KatigoriaId = bkatd.KatigoriaId;
                        eispd.TelosId = bkatd.TelosId;
                        eispd.SynalId = synal.Id;
                        eispd.SynolikoPoso = bkatd.Poso;
                        eispdList.Add(eispd);
                        EispdCTR++;

                        // Example: kratiseis of 12.50 and 7.50 give dSynolo 20.00. That total is
                        // stored in mVAR and passed as text to Olografos.
                        dSynolo = dSynolo + eispd.SynolikoPoso;

                        //credit
                        moveDetRow = new DBLogMoveDetRow();
                        // Per kratisi, the credit mast debits 06.21.KAE and credits 06.31.KAE, and
                        // the debit mast credits the kratisi's LogaKratId and debits the cash
                        // account, all for kratRow.Poso.
                        moveDetRow.Id = arD;
                        moveDetRow.MastId = moveMastCredit.Id;
                        moveDetRow.LogaId = GetLogPlanIdByKodikos(string.Format("06.21.{0}", strKae));
                        moveDetRow.PosoXreosi = kratRow.Poso;
                        moveDetRow.PosoPistosi = 0;
                        moveDetRow.Aitiologia = moveMastCredit.Aitiologia;
                        moveDetRow.SyntomiAitiologia = moveDetRow.Aitiologia;
                        itemListCredit.Add(moveDetRow);
                        arD++;
                        if (moveDetRow.LogaId == 0)
                        {
                            throw new Exception(string.Format("Ο Λογ.Λογιστικής 06.21.{0} δεν βρέθηκε", strKae));
                        }

                        moveDetRow = new DBLogMoveDetRow();
                        moveDetRow.Id = arD;
                        moveDetRow.MastId = moveMastCredit.Id;
                        moveDetRow.LogaId = GetLogPlanIdByKodikos(string.Format("06.31.{0}", strKae));
                        moveDetRow.PosoXreosi = 0;
                        moveDetRow.PosoPistosi = kratRow.Poso;
                        moveDetRow.Aitiologia = moveMastCredit.Aitiologia;
                        moveDetRow.SyntomiAitiologia = moveDetRow.Aitiologia;
                        itemListCredit.Add(moveDetRow);
                        arD++;
                        if (moveDetRow.LogaId == 0)
                        {
                            throw new Exception(string.Format("Ο Λογ.Λογιστικής 06.31.{0} δεν βρέθηκε", strKae));
                        }
                        //debit
                        moveDetRow = new DBLogMoveDetRow();
                        moveDetRow.Id = arD;
                        moveDetRow.MastId = moveMastDebit.Id;
                        moveDetRow.LogaId = kratp.LogaKratId;
                        moveDetRow.PosoXreosi = 0;
                        moveDetRow.PosoPistosi = kratRow.Poso;
                        moveDetRow.Aitiologia = moveMastDebit.Aitiologia;
                        moveDetRow.SyntomiAitiologia = moveDetRow.Aitiologia;
                        itemListDebit.Add(moveDetRow);
                        arD++;
                        if (moveDetRow.LogaId == 0)
                        {
                            throw new Exception("Ο Λογ.Λογιστικής Ταμείου (Κράτηση) δεν βρέθηκε");
                        }
                        
                        moveDetRow = new DBLogMoveDetRow();
                        moveDetRow.Id = arD;
                        moveDetRow.MastId = moveMastDebit.Id;
                        moveDetRow.LogaId = synal.LogaTameiaId;
                        moveDetRow.PosoXreosi = kratRow.Poso;
                        moveDetRow.PosoPistosi = 0;
                        moveDetRow.Aitiologia = moveMastDebit.Aitiologia;
                        moveDetRow.SyntomiAitiologia = moveDetRow.Aitiologia;
                        itemListDebit.Add(moveDetRow);
                        arD++;
                        if (moveDetRow.LogaId == 0)
                        {
                            throw new Exception("Ο Λογ.Λογιστικής Ταμείου (Κράτηση) δεν βρέθηκε");
                        }
                    }
                    mVAR["Grammatio.Synolo"] = dSynolo;
                    mVAR["Grammatio.Olografos"] = Utilities.Olografos(dSynolo.ToString());
                    // arM and arD go by ref so the Bebaiotiko and Grammatio articles are numbered
                    // after every id already handed out here. The lines built in this method are
                    // not saved yet, so GetNextID inside the callees alone would return ids
                    // already taken by them; the callees use the larger of the two.
                    if (!DAL.SaveBebaiotikoKatalogo(bkatm, bkatdList, kaeDt, ref arM, ref arD, true))
                    {
                        return false;
                    }
                    // updateBKat is false because the bkatdet rows built above are already written
                    // with Eksoflithike '1'.
                    if (!DAL.SaveEispraksiGrammatiou(eispm, eispdList, kaeDt, synal, ref arM, ref arD, true, false))
                    {
                        return false;
                    }
                }
                // Every mast built in this method goes through itemListMast here, including the
                // first credit/debit pair that the variables no longer point to once kratiseis
                // exist. The two SaveArthroLogistikis calls below then save the last pair again,
                // which EntryExists turns into updates, and insert all lines. Each line already
                // carries the MastId of its own mast.
                DAL.SaveData(itemListMast);
                if (!SaveArthroLogistikis(moveMastCredit, itemListCredit))
                {
                    return false;
                }
                if (!SaveArthroLogistikis(moveMastDebit, itemListDebit))
                {
                    return false;
                }
            }
            return true;
        }
        #endregion
        #endregion
        #endregion
    }
}
