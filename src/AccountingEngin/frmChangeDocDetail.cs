using System;
using System.Data;
using System.Windows.Forms;
using common;

namespace AccountingEngin
{
    /// <summary>
    /// اصلاح مشخصات کلي سند
    /// Changes the title, issue date and attachment of one voucher without touching its rows, so
    /// it works for every voucher type (saving a voucher through DocWorker.SaveDoc would undo and
    /// redo what a generated voucher did). A new date is written to the rows at every level too.
    /// </summary>
    public partial class frmChangeDocDetail : Form
    {
        /// <summary>
        /// NEXT_STATE after a saved change, so the caller refreshes its row; otherwise CANCEL_STATE.
        /// </summary>
        public int winState = vars.CANCEL_STATE;
        private long docId = -1;
        private long oldIssueDate = 0;

        public frmChangeDocDetail(long docid)
        {
            InitializeComponent();
            docId = docid;

            DBAccess db = commonFunction.getDB("docs");
            db.SetCondition("docId=@docId");
            db.AddParameter("@docId", docId);
            DataSet ds = db.GetDataSet();
            db.Clear();
            if (commonFunction.isDataSetEmpty(ds))
                return;
            DataRow dr = ds.Tables[0].Rows[0];
            lblDocNo.Text = dr["docNo"].ToString();
            txtTitle.Text = dr["title"].ToString();
            txtAttachment.Text = dr["attachment"].ToString();
            oldIssueDate = Convert.ToInt64(dr["issueDate"]);
            faDate1.SetDate(oldIssueDate);
        }

        private bool IsDataEntryValid()
        {
            if (FiscalYears.isFiscalYearClosed(LoanCenter.AppSetting.LoanCenterID, AccountingVariables.FiscalYearId))
            {
                FarsiMSGBox.Show("سال مالي بسته شده است");
                return false;
            }
            if (txtTitle.Text.Trim().Length == 0)
            {
                txtTitle.Focus();
                FarsiMSGBox.Show("شرح سند را وارد نمائيد");
                return false;
            }
            if (!faDate1.IsValidDate())
            {
                faDate1.Focus();
                FarsiMSGBox.Show("تاريخ انتخاب شده نامعتبر است");
                return false;
            }
            if (!FiscalYears.isInFiscalYear(faDate1.GetDateLong(), AccountingVariables.FiscalYearId))
            {
                faDate1.Focus();
                FarsiMSGBox.Show("تاريخ انتخاب شده در محدوده سال مالي نمي باشد");
                return false;
            }
            // The voucher's own date was checked by the caller; the new one may not go back into
            // the part already sent to the electronic ledger either.
            DBAccess db = commonFunction.getDB("DaftarElectronicSetting");
            LoanCenter.Models.DaftarElectronicSettingModel.Item setting = new LoanCenter.Models.DaftarElectronicSettingModel().GetDaftarElectronicSetting(db, AccountingVariables.FiscalYearId);
            db.DisConnect();
            if (setting.ToDate > 0 && faDate1.GetDateLong() <= setting.ToDate)
            {
                FarsiMSGBox.Show("تاریخ آخرین تراکنش ارسالی دفتر الکترونیک " + DateTimeManager.ChangeDate(setting.ToDate) + " می باشد" + Environment.NewLine + "تاریخ سند نمی تواند کوچکتر یا مساوی با این تاریخ باشد");
                return false;
            }
            return true;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!IsDataEntryValid())
                return;

            long issueDate = faDate1.GetDateLong();
            DBAccess db = commonFunction.getDB("docs");
            db.KeepConnection = true;
            db.AddString("title", txtTitle.Text.Trim());
            db.AddString("attachment", txtAttachment.Text.Trim());
            db.AddLong("issueDate", issueDate);
            db.SetCondition("docId=@docId");
            db.AddParameter("@docId", docId);
            db.Update();

            if (issueDate != oldIssueDate)
            {
                string rowIds = "SELECT docRowId FROM docRows WHERE docId=@docId";
                db.ResetFieldCount();
                db.AddLong("issueDate", issueDate);
                db.SetTableName("docRows");
                db.SetCondition("docId=@docId");
                db.Update();
                db.SetTableName("docMiddles");
                db.SetCondition("docRowId IN (" + rowIds + ")");
                db.Update();
                db.SetTableName("docFormals");
                db.SetCondition("docMiddleId IN (SELECT docMiddleId FROM docMiddles WHERE docRowId IN (" + rowIds + "))");
                db.Update();
                // Balances by date change with the date, so the year's stored totals are stale.
                FiscalYears.setFiscalYearUpdated(LoanCenter.AppSetting.LoanCenterID, AccountingVariables.FiscalYearId, false);
            }
            db.Clear();

            long docNo = 0;
            long.TryParse(lblDocNo.Text, out docNo);
            EventsLogManager.SaveEvent(new EventsLogClass("اسناد", "اصلاح مشخصات سند : " + txtTitle.Text.Trim(), docId, docNo, EventLogOperation.edit));
            winState = vars.NEXT_STATE;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmChangeDocDetail_KeyDown(object sender, KeyEventArgs e)
        {
            Common.CF.HandleKeyDown(this, sender, e);
        }
    }
}
