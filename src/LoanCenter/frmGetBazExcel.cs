/*
 * Imports personnel and balances from an .xlsx file and posts them region by region.
 * btnSelectFile_Click loads the rows and the region list through ExcelData.LoadFromFile and checks
 * every row's region and deduction codes. It keeps the list in excel only when all rows pass.
 * btnOk_Click checks the issue date, then uses one kept-open DBAccess to run SaveRow on each row
 * of a region before building that region's document. SaveRow and GetAccount write member IDs and
 * account IDs into the ExcelData items and zero remains that have no account. The document step
 * reads those values, so SaveRow must run first.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AccountingEngin;
using Common;
using common;

namespace LoanCenter
{
    /// <summary>
    /// درج پرسنل از اکسل (فرم 3 بازنشستگان، ستون های ExcelData): برای هر ردیف پرسنل و عضو ناموجود ساخته می شوند،
    /// حساب پاره سهام و وام عضو در کد کسر منطقه پیدا می شود و اگر نباشد فقط برای نوع 2 ساخته می شود
    /// (نوع 1: در صورت نبودن حساب کسر، ایجاد نمی شود و مانده آن ثبت نمی شود). مبلغ پاره سهام در کسور عضو می نشیند
    /// و برای هر منطقه سند مانده ها با LoanCenterDocWorker.CreateDocForBazExcel صادر می شود
    /// </summary>
    public partial class frmGetBazExcel : Form
    {
        /// <summary>
        /// Null means no validated file is loaded, and btnOk_Click refuses to run.
        /// </summary>
        List<ExcelData> excel = null;
        /// <summary>
        /// Filled by LoadFromFile; it drives the per-region loop and the per-region documents in
        /// btnOk_Click.
        /// </summary>
        List<int> regions = new List<int>();

        public frmGetBazExcel()
        {
            InitializeComponent();
            IssueDate.SetDate(DateTimeManager.GetNowDateLong());
        }

        private void btnSelectFile_Click(object sender, EventArgs e)
        {
            openFileDialog1.Filter = "*.xlsx|*.xlsx";
            if (openFileDialog1.ShowDialog() != DialogResult.OK)
                return;
            // State is cleared before loading, so a failed load or a rejected row leaves no file
            // selected.
            excel = null;
            lblFileName.Text = "-";
            lblCount.Text = "";
            regions = new List<int>();
            List<int> pareSahamCodes = new List<int>();
            List<int> vamCodes = new List<int>();
            List<ExcelData> list = ExcelData.LoadFromFile(openFileDialog1.FileName, ref regions, ref pareSahamCodes, ref vamCodes);
            if (list == null)
                return;
            for (int i = 0; i < list.Count; i++)
            {
                ExcelData exc = list[i];
                // Messages number rows from 1, so list index 0 is reported as row 1.
                string row = "در رديف " + (i + 1).ToString();
                RegionClass reg = Regions.GetRegionByCode(exc.RegionId.ToString());
                if (reg == null)
                {
                    FarsiMSGBox.Show(row + " کد منطقه " + exc.RegionId.ToString() + " در سيستم تعريف نشده است");
                    return;
                }
                // A deduction code is checked only when amount plus remain is positive; a row with
                // both at 0 passes whatever its code. The first failing row stops the check and
                // excel stays null.
                if (exc.PareSahamAmount + exc.PareSahamRemain > 0 && CF.GetPareSahamCodes(reg.ID).IndexOf(exc.PareSahamKasrCode) == -1)
                {
                    FarsiMSGBox.Show(row + " کد کسر پاره سهام " + exc.PareSahamKasrCode.ToString() + " در منطقه تعريف نشده است");
                    return;
                }
                if (exc.VamAmount + exc.VamRemain > 0 && CF.GetGhestCodes(reg.ID).IndexOf(exc.VamKasrCode) == -1)
                {
                    FarsiMSGBox.Show(row + " کد کسر وام " + exc.VamKasrCode.ToString() + " در منطقه تعريف نشده است");
                    return;
                }
            }
            excel = list;
            lblFileName.Text = System.IO.Path.GetFileName(openFileDialog1.FileName.Replace('\\', '/'));
            lblCount.Text = "تعداد رديف ها : " + list.Count.ToString();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (excel == null)
            {
                FarsiMSGBox.Show("هيچ فايلي انتخاب نشده است");
                return;
            }
            // The date must be valid and fall inside the current fiscal year, since it becomes
            // both the document date and a new member's start date.
            if (!IssueDate.IsValidDate() || !FiscalYears.isInFiscalYear(IssueDate.GetDateLong(), AccountingVariables.FiscalYearId))
            {
                IssueDate.Focus();
                FarsiMSGBox.Show("تاريخ انتخاب شده در محدوده سال مالي نمي باشد");
                return;
            }
            DBAccess db = commonFunction.getDB();
            // One connection is kept open for every SaveRow call. The finally block clears it both
            // after success and after an error.
            db.KeepConnection = true;
            LoanCenterDocWorker docWorker = new LoanCenterDocWorker(AppSetting.LoanCenterID);
            string docs = "";
            try
            {
                foreach (int regionCode in regions)
                {
                    RegionClass reg = Regions.GetRegionByCode(regionCode.ToString());
                    List<ExcelData> rows = excel.FindAll(x => x.RegionId == regionCode);
                    // The progress bar is reset for each region, with its maximum set to that
                    // region's row count, and is also handed to the document step.
                    pgs.Value = 0;
                    pgs.Maximum = rows.Count;
                    foreach (ExcelData exc in rows)
                    {
                        SaveRow(db, exc, reg);
                        pgs.Value++;
                    }
                    // The document is built only after every row of the region has been saved, so
                    // it sees the filled account IDs and zeroed remains. A null result adds no
                    // line to the summary.
                    docClass doc = docWorker.CreateDocForBazExcel(rows, IssueDate.GetDateLong(), reg, pgs);
                    if (doc != null)
                        docs += "\n" + reg.Title + " : سند شماره " + doc.docNo.ToString();
                }
            }
            catch (Exception ex)
            {
                // On error this code undoes nothing from earlier regions, and excel stays set, so
                // pressing OK again repeats every region. SaveRow skips Personnel and Member rows
                // that already exist.
                FarsiMSGBox.Show("خطا در ثبت اطلاعات\n" + ex.Message);
                return;
            }
            finally
            {
                db.Clear();
            }
            EventsLogManager.SaveEvent(new EventsLogClass("فايل حقوق", "درج پرسنل از اکسل", 0, 0, EventLogOperation.Add));
            FarsiMSGBox.Show("اطلاعات با موفقيت ثبت گرديدند" + docs);
            // Cleared after success so the same file cannot be posted again without selecting it
            // anew.
            excel = null;
            lblFileName.Text = "-";
            lblCount.Text = "";
        }

        /// <summary>
        /// پرسنل، عضو، حساب ها و مبلغ پاره سهام یک ردیف؛ ردیفی که حسابش نیست مانده اش صفر می شود تا در سند نیاید
        /// </summary>
        private void SaveRow(DBAccess db, ExcelData exc, RegionClass reg)
        {
            // The shared DBAccess carries state from the previous call, so order-by, fields and
            // condition are reset before the Personnel count.
            db.RemoveOrderBy();
            db.ResetFieldCount();
            db.SetTableName("Personnel");
            db.SetCondition("PersonnelCode=@prsId");
            db.AddParameter("@prsId", exc.PrsId);
            exc.ExistPersonInDb = db.GetCount() > 0;
            if (!exc.ExistPersonInDb)
            {
                // The existence condition is dropped before the insert. A retired region gives
                // EmployeeTypeID "1000", any other gives "0".
                db.RemoveCondition();
                db.AddLong("PersonnelCode", exc.PrsId);
                db.AddString("NationalCode", "");
                db.AddString("FirstName", exc.Firstname);
                db.AddString("LastName", exc.Lastname);
                db.AddString("BirthCertificate", "");
                db.AddString("EmployeeTypeID", reg.IsRetired ? "1000" : "0");
                db.AddString("EmployeeTypeTitle", reg.IsRetired ? "بازنشسته" : CF.GetEmployeeCode("0"));
                db.AddLong("AreaCodeID", reg.ID);
                db.AddString("OrganizationalUnitCode", "");
                db.AddString("BankCode", "");
                db.AddString("AcountNum", "");
                db.AddBoolean("IsDead", false);
                db.AddBoolean("IsManuallyCreated", false);
                db.Insert();
            }

            // Heir row 0 looks up the member itself; a result of 0 or less means no member exists
            // yet.
            exc.MemberId = Member.GetMemberID(db, exc.PrsId, 0);
            exc.ExistMemberInDb = exc.MemberId > 0;
            if (!exc.ExistMemberInDb)
            {
                db.ResetFieldCount();
                db.SetTableName("Member");
                // The new ID is taken from db.GetProperValue and inserted explicitly. The issue
                // date is used as both start and share date.
                exc.MemberId = db.GetProperValue("ID");
                long start = IssueDate.GetDateLong();
                db.AddLong("ID", exc.MemberId);
                db.AddLong("PersonelCode", exc.PrsId);
                db.AddString("RequestNum", "خودکار");
                db.AddLong("ShredShareAmount", exc.PareSahamAmount);
                db.AddLong("MembershipStartDate", start);
                db.AddLong("DeductionsCodeID", exc.PareSahamKasrCode);
                db.AddLong("ShredShareDate", start);
                db.AddInteger("SuspendState", 1); // فاقد حساب
                db.AddInteger("SuspendOrder", 0);
                db.Insert();
            }

            // Each GetAccount call sets its exist flag through ref. For example, a row with amount
            // 0 and remain 0 gets account 0 and exist false without any lookup.
            exc.SrarmayeAccountId = GetAccount(db, exc, reg, exc.PareSahamKasrCode, exc.PareSahamAmount + exc.PareSahamRemain > 0, "CapitalAccount", ref exc.ExistPareSahamAccountInDb);
            if (exc.SrarmayeAccountId <= 0)
                exc.PareSahamRemain = 0;
            exc.VamAccountId = GetAccount(db, exc, reg, exc.VamKasrCode, exc.VamAmount + exc.VamRemain > 0, "LoanAccount", ref exc.ExistVamAccountInDb);
            if (exc.VamAccountId <= 0)
                exc.VamRemain = 0;

            // The amount is added as a field before the count. It is then used either to update
            // the member's existing row for this code, or, after the condition is dropped, to
            // insert a new row with RemainAmount 0.
            if (exc.PareSahamAmount > 0 && exc.SrarmayeAccountId > 0)
            {
                db.RemoveCondition();
                db.RemoveOrderBy();
                db.ResetFieldCount();
                db.SetTableName("MemberHeirDeductionsCodes");
                db.SetCondition("(memberID=@memberId)AND(DeductionsCodeID=@kasrCode)");
                db.AddParameter("@memberId", exc.MemberId);
                db.AddParameter("@kasrCode", exc.PareSahamKasrCode);
                db.AddLong("ShredShareAmount", exc.PareSahamAmount);
                if (db.GetCount() > 0)
                    db.Update();
                else
                {
                    db.RemoveCondition();
                    db.AddLong("memberID", exc.MemberId);
                    db.AddLong("DeductionsCodeID", exc.PareSahamKasrCode);
                    db.AddLong("RemainAmount", 0);
                    db.Insert();
                }
            }
        }

        /// <summary>
        /// حساب عضو در کد کسر؛ حساب ناموجود فقط برای فرم نوع 2 ساخته می شود. بدون حساب 0
        /// </summary>
        private long GetAccount(DBAccess db, ExcelData exc, RegionClass reg, int kasrCode, bool needed, string accountType, ref bool exist)
        {
            // exist is reset first, so a row that needs no account reports false.
            exist = false;
            if (!needed)
                return 0;
            long accId = LoanManager.GetMemberAccountID(db, exc.PrsId, kasrCode, 0);
            exist = accId > 0;
            // With Form3Type 1 a missing account is not created and the lookup result is returned
            // as is, so the caller zeroes the remain. Only type 2 goes on to create the account.
            if (exist || exc.Form3Type != 2)
                return accId;
            long accCode = 0;
            // The account is named from first and last name and placed in the row's region.
            // accountType is "CapitalAccount" or "LoanAccount" depending on the caller, and
            // accCode is filled through ref but not used here.
            return LoanManager.CreateMemberAccount(exc.PrsId, exc.MemberId, 0, 0, kasrCode, exc.Firstname + " " + exc.Lastname, reg.ID, accountType, db, ref accCode, false);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
