/*
 * Refuses a closed fiscal year, then loads the year's vouchers ordered by issue date and number,
 * and compares each voucher's number with its 1-based place in that order. Changes are collected
 * first, so the electronic ledger check can abort the run before anything is written. Only after
 * the user confirms are the changed numbers written, over one kept-open connection, and then
 * DocWorker rebuilds the whole year. orgId is fixed by the constructor and used for both the query
 * and the rebuild.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using common;

namespace AccountingEngin
{
    /// <summary>
    /// مرتب سازي اسناد
    /// Renumbers the vouchers of the current fiscal year in date order (vouchers of one day keep
    /// their present order), then rebuilds the journal row indexes and page numbers. A voucher
    /// already sent to the electronic ledger keeps its number; if sorting would change it, nothing
    /// is done.
    /// </summary>
    public partial class frmSortDocs : Form
    {
        /// <summary>
        /// Organization whose vouchers are sorted; it stays -1 until the constructor sets it.
        /// </summary>
        private long orgId = -1;

        public frmSortDocs(long orgId)
        {
            InitializeComponent();
            this.orgId = orgId;
        }

        private void btnSort_Click(object sender, EventArgs e)
        {
            // This check comes before any query, so a closed year is never read or changed.
            if (FiscalYears.isFiscalYearClosed(orgId, AccountingVariables.FiscalYearId))
            {
                FarsiMSGBox.Show("سال مالي بسته شده است");
                return;
            }

            DBAccess db = commonFunction.getDB("docs");
            db.SetCondition("(orgId=@orgId)AND(fiscalYearId=@fiscalYearId)");
            db.AddParameter("@orgId", orgId);
            db.AddParameter("@fiscalYearId", AccountingVariables.FiscalYearId);
            // docNo is the second sort key, so vouchers dated the same day come out in their
            // present relative order.
            db.SetOrderBy("issueDate, docNo");
            DataSet ds = db.GetDataSet();
            db.Clear();
            if (commonFunction.isDataSetEmpty(ds))
            {
                FarsiMSGBox.Show("سندي وجود ندارد");
                return;
            }

            DBAccess dbSetting = commonFunction.getDB("DaftarElectronicSetting");
            // A ToDate above zero turns on the lock on already sent dates; zero or less turns the
            // check off.
            LoanCenter.Models.DaftarElectronicSettingModel.Item setting = new LoanCenter.Models.DaftarElectronicSettingModel().GetDaftarElectronicSetting(dbSetting, AccountingVariables.FiscalYearId);
            dbSetting.DisConnect();

            // New number = place in date order; only the vouchers whose number changes are written.
            List<long> docIds = new List<long>();
            // These lists run in parallel: docIds[i] is to get number newNos[i].
            List<long> newNos = new List<long>();
            long newNo = 1;
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                long docNo = Convert.ToInt64(dr["docNo"]);
                // For example, date-ordered numbers 1, 2, 5, 3 take places 1, 2, 3, 4, so only the
                // last two vouchers are queued (5→3, 3→4).
                if (docNo != newNo)
                {
                    // Only a voucher whose number would change is checked. One dated on or before
                    // ToDate aborts the whole sort, and nothing has been written at this point.
                    if (setting.ToDate > 0 && Convert.ToInt64(dr["issueDate"]) <= setting.ToDate)
                    {
                        FarsiMSGBox.Show("تاریخ آخرین تراکنش ارسالی دفتر الکترونیک " + DateTimeManager.ChangeDate(setting.ToDate) + " می باشد" + Environment.NewLine + "شماره سند " + docNo.ToString() + " قابل تغيير نيست");
                        return;
                    }
                    docIds.Add(Convert.ToInt64(dr["docId"]));
                    newNos.Add(newNo);
                }
                // newNo advances on every row, changed or not, so it always equals the row's place
                // in date order.
                newNo++;
            }

            // The question comes after the ledger check, so the user is asked only when the sort
            // can go through; No is the default.
            if (FarsiMSGBox.Show("آيا از مرتب سازي اسناد مطمئن هستيد؟", "", FarsiMSGBoxButtons.YES_NO, FarsiMSGBoxDefaultButtons.NO) != DialogResult.Yes)
                return;

            DocWorker dw = new DocWorker();
            DBAccess dbNo = commonFunction.getDB();
            // All RebuildDocNo calls share this connection until Clear below.
            dbNo.KeepConnection = true;
            for (int i = 0; i < docIds.Count; i++)
                dw.RebuildDocNo(docIds[i], newNos[i], dbNo);
            dbNo.Clear();

            // This runs even when no number changed (docIds is empty).
            dw.RebuildDocs(orgId, AccountingVariables.FiscalYearId);
            LoanCenter.Properties.Settings.Default.DocsCount++;
            EventsLogManager.SaveEvent(new EventsLogClass("اسناد", "مرتب سازي اسناد", -1, -1, EventLogOperation.edit));

            // The count is only of the vouchers whose number changed, not of all vouchers.
            FarsiMSGBox.Show("اسناد به ترتيب تاريخ مرتب شدند" + Environment.NewLine + "تعداد اسناد تغيير شماره يافته : " + docIds.Count.ToString());
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmSortDocs_KeyDown(object sender, KeyEventArgs e)
        {
            Common.CF.HandleKeyDown(this, sender, e);
        }
    }
}
