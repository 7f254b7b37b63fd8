/*
 * Static helpers for a Windows Forms program, gathered in Utilities: password hashing and
 * checking, a process-wide key/value table, DataGridView column builders, Greek amount-in-words
 * conversion, a nine-digit check-digit test, a wait form on its own thread, and XML-backed
 * database settings. The nested Lexer holds most of the logic. ParseTextNew finds @-directives in
 * template text and ParseVariableNew expands each one, calling back into ParseTextNew for its
 * arguments. The expansion reads the caller's variable and table Hashtables, the shared GEN table
 * and query results from DAL.FetchData, and calls Olografos for amounts. State that lasts across
 * calls lives in static fields: GEN, the wait form and its thread, and the SettingsManager
 * instance, whose Load fills the Data that ConnectionString reads.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

using System.Data;
using System.Drawing;

using System.IO;

using System.Security.Cryptography;

using System.Text.RegularExpressions;

using System.Threading;

using System.Windows.Forms;

using System.Xml.Serialization;


namespace ObriTix
{
    /// <summary>
    /// Utility class with static methods
    /// </summary>
    public static class Utilities
    {
        public enum SaveStatus { Success, Failure, NoSaveNeeded }
        /// <summary>
        /// GetOmadaLogistikis returns one of these values, and it returns Error for any number
        /// outside 0 to 9.
        /// </summary>
        public enum OmadaLogistikis { Error, Geniki, Taxeos, Analytiki}
        /// <summary>
        /// All is set to 0 explicitly, so Eksoda is 1 and Esoda is 2 when cast to int.
        /// </summary>
        public enum KAEChoiceType {All= 0, Eksoda, Esoda}

        /// <summary>
        /// Both cultures are created once for the process. The properties below hand out their
        /// NumberFormat, so ciUSA writes 1234.5 with a '.' decimal separator and ciGR writes it
        /// with a ',' decimal separator.
        /// </summary>
        private static System.Globalization.CultureInfo ciUSA = new System.Globalization.CultureInfo("en-US");
        private static System.Globalization.CultureInfo ciGR = new System.Globalization.CultureInfo("el-GR");

        /// <summary>
        /// Returns the US numeric formatting information
        /// </summary>
        public static System.Globalization.NumberFormatInfo NumericCultureUS
        {
            get { return ciUSA.NumberFormat; }
        }
        /// <summary>
        /// Returns the GR numeric formatting information
        /// </summary>
        public static System.Globalization.NumberFormatInfo NumericCultureGR
        {
            get { return ciGR.NumberFormat; }
        }

        /// <summary>
        /// Encrypts the data with MD5 CryptoServiceProvider
        /// </summary>
        /// <param name="aData"></param>
        /// <returns></returns>
        public static string EncryptData(string aData)
        {
            // A null argument throws a NullReferenceException here. Blank or all-whitespace input
            // returns an empty string instead of the digest of those spaces.
            if (aData.Trim().Length == 0)
                return "";

            string hexString = "";
            // The bytes come from the untrimmed string, so leading or trailing spaces change the
            // digest.
            System.Text.UTF8Encoding encoder = new System.Text.UTF8Encoding();
            byte[] inputBytes = encoder.GetBytes(aData);            

            System.Security.Cryptography.MD5CryptoServiceProvider cryptoService = new System.Security.Cryptography.MD5CryptoServiceProvider();
            byte[] hash = cryptoService.ComputeHash(inputBytes);

            // Each of the 16 MD5 digest bytes becomes two lowercase hex digits, padded so that the
            // byte 0x0A gives "0a". The result for non-blank input is always 32 characters long.
            foreach (byte b in hash)
                hexString += Convert.ToString(b, 16).PadLeft(2, '0');

            return hexString;
        }

        /// <summary>
        /// Hashes a password with a random salt (PBKDF2 with HMAC-SHA256), in the form kept in the user table
        /// </summary>
        /// <param name="aPwd">The password as typed</param>
        /// <returns>PBKDF2$iterations$salt$hash, salt and hash in base64</returns>
        public static string HashPassword(string aPwd)
        {
            // Each call gets a fresh 16-byte salt from the cryptographic random generator, so
            // hashing the same password twice gives two different strings. CheckPassword reads the
            // salt back out of the stored value.
            byte[] salt = new byte[16];
            using (RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider())
            {
                rng.GetBytes(salt);
            }
            // The iteration count is written into the result. CheckPassword therefore re-derives
            // with whatever count a stored value carries, not with this constant.
            return HashPassword(aPwd, salt, 100000);
        }

        private static string HashPassword(string aPwd, byte[] aSalt, int aIterations)
        {
            // Rfc2898DeriveBytes implements PBKDF2. Here it uses HMAC-SHA256 and takes a 32-byte
            // output, the size of one SHA-256 block of output.
            using (Rfc2898DeriveBytes kdf = new Rfc2898DeriveBytes(aPwd, aSalt, aIterations, HashAlgorithmName.SHA256))
            {
                // Base64 text never contains '$', so the four fields can be split apart again on
                // that character. IsPasswordHash and CheckPassword both depend on this layout.
                return string.Format("PBKDF2${0}${1}${2}", aIterations, Convert.ToBase64String(aSalt), Convert.ToBase64String(kdf.GetBytes(32)));
            }
        }

        /// <summary>
        /// True if a value of the user table is a hash that HashPassword made
        /// </summary>
        public static bool IsPasswordHash(string aStored)
        {
            // A stored value counts as a hash only if it has the prefix and splits into exactly
            // four '$'-separated parts. A null value throws on StartsWith.
            return aStored.StartsWith("PBKDF2$") && aStored.Split('$').Length == 4;
        }

        /// <summary>
        /// Checks a password as typed against the value kept in the user table. A value kept before
        /// passwords were hashed is compared as it is (DAL.Login then saves it hashed).
        /// </summary>
        public static bool CheckPassword(string aPwd, string aStored)
        {
            // A value not in hash form is compared as an exact, case-sensitive string.
            if (!IsPasswordHash(aStored))
                return aPwd == aStored;
            string[] parts = aStored.Split('$');
            // The salt and the iteration count come from the stored value. A malformed base64 salt
            // or a non-numeric count throws FormatException to the caller.
            string hash = HashPassword(aPwd, Convert.FromBase64String(parts[2]), Convert.ToInt32(parts[1]));
            // diff starts as the XOR of the two lengths, so any difference in length fails the
            // check. The loop then ORs in the difference of every character pair without stopping
            // early, so it always runs over the whole shorter string.
            int diff = hash.Length ^ aStored.Length;
            for (int i = 0; i < hash.Length && i < aStored.Length; i++)
                diff |= hash[i] ^ aStored[i];
            return diff == 0;
        }

        //the generic hash table
        private static System.Collections.Hashtable mGEN = new System.Collections.Hashtable();
        /// <summary>
        /// Returns the hashtable of generic properties
        /// </summary>        
        public static System.Collections.Hashtable GEN
        {
            // The same Hashtable instance is returned on every call. Callers and the Lexer's @GEN
            // and @SETGEN directives therefore all read and write one process-wide table.
            get { return mGEN; }
        }
        /// <summary>
        /// Adds a new value to the generic hashtable
        /// </summary>
        /// <param name="aKey"></param>
        /// <param name="aValue"></param>
        public static void AddToGEN(string aKey, object aValue)
        {
            // An existing key is overwritten, where Hashtable.Add would throw ArgumentException on
            // the duplicate. A null key throws ArgumentNullException from ContainsKey.
            if (mGEN.ContainsKey(aKey))
            {
                mGEN[aKey] = aValue;
                return;
            }
            mGEN.Add(aKey, aValue);
        }
        /// <summary>
        /// Removes a certain key from the generic hashtable
        /// </summary>
        /// <param name="aKey">The key to remove</param>
        public static void RemoveFromGEN(string aKey)
        {
            // A key that is not in the table leaves it unchanged.
            if (mGEN.ContainsKey(aKey))
                mGEN.Remove(aKey);
        }
        /// <summary>
        /// Clears the GEN hashtable
        /// </summary>
        public static void ClearGEN()
        {
            if (mGEN == null) return;

            //clear it
            mGEN.Clear();
        }

        /// <summary>
        /// The value is exposed only through the read-only Username property and starts as an empty
        /// string.
        /// </summary>
        static string mUserName = "";       
        public static string Username
        {
            get { return mUserName; }
        }

        /// <summary>
        /// The value is exposed only through the read-only UserID property and starts as an empty
        /// string.
        /// </summary>
        static string mUserID = "";
        public static string UserID
        {
            get { return mUserID; }
        }             

        /// <summary>
        /// This is the shared builder behind the Add...ToGrid wrappers. It creates one column of
        /// type T and applies the name, binding, header, visibility, read-only flag and width. It
        /// adds currency formatting or combo box and check box settings where asked, then appends
        /// the column to grid.Columns. Arguments that do not apply to T, such as aDataSource for a
        /// text column, are ignored.
        /// </summary>
        private static void AddControlToGrid<T>(DataGridView grid, bool isReadOnly, bool isVisible, string aName, string aTitle, string aDataPropertyName,
            string aDisplayMember, string aValueMember, DataTable aDataSource, 
            string aTrueValue, string aFalseValue, 
            bool isCurrency, int aWidth, bool isInteger)
            where T : DataGridViewColumn
        {
            // With AutoGenerateColumns off, the grid adds no columns of its own for the data
            // source's fields, so only the columns added through these helpers appear.
            grid.AutoGenerateColumns = false;

            //create a new column
            T aColumn = Activator.CreateInstance<T>(); // new T(); 

            
            aColumn.Name = aName;
            aColumn.DataPropertyName = aDataPropertyName;
            aColumn.HeaderText = aTitle;            
            aColumn.Visible = isVisible;
            aColumn.ReadOnly = isReadOnly;
            aColumn.Width = aWidth;

            //if currency style data
            if (isCurrency)
            {
                // Integer amounts use the "N0" format and show a null cell as "0". Other amounts
                // use "N2" and show a null cell as "0,00". Both formats follow the current
                // culture, so 1234.5 shows as 1,234.50 under en-US.
                if (isInteger)
                {
                    aColumn.DefaultCellStyle.NullValue = "0";
                    aColumn.DefaultCellStyle.Format = "N0";                    
                }
                else
                {
                    aColumn.DefaultCellStyle.NullValue = "0,00";
                    aColumn.DefaultCellStyle.Format = "N2";
                }

                // Amounts are right-aligned so that their digits line up across rows.
                aColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }

            //check the type of control           
            if (aColumn.GetType() == typeof(DataGridViewComboBoxColumn))
            {                                
                // The test above compares exact types, so a subclass of DataGridViewComboBoxColumn
                // gets none of these settings. A read-only combo column draws no drop-down button.
                // Every combo column gets a 300-pixel list and is bound to aDataSource, showing
                // aDisplayMember while storing aValueMember in the bound field.
                if (isReadOnly)
                    (aColumn as DataGridViewComboBoxColumn).DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
                (aColumn as DataGridViewComboBoxColumn).DropDownWidth = 300;
                (aColumn as DataGridViewComboBoxColumn).ValueMember = aValueMember;
                (aColumn as DataGridViewComboBoxColumn).DisplayMember = aDisplayMember;
                (aColumn as DataGridViewComboBoxColumn).DataSource = aDataSource;
            }
            else
                if (aColumn.GetType() == typeof(DataGridViewCheckBoxColumn))
                {                    
                    (aColumn as DataGridViewCheckBoxColumn).TrueValue = aTrueValue;
                    (aColumn as DataGridViewCheckBoxColumn).FalseValue = aFalseValue;
                    // Mono's check box cells store True/False instead of the column's true and false values
                    grid.CellValueChanged += delegate(object sender, DataGridViewCellEventArgs e)
                    {
                        // A handler is added for each check box column, and it compares
                        // grid.Columns[e.ColumnIndex] with its own column, so it rewrites cells of
                        // that column only. Row -1 is skipped. A cell holding the string "True"
                        // becomes aTrueValue and one holding "False" becomes aFalseValue. For
                        // example, with the values "1" and "0", a "True" cell is set to "1".
                        if (e.RowIndex >= 0 && grid.Columns[e.ColumnIndex] == aColumn && grid[e.ColumnIndex, e.RowIndex].Value is string s && (s == "True" || s == "False"))
                            grid[e.ColumnIndex, e.RowIndex].Value = s == "True" ? aTrueValue : aFalseValue;
                    };
                }            

            //finally add this new column in the grid
            grid.Columns.Add(aColumn);
        }
        /// <summary>
        /// This adds a plain text column, 150 pixels wide, with no currency formatting.
        /// </summary>
        public static void AddTextBoxToGrid(DataGridView grid, bool isReadOnly, bool isVisible, string aName, string aTitle, string aDataPropertyName)
        {
            AddControlToGrid<DataGridViewTextBoxColumn>(grid, isReadOnly, isVisible, aName, aTitle, aDataPropertyName,
                "", "", null, "", "", false, 150, false);
        }
        public static void AddDateTimePickerToGrid(DataGridView grid, bool isReadOnly, bool isVisible, string aName, string aTitle, string aDataPropertyName)
        {                     
                // This adds a DataGridViewCalendarColumn, 100 pixels wide, with no currency
                // formatting.
                AddControlToGrid<DataGridViewCalendarColumn>(grid, isReadOnly, isVisible, aName, aTitle, aDataPropertyName,
                    "", "", null, "", "", false, 100, false);            

            
        }
        public static void AddCurrencyToGrid(DataGridView grid, bool isReadOnly, bool isVisible, string aName, string aTitle, string aDataPropertyName)
        { 
            // This overload defaults to the two-decimal currency format.
            AddCurrencyToGrid(grid, isReadOnly, isVisible, aName, aTitle, aDataPropertyName, false);
        }
        public static void AddCurrencyToGrid(DataGridView grid, bool isReadOnly, bool isVisible, string aName, string aTitle, string aDataPropertyName, bool isInteger)
        {
            // This adds a text column, 100 pixels wide, with currency formatting. isInteger
            // chooses N0 over N2.
            AddControlToGrid<DataGridViewTextBoxColumn>(grid, isReadOnly, isVisible, aName, aTitle, aDataPropertyName, 
                "", "", null, "", "", true, 100, isInteger);
        }
        public static void AddComboBoxToGrid(DataGridView grid, bool isReadOnly, bool isVisible, string aName, string aTitle, string aDataPropertyName,
            string aDisplayMember, string aValueMember, DataTable aDataSource)
        {
            // This adds a combo column, 150 pixels wide. aDisplayMember, aValueMember and
            // aDataSource pass through to the binding that AddControlToGrid sets.
            AddControlToGrid<DataGridViewComboBoxColumn>(grid, isReadOnly, isVisible, aName, aTitle, aDataPropertyName,
                    aDisplayMember, aValueMember, aDataSource, "", "", false, 150, false);           
        }
        public static void AddCheckBoxToGrid(DataGridView grid, bool isReadOnly, bool isVisible, string aName, string aTitle, string aDataPropertyName,
            string aTrueValue, string aFalseValue)
        { 
            // This adds a check box column, 100 pixels wide, whose cells hold aTrueValue and
            // aFalseValue instead of booleans.
            AddControlToGrid<DataGridViewCheckBoxColumn>(grid, isReadOnly, isVisible, aName, aTitle, aDataPropertyName,
                "", "", null, aTrueValue, aFalseValue, false, 100, false);            

        }

        public static OmadaLogistikis GetOmadaLogistikis(int aNumber)
        {
            // 0 gives Taxeos, 1 through 8 give Geniki and 9 gives Analytiki. Any other value,
            // including a negative number or 10, gives Error.
            switch (aNumber)
            {
                case 0:
                    return OmadaLogistikis.Taxeos; 
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:                
                case 7:                
                case 8:                
                    return OmadaLogistikis.Geniki; 
                case 9:
                    return OmadaLogistikis.Analytiki; 
                default:
                    return OmadaLogistikis.Error;                 
            }
        }

        public static string Olografos(string strNum)
        {
            // The currency defaults to EUR.
            return Olografos(strNum, "EUR");
        }
        public static string Olografos(string strNum, string nomisma)
        {
            // The input uses ',' as the decimal separator and may use '.' group separators. The
            // result is upper-case Greek words: the integer part, the currency word, "ΚΑΙ", the
            // cents part and the cents word. Text that does not parse, an integer part above
            // 999999999999 and cents above 99 all give an empty string. For example, "1.234,5"
            // gives OlografosIntPart("1234") + " ΕΥΡΩ ΚΑΙ " + OlografosIntPart("50") + " ΛΕΠΤΑ".
            string workStr = strNum.Trim();
            int nRecord = 0;

            ArrayList arrNomisma = new ArrayList();
            // Each row holds the code, the singular currency word, the plural currency word, the
            // singular cents word and the plural cents word. EUR uses the same word for both
            // currency forms.
            arrNomisma.Add(new string[]{ "EUR", "ΕΥΡΩ", "ΕΥΡΩ", "ΛΕΠΤΟ", "ΛΕΠΤΑ"});
            arrNomisma.Add(new string[] { "USD", "ΔΟΛΑΡΙΟ", "ΔΟΛΑΡΙΑ", "ΛΕΠΤΟ", "ΛΕΠΤΑ" });
         
            //boistiko gia na vreis to sostho string pinaka apo thn arrNomisma
            int i;
            // A code not in the table leaves nRecord at 0, so an unknown currency falls back to
            // the EUR words. The argument is trimmed and upper-cased before the comparison, so "
            // usd" matches USD.
            for (i = 0; i < arrNomisma.Count; i++)
            {
                if (((string[])arrNomisma[i])[0] == nomisma.Trim().ToUpper())
                {
                    nRecord = i;
                }
            }
            string strNomismaSolo = ((string[])arrNomisma[nRecord])[1];
            string strNomismaMulti = ((string[])arrNomisma[nRecord])[2];
            string strLeptoSolo = ((string[])arrNomisma[nRecord])[3];
            string strLeptoMulti = ((string[])arrNomisma[nRecord])[4];

            string strNomisma = "0", strIntPart = "", strDecPart = "", strRetNomisma = "", strRetLepto = "";
            int nCount = 0;
            ulong nNomisma = 0, nLepto = 0;
            double num1 = 0;
            double num = Double.NaN;

            try
            {
                num = Convert.ToDouble(workStr);

            }
            catch
            {
                num = Double.NaN;
            }
            if (Double.IsNaN(num))
                return "";


            string std = "";

            //aproothisi tou syjevgmenou ar. Se periptosi pou exei simio meiooy <ΜΕΙΟΝ.>
            try
            {
                // A leading minus sign is dropped and "ΜΕΙΟΝ " is put in front of the words.
                if (workStr[0] == '-')
                {
                    workStr = workStr.Substring(1, workStr.Length - 1);
                    std = "ΜΕΙΟΝ ";
                }
            }
            catch
            {
                std = "";
            }
            try
            {
                // Dots are removed as group separators, then the integer part is the text before
                // the first comma, so "1.234,56" gives "1234".
                strIntPart = workStr.Replace(".", "").Split(',')[0];

            }
            catch
            {
                strIntPart = "0";
            }
            try
            {
                // The text after the first comma is the cents part. With no comma, Split returns a
                // single element, indexing [1] throws, and the cents become empty.
                strDecPart = workStr.Split(',')[1];
                nCount = workStr.Split(',')[1].Length;
            }
            catch
            {
                strDecPart = "";
                nCount = 0;
            }

            if (strIntPart.Length == 0)
                strIntPart = "0";

            if (strDecPart.Length == 0)
                strDecPart = "0";

            // The cents are forced to exactly two digits by padding or cutting, not by rounding:
            // ",5" becomes "50" and ",239" becomes "23".
            if (nCount != 2)
            {
                strDecPart = strDecPart.PadRight(2, '0').Substring(0, 2);                
                nCount = 2;                
            }

            try
            {
                // This catches conversion failures of the hand-split integer part, such as letters
                // that remain after the dots are removed.
                num1 = Convert.ToDouble(strIntPart);
            }
            catch (OverflowException)
            {
                return "";
            }
            catch (FormatException)
            {
                return "";
            }
            catch (ArgumentException)
            {
                return "";
            }

            // The limit keeps the integer part within twelve digits, which is four groups of
            // three, all that OlografosIntPart can spell.
            if (num1 < 0 || num1 > 999999999999.99)
                return "";

            // These numbers only drive the zero, singular and plural choices below. The words
            // themselves are built from the digit strings.
            nNomisma = Convert.ToUInt64(strIntPart);
            nLepto = Convert.ToUInt64(strDecPart);

            if (nLepto > 99)
                return "";


            // Exactly 1 takes the singular word, while 0 and anything above 1 take the plural. So
            // "0,01" ends in the singular cents word, and "2,00" uses the plural currency word.
            if (nNomisma > 1 || nNomisma == 0)
                strRetNomisma = strNomismaMulti;
            else
                strRetNomisma = strNomismaSolo;
            if (nLepto > 1 || nLepto == 0)
                strRetLepto = strLeptoMulti;
            else
                strRetLepto = strLeptoSolo;

            // Zero parts are written as "ΜΗΔΕΝ" here, because OlografosIntPart has no word for the
            // digit 0.
            if (nNomisma == 0)
            {
                if (nLepto == 0)
                    return std + "ΜΗΔΕΝ " + strRetNomisma + " ΚΑΙ ΜΗΔΕΝ " + strRetLepto;
                else
                    return std + "ΜΗΔΕΝ " + strRetNomisma + " ΚΑΙ " + OlografosIntPart(strDecPart) + " " + strRetLepto;
            }

            else if (nLepto == 0)
                return std + OlografosIntPart(strIntPart) + " " + strRetNomisma + " ΚΑΙ ΜΗΔΕΝ " + strRetLepto;
            else
                return std + OlografosIntPart(strIntPart) + " " +
                    strRetNomisma + " ΚΑΙ " + OlografosIntPart(strDecPart) + " " + strRetLepto;
        }

        private static string OlografosIntPart(string strNumber)
        {
            // This spells a string of up to twelve digits in upper-case Greek words. Digits are
            // read from the right into a 4x3 grid. Row i is a group of three: 0 for units, 1 for
            // thousands, 2 for millions and 3 for billions. Column j is the units, tens or
            // hundreds digit, and cells past the leftmost digit hold '\0'. Groups are then written
            // from the highest down, each as hundreds, tens and units followed by the group word.
            // For example, "1234" gives "ΧΙΛΙΑ ΔΙΑΚΟΣΙΑ ΤΡΙΑΝΤΑ ΤΕΣΣΕΡΑ ", with a trailing space.
            string str = "";
            char[,] nomisma = new char[4, 3];
            int i, j, len;
            bool bolFilled = false;
            len = strNumber.Length - 1;

            //fill the array
            for (i = 0; i < 4; i++)
            {
                for (j = 0; j < 3; j++)
                {
                    // '\0' marks a position past the leftmost digit. The checks below treat it
                    // like '0' when they decide whether a group has any value.
                    nomisma[i, j] = '\0';

                    if (len < 0) break;

                    nomisma[i, j] = strNumber[len];
                    len--;
                }
            }

            for (i = 3; i >= 0; i--)
            {
                bolFilled = false;
                for (j = 2; j >= 0; j--)
                {
                    // This is the hundreds digit. Stems for 2 to 9 get an ending just below. A 1
                    // writes "ΕΚΑΤΟ" when both the tens and units digits are '0', as in 100, and
                    // "ΕΚΑΤΟΝ" otherwise, as in 120.
                    if (j == 2)
                    {
                        switch (nomisma[i, j])
                        {
                            case '9': str += "ΕΝΝΙΑΚΟΣΙ"; break;
                            case '8': str += "ΟΚΤΑΚΟΣΙ"; break;
                            case '7': str += "ΕΠΤΑΚΟΣΙ"; break;
                            case '6': str += "ΕΞΑΚΟΣΙ"; break;
                            case '5': str += "ΠΕΝΤΑΚΟΣΙ"; break;
                            case '4': str += "ΤΕΤΡΑΚΟΣΙ"; break;
                            case '3': str += "ΤΡΙΑΚΟΣΙ"; break;
                            case '2': str += "ΔΙΑΚΟΣΙ"; break;
                            case '1':
                                if (nomisma[i, 0] == '0' && nomisma[i, 1] == '0')
                                    str += "ΕΚΑΤΟ ";
                                else
                                    str += "ΕΚΑΤΟΝ ";
                                break;
                        }

                        // Stems for 2 to 9 get "ΕΣ " in the thousands group and "Α " in every
                        // other group. So 200 gives "ΔΙΑΚΟΣΙΑ " and 200000 gives "ΔΙΑΚΟΣΙΕΣ
                        // ΧΙΛΙΑΔΕΣ ".
                        if (nomisma[i, j] != '1' && nomisma[i, j] != '0'
                            && nomisma[i, j] != 0)
                        {
                            if (i == 1)
                                str = str + "ΕΣ ";
                            else
                                str += "Α ";
                        }
                    }

                    if (j == 1)
                    {
                        switch (nomisma[i, j])
                        {
                            case '9': str += "ΕΝΝΕΝΗΝΤΑ "; break;
                            case '8': str += "ΟΓΔΟΝΤΑ "; break;
                            case '7': str += "ΕΒΔΟΜΗΝΤΑ "; break;
                            case '6': str += "ΕΞΗΝΤΑ "; break;
                            case '5': str += "ΠΕΝΗΝΤΑ "; break;
                            case '4': str += "ΣΑΡΑΝΤΑ "; break;
                            case '3': str += "ΤΡΙΑΝΤΑ "; break;
                            case '2': str += "ΕΙΚΟΣΙ "; break;
                            // A tens digit of 1 looks at the units digit. 11 and 12 have words of
                            // their own and set bolFilled, so the units step writes nothing. 10
                            // and 13 to 19 write "ΔΕΚΑ " here and the units word follows, so 13
                            // gives "ΔΕΚΑ ΤΡΙΑ ".
                            case '1':
                                if (nomisma[i, j - 1] == '1')
                                {
                                    str += "ΕΝΤΕΚΑ ";
                                    bolFilled = true;
                                }
                                else if (nomisma[i, j - 1] == '2')
                                {
                                    str += "ΔΩΔΕΚΑ ";
                                    bolFilled = true;
                                }
                                else
                                {
                                    str += "ΔΕΚΑ ";
                                }
                                break;
                        }
                    }

                    if (j == 0)
                    {
                        switch (nomisma[i, j])
                        {
                            case '9': str += "ΕΝΝΕΑ "; break;
                            case '8': str += "ΟΚΤΩ "; break;
                            case '7': str += "ΕΠΤΑ "; break;
                            case '6': str += "ΕΞΙ "; break;
                            case '5': str += "ΠΕΝΤΕ "; break;
                            // The digits 3 and 4 take a different form in the thousands group than
                            // elsewhere, so 3000 gives "ΤΡΕΙΣ ΧΙΛΙΑΔΕΣ " while 3 gives "ΤΡΙΑ ".
                            case '4':
                                if (i == 1)
                                    str += "ΤΕΣΣΕΡΙΣ ";
                                else
                                    str += "ΤΕΣΣΕΡΑ ";
                                break;
                            case '3':
                                if (i == 1)
                                    str += "ΤΡΕΙΣ ";
                                else
                                    str += "ΤΡΙΑ ";
                                break;
                            case '2':
                                if (!bolFilled)
                                    str += "ΔΥΟ ";
                                break;
                            // A units digit of 1 writes "ΕΝΑ" outside the thousands group. In the
                            // thousands group it writes "ΜΙΑ" only when that group's tens or
                            // hundreds digit is above '0'. So 1000 gives just "ΧΙΛΙΑ ", while
                            // 21000 gives "ΕΙΚΟΣΙ ΜΙΑ ΧΙΛΙΑΔΕΣ ".
                            case '1':
                                if (!bolFilled && i != 1)
                                    str += "ΕΝΑ ";
                                else if (!bolFilled && (nomisma[i, 1] > '0' || nomisma[i, 2] > '0'))
                                    str += "ΜΙΑ ";
                                break;
                        }
                    }
                }
                // A group word is added only when the group has some digit other than '0', so
                // 1000000 writes nothing for its empty thousands group. The inner loop ends with j
                // at -1, so j > 0 is false, and the singular word is chosen exactly when the
                // group's value is 1. For example, 1000000 gives "ΕΝΑ ΕΚΑΤΟΜΜΥΡΙΟ ".
                if (i == 3)
                    if (nomisma[i, 0] != 0 || nomisma[i, 1] != 0 || nomisma[i, 2] != 0)
                    {
                        if (nomisma[i, 0] != '0' || nomisma[i, 1] != '0' || nomisma[i, 2] != '0')
                        {
                            if (j > 0 || nomisma[i, 0] != '1' ||
                                (nomisma[i, 1] != '0' && nomisma[i, 1] != 0) ||
                                (nomisma[i, 2] != '0' && nomisma[i, 2] != 0))
                                str += "ΔΙΣΕΚΑΤΟΜΜΥΡΙΑ ";
                            else
                                str += "ΔΙΣΕΚΑΤΟΜΜΥΡΙΟ ";
                        }
                    }
                if (i == 2)
                    if (nomisma[i, 0] != 0 || nomisma[i, 1] != 0 || nomisma[i, 2] != 0)
                    {
                        if (nomisma[i, 0] != '0' || nomisma[i, 1] != '0' || nomisma[i, 2] != '0')
                        {
                            if (j > 0 || nomisma[i, 0] != '1' ||
                                (nomisma[i, 1] != '0' && nomisma[i, 1] != 0) ||
                                (nomisma[i, 2] != '0' && nomisma[i, 2] != 0))
                                str += "ΕΚΑΤΟΜΜΥΡΙΑ ";
                            else
                                str += "ΕΚΑΤΟΜΜΥΡΙΟ ";
                        }
                    }
                // With j at -1, j + 1, j + 2 and j + 3 index the units, tens and hundreds digits.
                // "ΧΙΛΙΑ" is used when the thousands group is exactly 1, whether written as "1" or
                // "001", and "ΧΙΛΙΑΔΕΣ" is used for any other non-zero group.
                if (i == 1)
                    if (nomisma[i, 0] != 0 || nomisma[i, 1] != 0 || nomisma[i, 2] != 0)
                    {
                        if (nomisma[i, 0] != '0' || nomisma[i, 1] != '0' || nomisma[i, 2] != '0')
                        {
                            if ((nomisma[i, j + 1] == '1' && nomisma[i, j + 2] == 0) ||
                                (nomisma[i, j + 1] == '1' && nomisma[i, j + 2] == '0' && nomisma[i, j + 3] == '0'))
                                str += "ΧΙΛΙΑ ";
                            else
                                str += "ΧΙΛΙΑΔΕΣ ";
                        }
                    }
            }

            return str;
        }

        public static bool CheckAFM(string afm)
        {
            // The check needs exactly nine characters, and a null argument throws on Length. The
            // first eight digits are weighted 256, 128 and so on down to 2, then summed. The sum
            // mod 11 must equal the ninth digit, except that a remainder of 10 requires a ninth
            // digit of 0. For example, "123456783" sums to 1004, 1004 mod 11 is 3, and the last
            // digit is 3, so it passes.
            if (afm.Length != 9)
                return false;

            bool bret;
            string[] s = { "0", "0", "0", "0", "0", "0", "0", "0", "0" };
            long[] n = new long[9];
            long total, remy;

            try
            {
                // NumberStyles.None accepts digits only, so signs, spaces and separators all fail.
                // Nine digits always fit in an Int32, so this cannot overflow after the length
                // check.
                Int32.Parse(afm, System.Globalization.NumberStyles.None);
            }
            catch
            {
                return false;
            }

            for (int i = 0; i < 9; i++)
            {
                n[i] = Convert.ToInt32(afm.Substring(i, 1));
                s[i] = n[i].ToString();
            }

            total = 256 * n[0] + 128 * n[1] + 64 * n[2] + 32 * n[3] +
                                16 * n[4] + 8 * n[5] + 4 * n[6] + 2 * n[7];
            // Both operands are long, so total / 11 is already integer division, and remy is total
            // mod 11, a value from 0 to 10.
            remy = total - Convert.ToInt32(total / 11) * 11;
            if (remy == 10)
            {
                if (n[8] == 0)
                    bret = true;
                else
                    bret = false;
            }
            else
                if (n[8] == remy)
                    bret = true;
                else
                    bret = false;

            return bret;
        }

        /// <summary>
        /// The three wait-form methods share the form and its thread. A non-null frmWait makes
        /// ShowWaitForm return without starting a new thread.
        /// </summary>
        private static FormWait frmWait = null;
        private static Thread mWaitFormThread = null;
        public static void ShowWaitForm()
        {
            //already exists
            if (frmWait != null)
                return;

            try
            {
                // A new thread creates the form and shows it modally, so the calling thread keeps
                // running while the form runs its own message loop. Any failure to start the
                // thread is ignored.
                mWaitFormThread = new Thread(new ThreadStart(ShowWaitFormCallback));
                // A foreground thread keeps the process running for as long as it is alive.
                // CloseWaitForm is what ends it.
                mWaitFormThread.IsBackground = false;
                // Windows Forms windows need a single-threaded apartment, and the apartment has to
                // be set before Start.
                mWaitFormThread.SetApartmentState(System.Threading.ApartmentState.STA);
                mWaitFormThread.Start();
            }
            catch
            {
            }           
        }
        public static void CloseWaitForm()
        {
            try
            {
                // This ends the wait thread and disposes the form, ignoring any error from either
                // step, then clears both fields so that a later ShowWaitForm starts afresh. Called
                // when no form is shown, both steps throw inside their try blocks and nothing else
                // happens.
                mWaitFormThread.Abort();
            }
            catch
            {
            }
            mWaitFormThread = null;
            try
            {
                frmWait.Dispose();
            }
            catch
            {
            }
            frmWait = null;            
        }
        private static void ShowWaitFormCallback()
        {
            //already exists
            if (frmWait != null)
                return;

            // This runs on the wait thread. ShowDialog blocks that thread in the form's message
            // loop until the form closes or the thread is ended.
            frmWait = new FormWait();
            frmWait.ShowDialog();
        }

        private class Line
        {
            public string TableName = "";
            public int Begin;
            public int End;

            /// <summary>
            /// The two-argument constructor passes -1 for End.
            /// </summary>
            public Line(string aTable, int aBegin, int aEnd)
            {
                Begin = aBegin;
                End = aEnd;
            }
            public Line(string aTable, int aBegin)
                : this(aTable, aBegin, -1)
            { }
        }

        public class Lexer : IDisposable
        {
            /// <summary>
            /// The current mode of the parser
            /// </summary>
            private enum LexelMode
            { Variable, InsideLine, Text }

            /// <summary>
            /// Local version of the variables Hashtable
            /// </summary>
            private Hashtable mVar;
            private Hashtable mLines;                        
            private int mCounter;

            private string GetValue(object aValue)
            {
                // decimal, double and float use the "N" format of the current culture, so 1234.5
                // becomes 1,234.50 under en-US. DateTime uses the short date format, and anything
                // else uses ToString, which turns DBNull into an empty string. A null value throws
                // a NullReferenceException on GetType.
                Type aType = aValue.GetType();

                if (aType == typeof(decimal) ||
                    aType == typeof(double) ||
                    aType == typeof(float))                
                    return string.Format("{0:N}", aValue);                
              
                if (aType == typeof(DateTime))
                    return string.Format("{0:d}", aValue);
               
                return aValue.ToString();
            }

            #region Constructor
            /// <summary>
            /// Object Constructor initializing the variables and the tables
            /// </summary>
            /// <param name="aVar">The hashtable of Variables</param>
            /// <param name="aLines">The hashtable of Lines (tables of data)</param>
            public Lexer(Hashtable aVar, Hashtable aLines)
            {

                // The Hashtables are stored by reference, so changes made by @SETVAR and @LOAD are
                // visible to the caller after parsing.
                mVar = aVar;
                mLines = aLines;                
            }
            #endregion

            #region GetLINESCount
            /// <summary>
            /// Returns the number of rows in table "aKey"
            /// </summary>
            /// <param name="aKey">The name of the LINES table</param>
            /// <returns></returns>
            private int GetLINESCount(string aKey)
            {
                int retValue = 0;

                // A missing name counts as 0 rows. So does an entry that is not a DataTable,
                // because the null from 'as' throws inside the try.
                if (mLines.Contains(aKey))
                    try
                    {
                        retValue = (mLines[aKey] as DataTable).Rows.Count;
                    }
                    catch
                    {
                        retValue = 0;
                    }

                //return the total number of lines of the specified LINES table
                return retValue;
            }
            #endregion

            #region ParseLine
            /// <summary>
            /// Helper Method - Parses each line of the LINES
            /// </summary>
            /// <param name="aTable">The LINES table</param>
            /// <param name="aText">The text to parse</param>
            /// <param name="index">The current row of the LINES table to use</param>
            /// <returns></returns>
            private string ParseLine(string aTable, string aText, int index)
            {
                // The counter rises before the table check, so a call for an unknown table still
                // advances @COUNT.
                mCounter++; //increase the index for each line

                if (!mLines.Contains(aTable))
                    return "";

                // Directives other than @LN[...] are expanded first. The @LN placeholders survive
                // that call, because ParseVariableNew leaves unknown names as they are, and they
                // are filled from the row below.
                string line = ParseTextNew(aText);
                string pattern = @"@LN\[ (?> [^\[\]]+ | \[ (?<num>) | \] (?<-num>) )* (?(num)(?!)) \]";
                Regex rg = new Regex(pattern,
                    RegexOptions.IgnoreCase
                    | RegexOptions.Compiled
                    | RegexOptions.IgnorePatternWhitespace
                    | RegexOptions.CultureInvariant);
                // Matches are taken from the unexpanded aText, and their text is then replaced in
                // the expanded line. The balanced groups let a placeholder contain nested
                // brackets.
                MatchCollection matches = rg.Matches(aText);
                string sLine = "";
                DataTable aDataTable = null;

                // This replaces any @COUNT still left after the expansion above with the current
                // row number.
                line = line.Replace("@COUNT", mCounter.ToString());
                foreach (Match match in matches)
                {
                    try
                    {
                        aDataTable = mLines[aTable] as DataTable;

                        DataRow aDataRow = aDataTable.Rows[index];
                        // The column name is the text between the placeholder's first '[' and the
                        // next ']', so "@LN[Price]" reads column Price from the row at position
                        // index, counted from 0. A missing column or row throws, and the
                        // placeholder stays in the line.
                        sLine = GetValue(aDataRow[match.Value.Split('[')[1].Split(']')[0]]);
                        line = line.Replace(match.Value, sLine);
                    }
                    catch
                    {

                    }
                }
                return line;
            }
            #endregion

            #region ParseVariable
            /// <summary>
            /// Helper Method - Parses each variable
            /// </summary>
            /// <param name="aVar">The variable to parse</param>
            /// <returns></returns>
            private string ParseVariable(string aVar)
            {
                // This expands one directive for ParseText. aParameter is the text between the
                // first '[' and the last ']', so "@VAR[name]" gives "name". With no brackets,
                // Substring throws and aParameter becomes empty. Directive names are matched by
                // exact, case-sensitive prefix.
                string retValue = "";

                string aParameter = "";
                try
                {
                    int first = aVar.IndexOf('[');
                    int count = aVar.LastIndexOf(']') - first - 1;
                    aParameter = aVar.Substring(first + 1, count);
                }
                catch
                {
                    aParameter = "";
                }

                //read from generic variables table
                if (aVar.StartsWith("@VAR["))
                {
                    // An unknown name gives an empty string here, whereas ParseVariableNew keeps
                    // the directive text.
                    if (mVar.Contains(aParameter))
                        retValue = GetValue(mVar[aParameter]);

                    return retValue;
                }
                else
                    if (aVar.StartsWith("@GEN["))
                    {
                        if (Utilities.GEN.Contains(aParameter))
                            retValue = GetValue(Utilities.GEN[aParameter]);

                        return retValue;
                    }

                //For LINES categories
                if (aVar.StartsWith("@FLD["))
                {
                    // @FLD[table, keyField, valueField, id] scans the table for the first row
                    // whose keyField text equals the id and returns that row's valueField. The id
                    // goes through int and back, so " 007" is compared as "7". Any error, such as
                    // a missing table or a non-numeric id, leaves the result empty.
                    try
                    {
                        string sTable = aParameter.Split(',')[0].Trim();
                        string sField = aParameter.Split(',')[1].Trim();
                        string sField2 = aParameter.Split(',')[2].Trim();
                        int nID = Convert.ToInt32(aParameter.Split(',')[3].Trim());

                        DataTable aTable = mLines[sTable] as DataTable;

                        foreach (DataRow aRow in aTable.Rows)
                        {
                            if (aRow[sField].ToString() == nID.ToString())
                            {
                                retValue = GetValue(aRow[sField2]);
                                break;
                            }
                        }

                    }
                    catch
                    { }
                }
                else if (aVar.StartsWith("@LEFT["))
                {
                    // @LEFT[text, n] keeps the first n characters when n is positive and shorter
                    // than the text. A missing or non-numeric n returns the whole text. For
                    // example, "@LEFT[abcdef, 3]" gives "abc".
                    string str = aParameter.Split(',')[0].Trim();
                    int len = -1;
                    try
                    {
                        len = Convert.ToInt32(aParameter.Split(',')[1].Trim());
                    }
                    catch
                    {
                        len = -1;
                    }

                    if (len > 0 && str.Length > len)
                        retValue = GetValue(aVar.Split('[')[1].Split(']')[0].Trim().Substring(0, len));
                    else
                        retValue = GetValue(str);

                }
                else if (aVar.StartsWith("@SUM["))
                {
                    // @SUM[table, field] totals a column with DataTable.Compute. A missing table,
                    // or an empty table whose sum comes back as DBNull, throws inside the try and
                    // gives an empty string.
                    string sTable = aParameter.Split(',')[0].Trim();
                    string sFieldSum = aParameter.Split(',')[1].Trim();

                    DataTable aTable = mLines[sTable] as DataTable;
                    double num = 0;
                    try
                    {
                        num = Convert.ToDouble(aTable.Compute(string.Format("sum({0})", sFieldSum), ""));
                        retValue = GetValue(num);
                    }
                    catch
                    {
                        retValue = "";
                    }
                }
                else if (aVar.StartsWith("@ADD["))
                {
                }
                else
                    if (aVar.StartsWith("@LOAD["))
                    {
                        // @LOAD[name, query] expands the query through ParseText, runs it through
                        // DAL.FetchData and stores the returned table under the name, replacing
                        // any earlier one. On success it writes nothing into the text. On failure
                        // the directive text stays as it was.
                        try
                        {
                            string sTable = aParameter.Split(',')[0].Trim();
                            string SQL = ParseText(aParameter.Split(',')[1].Trim() + "]");

                            DataTable aTable = DAL.FetchData(SQL);

                            if (!mLines.Contains(sTable))
                                mLines.Add(sTable, aTable);
                            else
                                mLines[sTable] = aTable;

                            retValue = "";
                        }
                        catch
                        {
                            retValue = aVar;
                        }
                    }

                return retValue;
            }
            #endregion

            #region GetParameters
            private string[] GetParameters(string aText)
            {
                //find the next instance [
                int start = 0, length = 0;
                start = aText.IndexOf('[');
                length = aText.LastIndexOf(']') - start;
                string val = "";

                //non exists
                if (start == -1 || length == -1)
                    return null;

                //another recursive call to parse any inner embedded patterns i.e @ADD[@FLD[xxx,yyy,zzz],@FLD[kkk,ppp,ggg]]
                string txt = ParseTextNew(aText.Substring(start + 1, length - 1));

                //first tokenize the text (must be parsed first)
                string filter = "([^\",\\r\\n\\t\\s]+)|\"((?:[^\"]|\"\")*)\"";
                // A token is either a run of characters without commas, quotes or whitespace, or a
                // double-quoted string. Doubled quotes inside a quoted token are kept as two quote
                // characters, and only the outer quotes are dropped below.
                Regex regEx = new Regex(filter,
                    RegexOptions.IgnoreCase
                    | RegexOptions.Compiled
                    | RegexOptions.IgnorePatternWhitespace
                    | RegexOptions.CultureInvariant);
                MatchCollection matches = regEx.Matches(txt, 0);

                List<string> matchList = new List<string>();
                //Any matches
                foreach (Match m in matches)
                {
                    if (m.Value != null && m.Value != "")
                    {
                        val = m.Value;
                        if (val.StartsWith("\""))
                            val = val.Substring(1, val.Length - 1);
                        if (val.EndsWith("\""))
                            val = val.Substring(0, val.Length - 1);
                        matchList.Add(val);
                    }
                }

                return matchList.ToArray();
            }
            #endregion

            #region ParseVariableNew
            /// <summary>
            /// Helper Method - Parses each variable
            /// </summary>
            /// <param name="aVar">The variable to parse</param>
            /// <returns></returns>
            private string ParseVariableNew(string aVar)
            {                
                // This expands one directive found by ParseTextNew. The name before the first '['
                // is upper-cased, so @var[x] and @VAR[x] act alike. Each branch checks its
                // argument count and returns the directive text unchanged when the count does not
                // fit. Any exception and any unknown name also return the directive text
                // unchanged.
                string retValue = "";

                try
                {
                // Get the variable
                string VAR = aVar.Split('[')[0].ToUpper();

                if (VAR == "@ADD")
                {
                    string[] p = this.GetParameters(aVar);
                    //check parameters
                    if (p == null || p.Length != 2)
                        return aVar;


                    // Both arguments are expanded and must parse as numbers under the current
                    // culture. For example, @ADD[2, 3] gives GetValue(5.0), which is "5.00" under
                    // en-US.
                    double num1 = Convert.ToDouble(ParseTextNew(p[0]));
                    double num2 = Convert.ToDouble(ParseTextNew(p[1]));

                    retValue = GetValue(num1 + num2);
                }
                else
                    if (VAR == "@COUNT")
                    {
                        // This is the current value of mCounter. Outside an @LNS block it holds
                        // whatever the last block left, or 0 before any block has run.
                        retValue = mCounter.ToString();
                    }
                    else
                    if (VAR == "@FLD")
                    {
                        string[] p = this.GetParameters(aVar);
                        //check parameters
                        if (p == null || p.Length != 4)
                            return aVar;                        

                        string sTable = p[0];
                        string sField = p[1];
                        string sField2 = p[2];
                        // The id must be an integer. The row is found with DataTable.Select using
                        // the filter keyField = id.
                        int nID = Convert.ToInt32(p[3]);

                        //check whether it's the correct LINE's table name
                        if (!mLines.ContainsKey(sTable))
                            return aVar;

                        DataTable aTable = mLines[sTable] as DataTable;

                        //find matches
                        DataRow[] rows = aTable.Select(string.Format("{0}={1}", sField, nID));

                        // Only the first matching row is used. A missing table or no match keeps
                        // the directive text.
                        if(rows == null || rows.Length == 0)
                            return aVar;                        

                        // The stored field text is itself expanded, so a table cell can hold
                        // directives.
                        retValue = ParseTextNew(rows[0][sField2].ToString());
                        retValue = GetValue(retValue);
                    }
                    else
                        if (VAR == "@GEN")
                        {
                            //get the parameters
                            string[] p = this.GetParameters(aVar);
                            //check parameters
                            if (p == null)
                                return aVar;

                            // The key is expanded before the lookup, and an unknown key keeps the
                            // directive text.
                            string sKey = ParseTextNew(p[0]);
                            if (Utilities.GEN.Contains(sKey))
                                retValue = GetValue(Utilities.GEN[sKey]);
                            else 
                                retValue = aVar;                            
                        }
                        else
                            if (VAR == "@LEFT")
                            {
                                // A non-numeric n throws and the directive text stays. An n of 0
                                // or below, or an n not shorter than the text, returns the text
                                // whole.
                                int len = -1;

                                //get the parameters
                                string[] p = this.GetParameters(aVar);
                                //check parameters
                                if (p == null || p.Length != 2)
                                    return aVar;

                                //get variable
                                string str = ParseTextNew(p[0]);
                                len = Convert.ToInt32(ParseTextNew(p[1].Trim()));

                                if (len > 0 && str.Length > len)
                                    retValue = GetValue(str.Substring(0, len));
                                else
                                    retValue = GetValue(str);
                            }
                            else
                                if (VAR == "@LNS")
                                {
                                    //reset the counter
                                    mCounter = 0;
                                    //get the name
                                    string sTable = ParseTextNew(aVar.Split('[')[1].Split(']')[0].Trim());

                                    //find how many lines in the LINES table
                                    int nLINESCount = GetLINESCount(sTable);

                                    //String Matching!pattern for parsing (whitespaces IGNORED)                                
                                    string pattern1 = @"@LNS\[ (?> [^\[\]]+ | \[ (?<num>) | \] (?<-num>) )* (?(num)(?!)) \]";
                                    // aVar here is the whole @LNS[...] ... @LNE block that
                                    // ParseTextNew matched. This pattern finds the block's header
                                    // so that it can be cut out, leaving only the row template.
                                    Regex rg = new Regex(pattern1,
                                        RegexOptions.IgnoreCase
                                        | RegexOptions.Compiled
                                        | RegexOptions.IgnorePatternWhitespace
                                        | RegexOptions.CultureInvariant);
                                    MatchCollection matches = rg.Matches(aVar, 0);
                                    Match match = matches[0];

                                    // The template, without its header and @LNE, is filled once
                                    // per row by ParseLine with the row index running from 0 to
                                    // the row count minus 1. A table with no rows produces an
                                    // empty string. The joined rows are then expanded once more.
                                    StringBuilder sb = new StringBuilder();
                                    //loop through LINES
                                    for (int i = 0; i < nLINESCount; i++)
                                    {
                                        //append
                                        sb.Append(ParseLine(sTable, aVar.Replace(match.Value, "").Replace("@LNE", ""), i));
                                    }
                                    retValue = ParseTextNew(sb.ToString());
                                }
                                else
                                    if (VAR == "@LOAD")
                                    {
                                        //get the parameters
                                        string[] p = this.GetParameters(aVar);
                                        //check parameters
                                        if (p == null || p.Length != 2)
                                            return aVar;

                                        //get variables
                                        string sTable = p[0];
                                        // The query text is expanded before it runs, so it can
                                        // contain @VAR or @GEN values. The table name is used
                                        // exactly as tokenized.
                                        string SQL = ParseTextNew(p[1]);
                                        
                                        DataTable aTable = DAL.FetchData(SQL);

                                        // Adding the table or overwriting the existing entry lets
                                        // repeated @LOAD directives with the same name run without
                                        // a duplicate-key exception.
                                        if (!mLines.ContainsKey(sTable))
                                            mLines.Add(sTable, aTable);
                                        else
                                            mLines[sTable] = aTable;

                                        //result
                                        retValue = "";
                                    }
                                    else
                                        if (VAR == "@OLOGRAFOS")
                                        {
                                            string nomisma = "EUR";
                                            int first = 0, count = 0;
                                            // The amount is everything between the first '[' and
                                            // the last ']'. It is expanded, parsed as a double and
                                            // turned back into a string under the current culture
                                            // before Olografos splits it on ','. Under el-GR,
                                            // 1234.5 becomes "1234,5" and reads as 1234 euros and
                                            // 50 cents. A directive with no '[' returns null, not
                                            // the directive text.
                                            first = aVar.IndexOf('[');
                                            count = aVar.LastIndexOf(']') - first;
                                            if (first == -1 || count == -1)
                                                return null;

                                            string valeur = ParseTextNew(aVar.Substring(first + 1, count - 1));

                                            double nomorio = Convert.ToDouble(valeur.Trim());
                                            retValue = Utilities.Olografos(nomorio.ToString(), nomisma);
                                        }
                                        else
                                            if (VAR == "@SETGEN")
                                            {
                                                //get the parameters
                                                string[] p = this.GetParameters(aVar);
                                                //check parameters
                                                if (p == null || p.Length != 2)
                                                    return aVar;


                                                //setgen["key name", variable value]
                                                string aKey = p[0];
                                                // @SETGEN[key, value] stores the expanded value as a
                                                // string in the shared GEN table, adding the key or
                                                // overwriting it, and writes nothing into the text.
                                                string aValue = ParseTextNew(p[1]);

                                                if (!GEN.Contains(aKey))
                                                    GEN.Add(aKey, aValue);
                                                else
                                                    GEN[aKey] = aValue;

                                                retValue = "";
                                            }
                                            else
                                                if (VAR == "@SETVAR")
                                                {
                                                    //get the parameters
                                                    string[] p = this.GetParameters(aVar);
                                                    //check parameters
                                                    if (p == null || p.Length != 2)
                                                        return aVar;

                                                    //@setvar["keyname",variable value]
                                                    string aKey = p[0];
                                                    // This works the same way for the variables table
                                                    // given to the constructor, so later @VAR[key]
                                                    // directives in the same text see the new value.
                                                    string aValue = ParseTextNew(p[1]);

                                                    if (!mVar.Contains(aKey))
                                                        mVar.Add(aKey, aValue);
                                                    else
                                                        mVar[aKey] = aValue;

                                                    retValue = "";
                                                }
                                                    else
                                                        if (VAR == "@SUM")
                                                        {
                                                            //get the parameters
                                                            string[] p = this.GetParameters(aVar);
                                                            //check parameters
                                                            if (p == null || p.Length != 2)
                                                                return aVar;

                                                            //variables
                                                            string sTable = p[0];
                                                            string sFieldSum = ParseTextNew(p[1]);

                                                            // For an empty table, Compute returns DBNull, which
                                                            // is taken as 0. A missing table throws on Compute
                                                            // and keeps the directive text.
                                                            DataTable aTable = mLines[sTable] as DataTable;
                                                            double num = 0;
                                                            object sum = aTable.Compute(string.Format("sum({0})", sFieldSum), "");
                                                            num = sum is DBNull ? 0 : Convert.ToDouble(sum);
                                                            retValue = GetValue(num);
                                                        }
                                                    else
                                                            if (VAR == "@VAR")
                                                            {
                                                                //get the parameters
                                                                string[] p = this.GetParameters(aVar);
                                                                //check parameters
                                                                if (p == null)
                                                                    return aVar;

                                                                // This reads the variables table given to the
                                                                // constructor. An unknown key keeps the directive
                                                                // text.
                                                                string sKey = ParseTextNew(p[0]);
                                                                if (mVar.Contains(sKey))
                                                                    retValue = GetValue(mVar[sKey]);
                                                                else
                                                                    retValue = aVar;
                                                            }
                                                            else
                                                                retValue = aVar; //prevent further expansion                                   
                }
                catch
                {
                    retValue = aVar;
                }

                return retValue;
            }
            #endregion                      
                        
            public string ParseTextNew(string aText)
            {
                string aReturn = aText;

                //String Matching!None can be included in the same block without the other
                //pattern for parsing (whitespaces IGNORED) no variable length variables !!!
                string pattern2 = @"(@COUNT |@LNS\[.*?\](.|\r|\n)*?@LNE |@[a-z|A-Z]*\[ (?> [^\[\]]+ | \[ (?<num>) | \] (?<-num>) )* (?(num)(?!)) \])"; //C#
                Regex rg = new Regex(pattern2, 
                    RegexOptions.IgnoreCase
                    | RegexOptions.Compiled
                    | RegexOptions.IgnorePatternWhitespace
                    | RegexOptions.CultureInvariant);

                // All matches are found in the text as it was before any expansion. Text produced
                // by one expansion is not rescanned by this loop, though the handlers expand their
                // own arguments.
                MatchCollection matches = rg.Matches(aReturn, 0);

                string sRes = "";
                int ind;

                foreach (Match match in matches)
                {
                    sRes = ParseVariableNew(match.Value);
                    // IndexOf finds the first occurrence in the current text, so identical
                    // directives are replaced one after another in text order.
                    ind = aReturn.IndexOf(match.Value);

                    //using insert to match variable's case senstivity
                    aReturn = aReturn.Remove(ind, match.Length).Insert(ind, sRes);

                    // Pending window messages are processed between expansions, so the UI keeps
                    // repainting during slow steps such as @LOAD queries. Other event handlers can
                    // also run in the middle of parsing.
                    Application.DoEvents();
                }

                return aReturn;
            }

            #region ParseText 
            /// <summary>
            /// Helper Method for parsing a string
            /// </summary>
            /// <param name="aText">The text to parse</param>
            /// <returns></returns>
            public string ParseText(string aText)
            {
                // This expands text in fixed passes, using patterns that stop at the first ']', so
                // an argument cannot hold a nested directive unless an earlier pass has already
                // replaced it. @LOAD runs first so that its tables exist for the later passes.
                string aReturn = aText;

                string pattern3 = @"(@LOAD\[.*?\])";
                Regex rg = new Regex(pattern3);                
                MatchCollection matches = rg.Matches(aReturn, 0);

                string sRes;
                foreach (Match match in matches)
                {
                    sRes = ParseVariable(match.Value);
                    // String.Replace changes every copy of the matched text at once. Later
                    // identical matches still call ParseVariable but find nothing left to replace.
                    aReturn = aReturn.Replace(match.Value, sRes);
                }
                

                // In the second pass, each @LNS[table] ... @LNE block is replaced by its body
                // filled once per row through ParseLine. The counter is reset for each block, and
                // the table name is the text inside the header's brackets, untrimmed.
                string pattern2 = @"(@LNS\[.*?\](.|\r|\n)*?@LNE)";
                string pattern22 = @"@LNS\[.*?\]";
                rg = new Regex(pattern2);
                matches = rg.Matches(aReturn, 0);
                foreach (Match match in matches)
                {
                    mCounter = 0;

                    Regex rg2 = new Regex(pattern22);
                    Match match2 = rg2.Match(match.Value);

                    string sTable = match2.Value.Split('[')[1].Split(']')[0];
                    int nLINESCount = GetLINESCount(sTable);

                    string sRes2 = "";
                    for (int i = 0; i < nLINESCount; i++)
                        sRes2 += ParseLine(sTable, match.Value.Replace(match2.Value, "").Replace("@LNE", ""), i);

                    aReturn = aReturn.Replace(match.Value, sRes2);
                }

                //String Matching!None can be included in the same block without the other
                //pattern for parsing (whitespaces IGNORED) no variable length variables !!!
                string pattern1 = @"(@GEN\[.*?\]|@VAR\[.*?\]|@FLD\[.*?\]|@SUM\[.*?\])"; //C#                
                // The third pass handles @GEN, @VAR, @FLD and @SUM, which give an empty string for
                // unknown names.
                rg = new Regex(pattern1);
                matches = rg.Matches(aReturn, 0);                

                string sRes1;
                foreach (Match match in matches)
                {
                    sRes1 = ParseVariable(match.Value);
                    aReturn = aReturn.Replace(match.Value, sRes1);
                }

                //String Matching!None can be included in the same block without the other
                //pattern for parsing (whitespaces IGNORED) no variable length variables !!! LEFT & RIGHT are separate due to "(...length)" parameter
                pattern3 = @"@LEFT\[.*?\]";//@LEFT[@VAR[devid], 10]
                // @LEFT runs last, so a directive nested in its first argument, such as an @VAR,
                // has already been replaced, and the match then ends at @LEFT's own ']'.
                rg = new Regex(pattern3);                
                matches = rg.Matches(aReturn, 0);

                string sRes3;
                foreach (Match match in matches)
                {
                    sRes3 = ParseVariable(match.Value);
                    aReturn = aReturn.Replace(match.Value, sRes3);
                }

                return aReturn;
            }

            /// <summary>
            /// Parses the contents of the Print file and extracts the variables
            /// to be expanded
            /// </summary>
            /// <param name="aFilename">The path to the print file</param>
            /// <returns>The parsed text</returns>            
            public string Parse(string aFilename)
            {
                // A missing file returns a message naming the file and Application.StartupPath
                // instead of throwing, so the caller gets that message as the parsed output. A
                // relative aFilename is resolved against the current directory.
                if (!File.Exists(aFilename))
                    return string.Format("Το αρχείο εκτύπωσης {0} δεν βρέθηκε στο φάκελο {1}", aFilename, Application.StartupPath);

                FileStream fs = new FileStream(aFilename, FileMode.Open);
                StreamReader sr = new StreamReader(fs);

                // The whole file is read at once. StreamReader reads it as UTF-8 unless a byte
                // order mark names another encoding.
                string txt = sr.ReadToEnd();
                sr.Close();
                sr.Dispose();
                sr = null;
                fs.Close();
                fs.Dispose();
                fs = null;

                return ParseTextNew(txt);
            }
            #endregion

            /// <summary>
            /// Dispose does nothing here, and the tables stay with the caller.
            /// </summary>
            public void Dispose()
            {                
            }
        }

        /// <summary>
        /// Structure that holds the application settings
        /// </summary>
        [Serializable]
        public class SettingsData
        {
            /// <summary>
            /// The fields start as empty strings, so settings files that omit an element still
            /// deserialize to values that ConnectionString can Trim. The port starts at 0.
            /// </summary>
            private string mDBServer = "";            
            private string mDBName = "";            
            private string mDBUser = "";            
            private string mDBPassword = "";
            private int mDBPort;

            public string DBServer
            {
                get { return mDBServer; }
                set { mDBServer = value; }
            }

            public int DBPort
            {
                get { return mDBPort; }
                set { mDBPort = value; }
            }

            public string DBName
            {
                get { return mDBName; }
                set { mDBName = value; }
            }

            public string DBUser
            {
                get { return mDBUser; }
                set { mDBUser = value; }
            }

            public string DBPassword
            {
                get { return mDBPassword; }
                set { mDBPassword = value; }
            }
        }

        /// <summary>
        /// Object that is responsilbe for reading/writing app settings
        /// </summary>
        public class SettingsManager : IDisposable
        {            
            /// <summary>
            /// This is a relative name, so the file is looked up in the process's current directory
            /// unless Filename is set to a full path.
            /// </summary>
            private string mFilename = "settings.dat";
           
            private SettingsData mData;

            /// <summary>
            /// The instance is created on the first read of Instance and kept for the process. The
            /// constructor is private, so Instance is the only way to obtain one.
            /// </summary>
            private static SettingsManager mInstance = null;

            public string Filename
            {
                get { return mFilename; }
                set { mFilename = value; }
            }
            
            /// <summary>
            /// Returns the settings
            /// </summary>
            public SettingsData Data
            {
                get { return mData; }
            }
            
            /// <summary>
            /// Returns the instanse of the object
            /// </summary>
            public static SettingsManager Instance
            {
                get
                {
                    if (mInstance == null) mInstance = new SettingsManager();
                    return mInstance;
                }
            }

            /// <summary>
            /// Class constructor
            /// </summary>            
            private SettingsManager()
            {
                // After construction Data is never null. Until Load succeeds it holds the empty
                // defaults.
                mData = new SettingsData();
            }

            public void Dispose()
            {
            }

            /// <summary>
            /// Loads the settings to memory
            /// </summary>
            /// <returns></returns>
            public bool Load()
            {
                //check whether the file exists
                if (!File.Exists(mFilename)) return false;

                // FileShare.None keeps other opens of the file out while it is being read. Content
                // that is not valid SettingsData XML returns false and keeps the previous Data.
                FileStream fs = new FileStream(mFilename, FileMode.Open, FileAccess.Read, FileShare.None);
                XmlSerializer xs = new XmlSerializer(typeof(SettingsData));
                try
                {
                    object o = xs.Deserialize(fs);
                    SettingsData aData = (SettingsData)o;
                    
                    //Get the SettingsData object & dispose the previous ones
                    mData = null;
                    mData = aData;
                }
                catch
                {
                    //something went wrong
                    fs.Close();
                    return false;
                }
                fs.Close();
                return true;
            }

            /// <summary>
            /// Saves the settings to the file
            /// </summary>
            /// <returns></returns>
            public bool Save()
            {
                //check whether data object is there
                if (mData == null) return false;

                // FileMode.Create truncates any existing file, so the file holds only the latest
                // settings. XmlSerializer writes each public property as an element.
                FileStream fs = new FileStream(mFilename, FileMode.Create, FileAccess.Write, FileShare.None);
                XmlSerializer xs = new XmlSerializer(typeof(SettingsData));

                //Serialize the object to a file
                xs.Serialize(fs, mData);
                fs.Close();
                return true;
            }

            /// <summary>
            /// Returns the database connection string
            /// </summary>           
            public string ConnectionString
            {
                // The string is built from the singleton's Data, which is this same object when it
                // is reached through Instance. A blank server, user or password gives an empty
                // string, and the database name is not used. The server and port are joined with
                // ':', so server db1 and port 5000 give "data source=db1:5000".
                get
                {
                    //retrieve settings
                    SettingsData aData = mInstance.Data;

                    if (aData.DBServer.Trim().Length == 0) return "";                
                    if (aData.DBUser.Trim().Length == 0) return "";                
                    if (aData.DBPassword.Trim().Length == 0) return "";

                    // The pool and timeout options after the password are the same on every call;
                    // only the four settings vary.
                    string connString = "data source={0}:{1}; user id={2}; password={3}; Min Pool Size=10; Connection Lifetime=120; " +
                        "Connection Timeout=60; Incr Pool Size=5; Decr Pool Size=2;";

                    return string.Format(connString, aData.DBServer, aData.DBPort, aData.DBUser, aData.DBPassword);                    
                }
            }
        }
    }
}
