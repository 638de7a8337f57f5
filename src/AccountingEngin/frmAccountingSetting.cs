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
    /// LoadLoanRange بازه هاي تعداد اقساط وام (VamGhestRange) را مي خواند. فرم حسابها و گزينه هاي حسابداري را ويرايش و ثبت مي کند.
    /// </summary>
    public partial class frmAccountingSetting : Form
    {
        public frmAccountingSetting()
        {
            InitializeComponent();
            LoadData();
        }

        /// <summary>
        /// The settings this form edits: Setting column, title, and kind (a = account, f = 0/1 flag, t = text).
        /// The loan settings are edited in frmLoanSetting.
        /// </summary>
        private static readonly string[,] Items = {
            { "BedehkaranMotefaregheAccountId", "حساب بدهکاران متفرقه", "a" },
            { "BestankaranMotefaregheAccountId", "حساب بستانکاران متفرقه", "a" },
            { "SoodeAnbashtehAccountId", "حساب سود انباشته", "a" },
            { "LoanIntrestRevenueAccountId", "حساب درآمد کارمزد وام", "a" },
            { "TarafHesabKarmozeAccountId", "طرف حساب درآمد کارمزد صندوق", "a" },
            { "SayerManabeAccountId", "حساب ساير منابع", "a" },
            { "BedehiNamoshakhasAccountId", "حساب بدهي نامشخص", "a" },
            { "SarmayeNamoshakhasAccountId", "حساب سپرده نامشخص", "a" },
            { "HazinehBelaAvazAccountId", "حساب هزينه وام هاي بلاعوض", "a" },
            { "KarmozeTahaghoghNayafteSaleJari", "حساب کارمزد تحقق نيافته سال جاري", "a" },
            { "KarmozeSaleJari", "حساب کارمزد دريافتني سال جاري", "a" },
            { "KarmozeSalhayeAti", "حساب کارمزد دريافتني سال هاي آتي", "a" },
            { "OperatorSalaryPaymentAccountId", "حساب پرداخت حق الزحمه هيات مديره", "a" },
            { "StuffOvertimePaymentAccountId", "حساب پرداخت اضافه کار عوامل اجرائي", "a" },
            { "TransferPreYearRemainAccountId", "حساب انتقال مانده سال قبل", "a" },
            { "TransferKarmozdRemainAccountId", "حساب انتقال مانده کارمزد", "a" },
            { "TransferCapitalRemainAccountId", "حساب انتقال مانده سپرده", "a" },
            { "TransferLoanRemainAccountId", "حساب انتقال مانده وام", "a" },
            { "KholaseHesabSoodZianAccountId", "حساب خلاصه سود و زيان", "a" },
            { "TarazEftetahiehAccountId", "حساب تراز افتتاحيه", "a" },
            { "TarazEkhtetahiehAccountId", "حساب تراز اختتاميه", "a" },
            { "EntezamiAccountId", "حساب انتظامي", "a" },
            { "KarmozdReduceFromVam", "کسر کارمزد از مبلغ وام", "f" },
            { "ShowDocSameInput", "نمايش جداگانه رديف هاي هم حساب در سند", "f" },
            { "DocNoMustBeshowInPrint", "نمايش شماره سند در چاپ", "f" },
            { "UseVamNoorMemberNum", "استفاده از شماره وام به جاي شماره عضويت", "f" },
            { "DisplayJozTitleAndAmount", "نمايش عنوان و مبلغ حساب جزء", "f" },
            { "DocTitle_MainFirstDoc", "شرح سند افتتاحيه", "t" },
            { "DocTitle_CloseFiscalYearDoc", "شرح سند اختتاميه", "t" },
            { "OstanURL", "آدرس وب سايت استان", "t" } };

        /// <summary>
        /// "code - title" of every account, and the account id of each such text.
        /// </summary>
        private Dictionary<string, long> accountIds = new Dictionary<string, long>();

        /// <summary>
        /// One row per setting of Items with its stored value: accounts in a list of the fund's accounts,
        /// flags as a check box, texts as text.
        /// </summary>
        private void LoadData()
        {
            dgv1.Rows.Clear();
            DBAccess db = commonFunction.getDB("Setting");
            DataSet ds = db.GetDataSet();
            db.SetTableName("accounts");
            db.SetOrderBy("accountCode");
            DataSet accounts = db.GetDataSet();
            db.Clear();
            if (commonFunction.isDataSetEmpty(ds)) return;

            List<string> names = new List<string>();
            names.Add("");
            accountIds[""] = 0;
            Dictionary<long, string> accountNames = new Dictionary<long, string>();
            if (!commonFunction.isDataSetEmpty(accounts))
            {
                foreach (DataRow a in accounts.Tables[0].Rows)
                {
                    string name = a["accountCode"].ToString() + " - " + a["title"].ToString();
                    accountIds[name] = Convert.ToInt64(a["accountId"]);
                    accountNames[Convert.ToInt64(a["accountId"])] = name;
                    names.Add(name);
                }
            }

            DataRow row = ds.Tables[0].Rows[0];
            for (int i = 0; i < Items.GetLength(0); i++)
            {
                string column = Items[i, 0];
                object value = row.Table.Columns.Contains(column) ? row[column] : DBNull.Value;
                DataGridViewRow r = dgv1.Rows[dgv1.Rows.Add()];
                if (Items[i, 2] == "a")
                {
                    DataGridViewComboBoxCell cell = new DataGridViewComboBoxCell();
                    cell.Items.AddRange(names.ToArray());
                    long id = value == DBNull.Value ? 0 : Convert.ToInt64(value);
                    r.Cells[colValue.Index] = cell;
                    cell.Value = accountNames.ContainsKey(id) ? accountNames[id] : "";
                    // A stored value that names no account (NULL or unset) stays as it is when left empty.
                    if (!accountNames.ContainsKey(id))
                        r.Tag = value;
                }
                else if (Items[i, 2] == "f")
                {
                    DataGridViewCheckBoxCell cell = new DataGridViewCheckBoxCell();
                    r.Cells[colValue.Index] = cell;
                    cell.Value = value != DBNull.Value && Convert.ToInt64(value) == 1;
                }
                else
                    r.Cells[colValue.Index].Value = value.ToString();
                // Set after the value cell is replaced: Mono empties the row's other cells then.
                r.Cells[colTitle.Index].Value = Items[i, 1];
                r.Cells[colKey.Index].Value = column;
            }
        }

        /// <summary>
        /// Writes every row back to the Setting row and loads the settings again.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            dgv1.EndEdit();
            DBAccess db = commonFunction.getDB("Setting");
            foreach (DataGridViewRow r in dgv1.Rows)
            {
                string column = r.Cells[colKey.Index].Value.ToString();
                string kind = Items[r.Index, 2];
                object cellValue = r.Cells[colValue.Index].Value;
                if (kind == "a")
                {
                    if (Convert.ToString(cellValue) == "" && r.Tag != null)
                        continue;
                    long id;
                    accountIds.TryGetValue(Convert.ToString(cellValue), out id);
                    db.AddLong(column, id);
                }
                else if (kind == "f")
                    db.AddBoolean(column, cellValue is bool && (bool)cellValue);
                else
                    db.AddString(column, Convert.ToString(cellValue));
            }
            db.Update();
            db.Clear();
            LoadSetting(AppSetting.LoanCenterID);
            EventsLogManager.SaveEvent(new EventsLogClass("تنظيمات حسابداري", "ويرايش تنظيمات حسابداري", 0L, 0L, EventLogOperation.Edit));
            FarsiMSGBox.Show("با موفقيت ثبت گرديد");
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
                AccountingVariables.LoanIntrestRevenueAccountId = ReadLong(r, "LoanIntrestRevenueAccountId", AccountingVariables.LoanIntrestRevenueAccountId);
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
