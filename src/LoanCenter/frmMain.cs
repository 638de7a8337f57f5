/*
 * Main window: it loads the start-up state, builds the user's menus and opens each job form either
 * inside dockPanel or as a modal dialog. On Load, LoadSystem updates the database and fills
 * AppSetting and the accounting settings, LoadMenus builds the top menu and side bar, and
 * ShowSystemDetail writes the status bar. Both menus pass a key to OpenMenu, whose switch maps
 * each key to a form or action. RestoreBackup closes the docked forms and reruns LoadSystem and
 * LoadMenus on the restored data.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using common;
using Common;
using Janus.Windows.ExplorerBar;
using WeifenLuo.WinFormsUI.Docking;

namespace LoanCenter
{
    /// <summary>
    /// پنجره اصلی برنامه: منوی بالا و منوی کناری کاربر، و محل باز شدن فرم های کارها در DockPanel.
    /// frmLogin آن را با ShowDialog باز می کند؛ اگر پس از بسته شدن MustBeClose نادرست باشد کاربر از
    /// سیستم خارج شده است و فرم ورود دوباره نمایش داده می شود، وگرنه برنامه بسته می شود.
    /// </summary>
    public partial class frmMain : Form
    {
        /// <summary>
        /// frmLogin sets it to true before ShowDialog; a log-off sets it to false, and frmLogin then
        /// shows itself again instead of closing the program.
        /// </summary>
        public bool MustBeClose { get; set; }

        /// <summary>
        /// When true, a user with no granted menu is told so once the menus are built.
        /// </summary>
        public bool ShowAccesAbleMessage { get; set; }

        public frmMain()
        {
            InitializeComponent();
            // Because this defaults to true, closing the window by any route other than
            // mnuLogOff_Click counts as exit.
            MustBeClose = true;
            // A non-empty vars.systemTitle replaces the caption set in the designer.
            if (!string.IsNullOrEmpty(vars.systemTitle))
                Text = vars.systemTitle;
            // DockPanelSuite refuses to show content until a theme other than its placeholder is set.
            dockPanel.Theme = new DockTheme.PlainDockTheme();
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            // ShowSystemDetail reads the AppSetting and fiscal-year values that LoadSystem fills,
            // so it must run after LoadSystem.
            LoadSystem();
            LoadMenus();
            ShowSystemDetail();
        }

        /// <summary>
        /// کارهای شروع: بروزرسانی بانک اطلاعاتی، مشخصات صندوق، تنظیمات و سال مالی جاری
        /// </summary>
        private void LoadSystem()
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                // A failed database update is only reported; the settings below are still loaded,
                // because they sit in their own try block.
                new DatabaseUpdater().StartUpdate();
            }
            catch (Exception ex)
            {
                FarsiMSGBox.Show("خطا در بروزرسانی بانک اطلاعاتی\n" + ex.Message);
            }

            try
            {
                // LoadLoanCenter runs first because the next line reads the
                // AppSetting.LoanCenterID it sets. An exception at any step here skips every later
                // step in this block and shows one message.
                LoadLoanCenter();
                AccountingEngin.frmAccountingSetting.LoadSetting(AppSetting.LoanCenterID);
                Common.LoanManager.LoanRanges = AccountingEngin.frmAccountingSetting.LoadLoanRange();
                Common.VamAmountTypeClass.LoadVamAmountTypes();
                LoadCurrentSYearSetting();
            }
            catch (Exception ex)
            {
                FarsiMSGBox.Show("خطا در دریافت تنظیمات سیستم\n" + ex.Message);
            }
            // The cursor is reset only after both blocks, since each catch handles its own errors
            // and lets execution reach this line.
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// The fund row is the one frmLogin checked before opening this form.
        /// </summary>
        private void LoadLoanCenter()
        {
            DBAccess db = commonFunction.getDB("LoanCenter");
            // Only the first row is read; with an empty table the method returns, and AppSetting
            // keeps whatever LoanCenterID and LoanCenterName it held before.
            db.SelectSql = "select top 1 * from LoanCenter";
            DataSet ds = db.GetDataSet();
            db.Clear();
            if (commonFunction.isDataSetEmpty(ds)) return;

            DataRow dr = ds.Tables[0].Rows[0];
            AppSetting.LoanCenterID = Convert.ToInt64(dr["ID"]);
            AppSetting.LoanCenterName = dr["Name"].ToString();
        }

        #region Menus

        /// <summary>
        /// The top menu comes from MenuManager and the side bar from ShowMenu; both list the
        /// current user's granted menus and both open forms through OpenMenu.
        /// </summary>
        private void LoadMenus()
        {
            // Every item but the fixed log-off item is rebuilt.
            while (menuStrip1.Items.Count > 1)
                menuStrip1.Items.RemoveAt(0);

            MenuManager mm = new MenuManager();
            List<NewMenuGroupClass> groups = mm.CheckAccessablity(mm.GetAllMenus());
            // index is both the insert position and the count of groups added. Groups land ahead
            // of the log-off item in list order, which is why the removal loop above leaves only
            // that item when menus are rebuilt after a restore.
            int index = 0;
            foreach (NewMenuGroupClass group in groups)
            {
                // A group with no menus is neither shown nor counted in index.
                if (group.Menus.Count == 0) continue;
                ToolStripMenuItem groupItem = new ToolStripMenuItem(group.Title, group.icon);
                foreach (NewMenuClass menu in group.Menus)
                {
                    ToolStripMenuItem menuItem = new ToolStripMenuItem(menu.Title, menu.icon, menuItem_Click);
                    // The Tag carries the menu key that menuItem_Click reads back.
                    menuItem.Tag = menu.Key;
                    groupItem.DropDownItems.Add(menuItem);
                }
                menuStrip1.Items.Insert(index++, groupItem);
            }

            // The side bar is built separately by ShowMenu and is not counted in index.
            new ShowMenu().CreateMenu(explorerBar1);

            // The warning depends only on the top-menu count and appears only when the flag is
            // set.
            if (ShowAccesAbleMessage && index == 0)
                FarsiMSGBox.Show("هیچ بخشی از سیستم برای شما تعریف نشده است\nبا مدیر سیستم تماس بگیرید");
        }

        private void menuItem_Click(object sender, EventArgs e)
        {
            // as string yields null for a non-string Tag, and a null key falls to OpenMenu's
            // default case.
            OpenMenu(((ToolStripMenuItem)sender).Tag as string);
        }

        private void explorerBar1_ItemClick(object sender, ItemEventArgs e)
        {
            OpenMenu(e.Item.Key);
        }

        private void mnuLogOff_Click(object sender, EventArgs e)
        {
            // Clearing MustBeClose before Close is what marks this close as a log-off rather than
            // an exit.
            MustBeClose = false;
            Close();
        }

        /// <summary>
        /// فرم هر کلید منو را باز می کند؛ فرم های DockContent در DockPanel و بقیه به صورت پنجره
        /// </summary>
        private void OpenMenu(string key)
        {
            // orgId is read on each call, so a LoanCenterID reloaded after a restore applies to
            // every form opened afterwards.
            long orgId = AppSetting.LoanCenterID;
            try
            {
                // Show(dockPanel) opens the form as docked content and returns at once, while
                // ShowDialog blocks until the dialog closes. Some forms receive this or dockPanel
                // as an argument, and the last region holds the public methods this class exposes.
                switch (key)
                {
                    // AccountingGroup
                    case "AcountingDocsList":
                        new AccountingEngin.frmDocs(orgId, this).Show(dockPanel);
                        break;
                    case "AcountingNewDoc":
                        new AccountingEngin.frmCreateDoc(orgId, -1).Show(dockPanel);
                        break;
                    case "ViewBalance":
                        new AccountingEngin.frmViewBalances(orgId).Show(dockPanel);
                        break;
                    case "AcountingTotalAndMoinBook":
                        new AccountingEngin.frmViewGeneralBook(orgId).Show(dockPanel);
                        break;
                    case "AcountingDocsError":
                        new AccountingEngin.frmCheckErrors(orgId).Show(dockPanel);
                        break;
                    case "AcountingSortDocs":
                        new AccountingEngin.frmSortDocs(orgId).ShowDialog();
                        break;
                    case "AcountingChequeStok":
                        new AccountingEngin.frmChequeBooks(orgId).Show(dockPanel);
                        break;
                    case "AcountingChequeExport":
                        new AccountingEngin.frmSearchCheques(orgId).ShowDialog();
                        break;
                    case "AcountingAcounts":
                        new AccountingEngin.frmSelectAccount("0", false).ShowDialog();
                        break;
                    case "CreateFirstDoc":
                        new frmCreateFirstDoc().Show(dockPanel);
                        break;
                    case "CloseFiscalYear":
                        new AccountingEngin.frmCloseFiscalYear(this).Show(dockPanel);
                        break;
                    case "DistributeKarmozd":
                        new AccountingEngin.frmDistributeKarmozd(this).Show(dockPanel);
                        break;

                    // EditsGroup
                    case "SaveManualPayments":
                        new frmSaveManualPayments("", dockPanel).Show(dockPanel);
                        break;
                    case "IncreaseMemberCapital":
                        new LoanAndShare.frmIncreaseMemberCapital("", 0).ShowDialog();
                        break;
                    case "PickFromCapital":
                        new LoanAndShare.frmPickFromCapitalList("").ShowDialog();
                        break;
                    case "EditShredShare":
                        new frmChangePareSaham().Show(dockPanel);
                        break;
                    case "EditLoanInallments":
                        new frmChangeGhestAmount().Show(dockPanel);
                        break;
                    case "CreateForm3ForAllMemberCapital":
                        new frmCreateForm3ForAllMemberCapital().Show(dockPanel);
                        break;
                    case "ChangePrimaryCapital":
                        new frmSetInitialLoanAndCapital(false, -1).Show(dockPanel);
                        break;
                    case "ChangePrimaryDebtor":
                        new frmSetInitialLoanAndCapital(true, -1).Show(dockPanel);
                        break;
                    case "TransferRemainCredToOther":
                        new frmTransferCapitalToOther("").Show(dockPanel);
                        break;
                    case "TransferRemainDebtToOther":
                        new frmTransferDebtorToOther("").Show(dockPanel);
                        break;
                    case "SetOtherMemberCapitalAmount":
                        new frmSetUnMemberCapitalAmount().Show(dockPanel);
                        break;
                    case "SetUnMemberLoanAmount":
                        new frmSetUnMemberLoanAmount().Show(dockPanel);
                        break;
                    case "SaveUnMembersPareSahamPaymented":
                        new frmSaveUnMemberPareSahamPayments(-1).Show(dockPanel);
                        break;
                    case "SaveUnMembersGhestPaymented":
                        new frmSaveUnMemberGhestPayments(-1).Show(dockPanel);
                        break;
                    case "IncreaseAllMemberCapital":
                        new frmIncreaseAllMemberCapital().Show(dockPanel);
                        break;

                    // MemberGroup
                    case "MembersStatics":
                        new frmMembersManagement().Show(dockPanel);
                        break;
                    case "AddMember":
                        new frmNewMember().ShowDialog();
                        break;
                    case "RepealMembership":
                        new frmRemoveMemberShip().Show(dockPanel);
                        break;
                    case "ViewMemberFacture":
                        new AccountingEngin.frmViewPersonBill(orgId, 0, 0).ShowDialog();
                        break;
                    case "ViewFullBill":
                        new AccountingEngin.frmViewFullPersonBill(orgId).Show(dockPanel);
                        break;
                    case "ChangeMemberRegion":
                        new frmChangePersonRegion("").Show(dockPanel);
                        break;
                    case "ChangeRemainAccountMemberRegion":
                        new frmChangeRemainAccountMemberRegion().Show(dockPanel);
                        break;
                    case "DefineNewPerson":
                        new frmNewPerson(-1).ShowDialog();
                        break;
                    case "DeactiveMeberOfRegion":
                        new LoanAndShare.frmDeactiveMeberOfRegion().Show(dockPanel);
                        break;

                    // ReportsGroup
                    case "VarizList":
                        new frmVarizList().Show(dockPanel);
                        break;
                    case "ReportSoodZian":
                        new frmReportSoodZian().Show(dockPanel);
                        break;
                    case "MemberRemainKasrCode":
                        new LoanAndShare.frmMemberRemainKasrCode().Show(dockPanel);
                        break;
                    case "VamListBillAmount":
                        new LoanAndShare.frmVamListBillAmount().Show(dockPanel);
                        break;
                    case "KarmozdTasvieh":
                        new LoanAndShare.frmKarmozdTasvieh().Show(dockPanel);
                        break;

                    // SendAndRecieveGroup
                    case "NewResive":
                        new frmGetSallaryFiles(this).Show(dockPanel);
                        break;
                    case "SendForm-4":
                        new frmForm4().Show(dockPanel);
                        break;
                    case "CreateBankFile":
                        new frmCreateBankFiles().Show(dockPanel);
                        break;
                    case "ExcelMahtab":
                        new frmExcelMahtab().Show(dockPanel);
                        break;

                    // SettingsGroup
                    case "AccountingSetting":
                        new AccountingEngin.frmAccountingSetting().ShowDialog();
                        break;
                    case "VamSetting":
                        new frmLoanSetting().Show(dockPanel);
                        break;
                    case "SetDatabaseConnection":
                        new common.frmSetDatabaseConnection().ShowDialog();
                        break;
                    case "DefineHayatModire":
                        new frmSetHayatModire().Show(dockPanel);
                        break;
                    case "SallaryPayment":
                        new frmSallaryPayment().Show(dockPanel);
                        break;
                    case "SetSystemDate":
                        new common.frmSetCurrenDate().ShowDialog();
                        break;

                    // SupportGroup
                    case "CreateBackup":
                        CreateBackup();
                        break;
                    case "RestoreBackup":
                        RestoreBackup();
                        break;
                    case "CompanyWebSite":
                        StartProcess("http://product.example");
                        break;
                    case "WebSiteVezarat":
                        StartProcess("http://loanfund.example/");
                        break;
                    case "WebSiteOstan":
                        // A blank OstanURL produces a message instead of a Process.Start call with
                        // an empty name.
                        if (AccountingEngin.AccountingVariables.OstanURL.Trim().Equals(""))
                            FarsiMSGBox.Show("آدرس وب سايت استان ثبت نشده است");
                        else
                            StartProcess(AccountingEngin.AccountingVariables.OstanURL.Trim());
                        break;
                    case "AnyDesk":
                        // The program is started by file name alone, so it depends on the system
                        // resolving that name; StartProcess reports any failure.
                        StartProcess("AnyDesk.exe");
                        break;
                    case "CreateSms":
                        new sms.frmCreateSmses().Show(dockPanel);
                        break;

                    // RequestGroup
                    case "RequestVam":
                        new frmRequestVam().Show(dockPanel);
                        break;
                    case "RequestMemberShip":
                        new frmRequestMemberShip().Show(dockPanel);
                        break;
                    case "ChangeShredShare":
                        new frmChangeShredShare().Show(dockPanel);
                        break;
                    case "CancelMembership":
                        new frmCancelMembership().Show(dockPanel);
                        break;
                    case "FishPaid":
                        new frmFishPaid(dockPanel).Show(dockPanel);
                        break;

                    // VamsGroup
                    case "LoanConfirm":
                        new frmRequestList().Show(dockPanel);
                        break;
                    case "LoanPayeing":
                        new frmPayLoans().Show(dockPanel);
                        break;
                    case "PayBackCapital":
                        new frmPayBackCapital().Show(dockPanel);
                        break;
                    case "PayedLoans":
                        new frmLoanPayed().Show(dockPanel);
                        break;
                    case "ReturnCapitalsList":
                        new frmReturnCapitalPayed().Show(dockPanel);
                        break;
                    case "VamBillConflicts":
                        new frmVamBillConflicts().Show(dockPanel);
                        break;
                    case "VamZamenState":
                        new frmViewZamenState().Show(dockPanel);
                        break;
                    case "RestoreLoanRemain":
                        new frmRestoreVamsRemain().Show(dockPanel);
                        break;
                    case "TahatorVamSepordeh":
                        new LoanAndShare.frmTahatorVamSepordeh().Show(dockPanel);
                        break;
                    case "GetAllMemberGhest":
                        new LoanAndShare.frmGetAllMemberGhest().Show(dockPanel);
                        break;
                    case "SaveKarmozdMonthlyDoc":
                        new frmSaveKarmozdMonthlyDoc(dockPanel).Show(dockPanel);
                        break;
                    case "MoveReminTransaction":
                        new LoanAndShare.frmMoveReminTransaction().Show(dockPanel);
                        break;
                    case "KarmozdAmountInFiscalYear":
                        new LoanAndShare.frmKarmozdAmountInFiscalYear().Show(dockPanel);
                        break;

                    // Any key without a case, including null, shows the not-available message.
                    default:
                        FarsiMSGBox.Show("اين بخش در اين نسخه از برنامه وجود ندارد");
                        break;
                }
            }
            catch (Exception ex)
            {
                // This catch covers exceptions from a form's constructor or from showing it;
                // exceptions raised later inside an open docked form are not caught here.
                FarsiMSGBox.Show("خطا در باز کردن فرم\n" + ex.Message);
            }
        }

        private void StartProcess(string fileName)
        {
            try
            {
                // Process.Start receives either a web address or a program name; any exception is
                // shown together with the name that failed.
                Process.Start(fileName);
            }
            catch (Exception ex)
            {
                FarsiMSGBox.Show("اجرای " + fileName + " ممکن نيست\n" + ex.Message);
            }
        }

        #endregion

        #region Backup

        private void CreateBackup()
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            fbd.Description = "پوشه ای را که نسخه پشتيبان در آن ذخيره می شود انتخاب کنيد";
            // Cancelling the folder choice returns before the progress form is created.
            if (fbd.ShowDialog() != DialogResult.OK) return;

            frmProgress frm = new frmProgress();
            frm.label1.Text = "در حال تهيه نسخه پشتيبان";
            frm.Show();
            // DoEvents lets the progress form paint before the backup call blocks the UI thread.
            Application.DoEvents();
            try
            {
                new DatabaseUpdater().CreateBackup(fbd.SelectedPath, frm.progressBar1);
                // The progress form is closed on both the success path and the error path before
                // any message is shown.
                frm.Close();
                FarsiMSGBox.Show("نسخه پشتيبان با موفقيت ايجاد گرديد");
            }
            catch (Exception ex)
            {
                frm.Close();
                FarsiMSGBox.Show("خطا در تهيه نسخه پشتيبان\n" + ex.Message);
            }
        }

        /// <summary>
        /// Restoring replaces every table, so the open forms are closed first and the start-up
        /// work runs again on the restored data.
        /// </summary>
        private void RestoreBackup()
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            fbd.Description = "پوشه نسخه پشتيبان را انتخاب کنيد";
            if (fbd.ShowDialog() != DialogResult.OK) return;

            // No is the default button, so pressing Enter does not start a restore that deletes
            // the current data.
            if (FarsiMSGBox.Show("با بازيابی نسخه پشتيبان، همه اطلاعات فعلی حذف می شوند.\nآيا ادامه می دهيد؟", "بازيابی اطلاعات", FarsiMSGBoxButtons.YES_NO, FarsiMSGBoxDefaultButtons.NO) != DialogResult.Yes)
                return;

            // Docked forms are closed before the restore starts, and they stay closed even if the
            // restore fails.
            CloseAllForms();
            frmProgress frm = new frmProgress();
            frm.label1.Text = "در حال بازيابی نسخه پشتيبان";
            frm.Show();
            Application.DoEvents();
            try
            {
                new DatabaseUpdater().RestoreBackup(fbd.SelectedPath, frm.progressBar1);
                frm.Close();
            }
            catch (Exception ex)
            {
                frm.Close();
                FarsiMSGBox.Show("خطا در بازيابی نسخه پشتيبان\n" + ex.Message);
                // On failure the start-up work is not rerun, so the settings in memory stay as
                // they were before the restore.
                return;
            }
            // LoadSystem reloads the fund, settings and salary year, and also refreshes the status
            // bar through LoadCurrentSYearSetting when that step is reached; LoadMenus rebuilds
            // both menus.
            LoadSystem();
            LoadMenus();
            FarsiMSGBox.Show("اطلاعات با موفقيت بازيابی گرديد");
        }

        #endregion

        #region Called by the job forms

        /// <summary>
        /// نمایش نام صندوق، سال مالی جاری، کاربر، آخرین فایل حقوق و تاریخ در نوار پایین
        /// </summary>
        public void ShowSystemDetail()
        {
            lblLoanCenter.Text = "صندوق : " + AppSetting.LoanCenterName;

            string fiscalYear = "تعريف نشده";
            // A fiscal-year id of 0 or less, or a title lookup that throws, leaves the label
            // showing the not-defined text.
            if (AccountingEngin.AccountingVariables.FiscalYearId > 0)
            {
                try
                {
                    fiscalYear = AccountingEngin.FiscalYears.getFiscalYearTitle(AccountingEngin.AccountingVariables.FiscalYearId);
                }
                catch (Exception)
                {
                }
            }
            lblFiscalYear.Text = "سال مالی : " + fiscalYear;

            // With no user set, the label keeps its previous text.
            if (Variables.User != null)
                lblUser.Text = "کاربر : " + (Variables.User.FirstName + " " + Variables.User.LastName).Trim() + " (" + Variables.User.Username + ")";

            // CurentMonth is padded to two digits, so month 3 appears as 03 after the year; a
            // non-positive year shows the not-received text instead.
            if (AppSetting.CurentYear > 0)
                lblSallaryFile.Text = "آخرين فايل حقوق : " + AppSetting.CurentYear.ToString() + "/" + AppSetting.CurentMonth.ToString("00");
            else
                lblSallaryFile.Text = "آخرين فايل حقوق : دريافت نشده";

            // The date is taken when this method runs and changes only when it runs again.
            lblDate.Text = "تاريخ : " + DateTimeManager.ChangeDate(DateTimeManager.GetNowDateLong());
        }

        /// <summary>
        /// همه فرم های باز در DockPanel را می بندد
        /// </summary>
        public void CloseAllForms()
        {
            // The contents are copied first, so the loop does not enumerate the collection that
            // each Close changes.
            List<IDockContent> contents = new List<IDockContent>(dockPanel.Contents);
            foreach (IDockContent content in contents)
                content.DockHandler.Close();
        }

        /// <summary>
        /// سال و ماه آخرين فايل حقوق دريافت شده (SalaryFileDocs) را در AppSetting می گذارد
        /// </summary>
        public void LoadCurrentSYearSetting()
        {
            // Both values come from Common.CF, and the status bar is refreshed at once so that
            // callers outside start-up see the new salary file.
            AppSetting.CurentYear = Common.CF.GetCurrentYear();
            AppSetting.CurentMonth = Common.CF.GetCurrentMonth();
            ShowSystemDetail();
        }

        #endregion
    }
}
