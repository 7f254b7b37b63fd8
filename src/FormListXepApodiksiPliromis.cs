/*
 * Lists payments from payxep in a search grid and opens FormDetailsXepApodiksiPliromis for a
 * chosen row. The SQL joins each payment to its xepmast row and that row's synalmast party, so the
 * grid shows the supplier's combined name beside the payment. Each search entry appends its own
 * where and order by to that select.
 */
using System;
using System.Data;

namespace ObriTix
{
    public partial class FormListXepApodiksiPliromis : FormTemplateList
    {
        const string SQL = "select payxId,payxHmerPlir,payxXepId,synalmEpitheto || ' ' || synalmOnoma || ' /' || synalmPatronymo as Onomateponymo,payxTroposPlirId,payxArithEpitagis,payxPoso,payxPosoKratisis from payxep inner join xepmast on payxXepId=xepmId inner join synalmast on xepmSynalId=synalmId ";

        public FormListXepApodiksiPliromis()
            : base(typeof(FormDetailsXepApodiksiPliromis))
        {
            InitializeComponent();
            // a payment is final: it is never deleted
            SetButtonPermissions(true, false, true);
        }

        protected override int GetCurrentRowId(DataRow dr)
        {
            try
            {
                return Convert.ToInt32(dr["payxId"]);
            }
            catch
            {
                return 0;
            }
        }

        protected override void SetUpDataGrid()
        {
            Utilities.AddTextBoxToGrid(grid, true, true, "payxId", "Α/Α", "payxId");
            Utilities.AddDateTimePickerToGrid(grid, true, true, "payxHmerPlir", "Ημ/νία Πληρωμής", "payxHmerPlir");
            Utilities.AddTextBoxToGrid(grid, true, true, "payxXepId", "Α/Α ΧΕΠ", "payxXepId");
            Utilities.AddTextBoxToGrid(grid, true, true, "Onomateponymo", "Προμηθευτής", "Onomateponymo");
            // The payment method column keeps payxTroposPlirId as its value and shows the matching
            // genvTitle from the KAT_TROPOS_PLIR genvar category.
            Utilities.AddComboBoxToGrid(grid, true, true, "payxTroposPlirId", "Τρόπος Πληρωμής", "payxTroposPlirId", "genvTitle", "genvId", DAL.GetVariablesByCategory("KAT_TROPOS_PLIR", true));
            Utilities.AddTextBoxToGrid(grid, true, true, "payxArithEpitagis", "Αριθμός Επιταγής", "payxArithEpitagis");
            Utilities.AddCurrencyToGrid(grid, true, true, "payxPoso", "Ποσό Πληρωμής", "payxPoso");
            Utilities.AddCurrencyToGrid(grid, true, true, "payxPosoKratisis", "Ποσό Κρατήσεων", "payxPosoKratisis");
        }

        protected override void SetUpSearchList()
        {
            // The id is cast to text so a prefix like works, and OracleConnection.Translate
            // rewrites VARCHAR2 to varchar for PostgreSQL; if {0} is 12, ids 12, 120 and 1234
            // match.
            AddSQLToList("Α/Α", SQL + "where cast(payxId as VARCHAR2(20)) like '{0}%' order by payxId");
            // The date is compared for equality as a quoted literal, which the connection's
            // DateStyle option reads day-first.
            AddSQLToList("Ημ/νία Πληρωμής", SQL + "where payxHmerPlir = '{0}' order by payxHmerPlir");
            AddSQLToList("Α/Α ΧΕΠ", SQL + "where cast(payxXepId as VARCHAR2(20)) like '{0}%' order by payxXepId");
            AddSQLToList("Προμηθευτής", SQL + "where lower(synalmEpitheto || ' ' || synalmOnoma || ' /' || synalmPatronymo) like lower('%{0}%') order by Onomateponymo");
        }
    }
}
