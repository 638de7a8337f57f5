using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using common;
using LoanCenter;

namespace AccountingEngin
{
    /// <summary>
    /// تنظيمات حسابداري و وام صندوق که در جدول Setting نگهداري مي شوند.
    /// LoadSetting آنها را در AccountingVariables، LoanManager، Member و AppSetting مي گذارد و
    /// LoadLoanRange بازه هاي تعداد اقساط وام (VamGhestRange) را مي خواند. فرم فقط مقادير ثبت شده را نشان مي دهد.
    /// </summary>
    public partial class frmAccountingSetting : Form
    {
        public frmAccountingSetting()
        {
            InitializeComponent();
            LoadData();
        }

        /// <summary>
        /// Lists every column of the Setting row with its stored value.
        /// </summary>
        private void LoadData()
        {
            dgv1.Rows.Clear();
            DBAccess db = commonFunction.getDB("Setting");
            DataSet ds = db.GetDataSet();
            db.Clear();
            if (commonFunction.isDataSetEmpty(ds)) return;

            DataRow row = ds.Tables[0].Rows[0];
            foreach (DataColumn column in ds.Tables[0].Columns)
                dgv1.Rows.Add(column.ColumnName, row[column].ToString());
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmAccountingSetting_KeyDown(object sender, KeyEventArgs e)
        {
            Common.CF.HandleKeyDown(this, sender, e);
        }

        #region Loaders

        /// <summary>
        /// تنظيمات ثبت شده در جدول Setting (سال مالي جاري، حسابها، وام و چاپ)، صاحبان امضاي صندوق
        /// و عنوان صندوق loanCenterID را بار مي کند. ستوني که وجود ندارد يا خالي است مقدار فعلي را تغيير نمي دهد.
        /// </summary>
        public static void LoadSetting(long loanCenterID)
        {
            DBAccess db = commonFunction.getDB("Setting");
            DataSet ds = db.GetDataSet();
            db.Clear();

            DataRow r = null;
            if (!commonFunction.isDataSetEmpty(ds))
                r = ds.Tables[0].Rows[0];

            if (r != null)
            {
                // Account ids
                AccountingVariables.OperatorSalaryPaymentAccountId = ReadLong(r, "OperatorSalaryPaymentAccountId", AccountingVariables.OperatorSalaryPaymentAccountId);
                AccountingVariables.StuffOvertimePaymentAccountId = ReadLong(r, "StuffOvertimePaymentAccountId", AccountingVariables.StuffOvertimePaymentAccountId);
                AccountingVariables.TransferCapitalRemainAccountId = ReadLong(r, "TransferCapitalRemainAccountId", AccountingVariables.TransferCapitalRemainAccountId);
                AccountingVariables.TransferLoanRemainAccountId = ReadLong(r, "TransferLoanRemainAccountId", AccountingVariables.TransferLoanRemainAccountId);
                AccountingVariables.BedehkaranMotefaregheAccountId = ReadLong(r, "BedehkaranMotefaregheAccountId", AccountingVariables.BedehkaranMotefaregheAccountId);
                AccountingVariables.BestankaranMotefaregheAccountId = ReadLong(r, "BestankaranMotefaregheAccountId", AccountingVariables.BestankaranMotefaregheAccountId);
                AccountingVariables.SoodeAnbashtehAccountId = ReadLong(r, "SoodeAnbashtehAccountId", AccountingVariables.SoodeAnbashtehAccountId);
                AccountingVariables.TarafHesabKarmozeAccountId = ReadLong(r, "TarafHesabKarmozeAccountId", AccountingVariables.TarafHesabKarmozeAccountId);
                AccountingVariables.BedehiNamoshakhasAccountId = ReadLong(r, "BedehiNamoshakhasAccountId", AccountingVariables.BedehiNamoshakhasAccountId);
                AccountingVariables.SarmayeNamoshakhasAccountId = ReadLong(r, "SarmayeNamoshakhasAccountId", AccountingVariables.SarmayeNamoshakhasAccountId);
                AccountingVariables.KholaseHesabSoodZianAccountId = ReadLong(r, "KholaseHesabSoodZianAccountId", AccountingVariables.KholaseHesabSoodZianAccountId);
                AccountingVariables.TarazEkhtetahiehAccountId = ReadLong(r, "TarazEkhtetahiehAccountId", AccountingVariables.TarazEkhtetahiehAccountId);
                AccountingVariables.HazinehBelaAvazAccountId = ReadLong(r, "HazinehBelaAvazAccountId", AccountingVariables.HazinehBelaAvazAccountId);
                // The three fee accounts are kept under column names without the AccountId suffix.
                AccountingVariables.KarmozeTahaghoghNayafteSaleJariAccountId = ReadLong(r, "KarmozeTahaghoghNayafteSaleJari", AccountingVariables.KarmozeTahaghoghNayafteSaleJariAccountId);
                AccountingVariables.KarmozeSaleJariAccountId = ReadLong(r, "KarmozeSaleJari", AccountingVariables.KarmozeSaleJariAccountId);
                AccountingVariables.KarmozeSalhayeAtiAccountId = ReadLong(r, "KarmozeSalhayeAti", AccountingVariables.KarmozeSalhayeAtiAccountId);

                // Document title, print flags and the fund's registration details
                AccountingVariables.DocTitle_MainFirstDoc = ReadString(r, "DocTitle_MainFirstDoc", AccountingVariables.DocTitle_MainFirstDoc);
                AccountingVariables.DocNoMustBeshowInPrint = ReadLong(r, "DocNoMustBeshowInPrint", AccountingVariables.DocNoMustBeshowInPrint ? 1 : 0) == 1;
                AccountingVariables.ShowDocSameInput = ReadLong(r, "ShowDocSameInput", AccountingVariables.ShowDocSameInput ? 1 : 0) == 1;
                AccountingVariables.KarmozdReduceFromVam = (short)ReadLong(r, "KarmozdReduceFromVam", AccountingVariables.KarmozdReduceFromVam);
                AccountingVariables.DisplayJozTitleAndAmount = (short)ReadLong(r, "DisplayJozTitleAndAmount", AccountingVariables.DisplayJozTitleAndAmount);
                AccountingVariables.SahmAmount = ReadDecimal(r, "SahmAmount", AccountingVariables.SahmAmount);
                AccountingVariables.SarmayeSabti = ReadDecimal(r, "SarmayeSabti", AccountingVariables.SarmayeSabti);
                AccountingVariables.SarmayeSabtiAlalHesab = ReadDecimal(r, "SarmayeSabtiAlalHesab", AccountingVariables.SarmayeSabtiAlalHesab);
                AccountingVariables.RegistNumber = ReadString(r, "RegistNumber", AccountingVariables.RegistNumber);
                AccountingVariables.OstanURL = ReadString(r, "OstanURL", AccountingVariables.OstanURL);

                // Fund type and report title, as frmLoanSetting saves them
                AppSetting.SandooghType = (SandooghTypes)ReadLong(r, "IsEtebarat", (long)AppSetting.SandooghType);
                AppSetting.ReportTitleForEtebar = ReadString(r, "ReportTitleForEtebar", AppSetting.ReportTitleForEtebar);

                // Loan settings, the reverse of frmLoanSetting.SaveSetting
                Common.LoanManager.SarmayeZarib = ReadDecimal(r, "SarmayeZarib", Common.LoanManager.SarmayeZarib);
                Common.LoanManager.SarmayeZarib2 = ReadDecimal(r, "SarmayeZarib2", Common.LoanManager.SarmayeZarib2);
                Common.LoanManager.LoanMaxAmount = ReadLong(r, "LoanAmountMax", Common.LoanManager.LoanMaxAmount);
                // LoanFee is stored as the fraction times 1000: 15 is 1.5 percent, 0.015.
                if (HasValue(r, "LoanFee"))
                    Common.LoanManager.LoanFee = (float)(Convert.ToDouble(r["LoanFee"]) / 1000.0);
                Common.LoanManager.UseSingleVamType = ReadLong(r, "UseSingleVamType", Common.LoanManager.UseSingleVamType ? 1 : 0) > 0;
                Common.LoanManager.NahveyeMohasebeyeKarmozd = (int)ReadLong(r, "NahveyeMohasebeyeKarmozd", Common.LoanManager.NahveyeMohasebeyeKarmozd);
                Common.LoanManager.NahveyeDaryaftKarmozd = (int)ReadLong(r, "NahveyeDaryaftKarmozd", Common.LoanManager.NahveyeDaryaftKarmozd);
                Member.MinWaiteAfterEsterdad = ReadLong(r, "MinWaiteAfterEsterdad", Member.MinWaiteAfterEsterdad);
                Member.ShredShareAmountMin = ReadLong(r, "PareSahamMin", Member.ShredShareAmountMin);
            }

            AccountingVariables.FiscalYearId = GetCurrentFiscalYearId(r);
            LoadOrgTitle(loanCenterID);
            LoadSigners();
            // The operators' fee-share table has no stored form; this is its only source.
            AccountingVariables.CreateOperatorPartRangesSample();
        }

        /// <summary>
        /// بازه هاي مبلغ وام و تعداد اقساط هر بازه از جدول VamGhestRange، به ترتيب مبلغ؛ بدون سطر null
        /// </summary>
        public static LoanRangeClass[] LoadLoanRange()
        {
            DBAccess db = commonFunction.getDB("VamGhestRange");
            db.SetOrderBy("ToAmount");
            DataSet ds = db.GetDataSet();
            db.Clear();
            if (commonFunction.isDataSetEmpty(ds)) return null;

            LoanRangeClass[] ranges = new LoanRangeClass[ds.Tables[0].Rows.Count];
            long min = 0;
            for (int i = 0; i < ranges.Length; i++)
            {
                DataRow dr = ds.Tables[0].Rows[i];
                ranges[i] = new LoanRangeClass();
                ranges[i].Min = min;
                ranges[i].Max = Convert.ToInt64(dr["ToAmount"]);
                ranges[i].GhestCount = Convert.ToInt32(dr["GhestCount"]);
                // Each range starts just above the previous upper bound.
                min = ranges[i].Max + 1;
            }
            return ranges;
        }

        /// <summary>
        /// The year kept in Setting.fiscalYearId (written when a year is closed); when it is not a
        /// known year, the year that holds today's date, or else the latest year; -1 with no years.
        /// </summary>
        private static long GetCurrentFiscalYearId(DataRow r)
        {
            FiscalYears.loadFiscalYears();
            if (FiscalYears.fiscalYears == null) return -1;

            long stored = r == null ? -1 : ReadLong(r, "fiscalYearId", -1);
            foreach (FiscalYearClass fy in FiscalYears.fiscalYears)
                if (fy.fiscalYearId == stored) return stored;

            long today = DateTimeManager.GetNowDateLong();
            foreach (FiscalYearClass fy in FiscalYears.fiscalYears)
                if (fy.startDate <= today && today <= fy.endDate) return fy.fiscalYearId;

            // The cache is ordered by startDate, so the last entry is the latest year.
            return FiscalYears.fiscalYears[FiscalYears.fiscalYears.Length - 1].fiscalYearId;
        }

        /// <summary>
        /// The title printed at the head of the books is the fund's name from the LoanCenter table.
        /// </summary>
        private static void LoadOrgTitle(long loanCenterID)
        {
            DBAccess db = commonFunction.getDB("LoanCenter");
            DataSet ds = db.GetDataSet();
            db.Clear();
            if (commonFunction.isDataSetEmpty(ds)) return;

            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                if (Convert.ToInt64(dr["ID"]) == loanCenterID)
                {
                    AccountingVariables.OrgTitle = dr["Name"].ToString();
                    return;
                }
            }
        }

        /// <summary>
        /// The signers of documents and cheques are the board members marked as signature owners
        /// ([LoanCenter-Personnel].ISSignatureOwner), in the order of their post; their posts are
        /// the post titles. Up to five; the rest stay empty.
        /// </summary>
        private static void LoadSigners()
        {
            Member.LoadCashPersons();

            List<CashPersonClass> persons = new List<CashPersonClass>();
            persons.Add(Member.Boss);
            persons.Add(Member.ModirAmel);
            persons.Add(Member.Khazanedar);
            persons.Add(Member.Bazras);
            persons.Add(Member.OzveEntekhabi1);
            persons.Add(Member.OzveEntekhabi2);
            persons.Add(Member.OzveEntekhabi3);
            persons.Add(Member.OzveEntekhabi4);
            persons.AddRange(Member.AvamelEjraei);
            persons.Add(Member.NayebBoss);

            string[] names = new string[] { "", "", "", "", "" };
            string[] posts = new string[] { "", "", "", "", "" };
            int i = 0;
            foreach (CashPersonClass p in persons)
            {
                if (p == null || !p.IsSigner) continue;
                if (i == names.Length) break;
                names[i] = p.NameAndFamily;
                posts[i] = Member.GetPersonSematTitle((int)p.type);
                i++;
            }

            AccountingVariables.signer1 = names[0];
            AccountingVariables.signer2 = names[1];
            AccountingVariables.signer3 = names[2];
            AccountingVariables.signer4 = names[3];
            AccountingVariables.signer5 = names[4];
            AccountingVariables.signerPost1 = posts[0];
            AccountingVariables.signerPost2 = posts[1];
            AccountingVariables.signerPost3 = posts[2];
            AccountingVariables.signerPost4 = posts[3];
            AccountingVariables.signerPost5 = posts[4];
        }

        private static bool HasValue(DataRow r, string column)
        {
            return r.Table.Columns.Contains(column) && r[column] != DBNull.Value;
        }

        private static long ReadLong(DataRow r, string column, long current)
        {
            if (!HasValue(r, column)) return current;
            return Convert.ToInt64(r[column]);
        }

        private static decimal ReadDecimal(DataRow r, string column, decimal current)
        {
            if (!HasValue(r, column)) return current;
            return Convert.ToDecimal(r[column]);
        }

        private static string ReadString(DataRow r, string column, string current)
        {
            if (!HasValue(r, column)) return current;
            return r[column].ToString();
        }

        #endregion
    }
}
