/*
 * Builds a spreadsheet of active loans for a chosen date range and saves it as an .xlsx file. The
 * two date pickers set the range, the button opens a save dialog, and all of the work runs in the
 * dialog's FileOk handler. That handler first asks the user to confirm. It then runs one batch
 * query that joins loans with their member accounts and ledger balances. For each loan row it
 * works out installment counts and the overdue amount, using DateDiffInMonth for elapsed months,
 * and fills a DataTable. Finally it renames the columns to display headers and writes the file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using System.IO;
using Common;
using System.Diagnostics;

namespace LoanCenter
{
    public partial class frmExcelMahtab : DockContent
    {
        public frmExcelMahtab()
        {
            InitializeComponent();
            // Sets the start date by passing today's date and 365 to
            // DateTimeManager.subtractInteger, so the range opens as roughly the past year up to
            // today.
            faDate1.SetDate(DateTimeManager.subtractInteger(DateTimeManager.GetNowDateLong(), 365));
            faDate2.SetDate(DateTimeManager.GetNowDateLong());
        }

     

        private void ExportExcel1_Click(object sender, EventArgs e)
        {
            // Only sets the filter and shows the dialog; its result is ignored because the export
            // runs from the FileOk handler, so cancelling the dialog exports nothing.
            saveFileDialog1.Filter = "Excel File|*.xlsx";
            saveFileDialog1.ShowDialog();
        }

        /// <summary>
        /// Returns whole months between a yyyymmdd date and today. Both values must have at least 8
        /// digits, or Substring throws.
        /// </summary>
        private int DateDiffInMonth(long LoanPayDate)
        {

            long LoanEndDate = LoanPayDate;
            long NowDate = DateTimeManager.GetDateLong(DateTime.Now);
            // Year, month and day are cut from the decimal digits by position: 4 for the year,
            // then 2 for the month, then 2 for the day.
            int LoanEndYear = int.Parse(LoanEndDate.ToString().Substring(0, 4));
            int NowYear = int.Parse(NowDate.ToString().Substring(0, 4));
            int LoanEndMonth = int.Parse(LoanEndDate.ToString().Substring(4, 2));
            int NowMonth = int.Parse(NowDate.ToString().Substring(4, 2));
            int LoanEndDay = int.Parse(LoanEndDate.ToString().Substring(6, 2));
            int NowDay = int.Parse(NowDate.ToString().Substring(6, 2));
            int MonthDiff = 0;

            // Within the same year and month, the result is 1 only when the day gap exactly equals
            // the limit for that month range (31, 30, or 29/30 in month 12); otherwise it stays 0.
            if (LoanEndYear == NowYear && LoanEndMonth == NowMonth)
            {
                if (LoanEndMonth >= 1 && LoanEndMonth <= 6)
                    if (NowDay > LoanEndDay)
                        if ((NowDay - LoanEndDay == 31))
                            MonthDiff = 1;
                if (LoanEndMonth >= 7 && LoanEndMonth <= 11)
                    if (NowDay > LoanEndDay)
                        if ((NowDay - LoanEndDay == 30))
                            MonthDiff = 1;
                if (LoanEndMonth == 12)
                    if (NowDay > LoanEndDay)
                    {
                        // In month 12, years whose difference from 1383 is divisible by 4 use a
                        // gap of 30; all other years use 29.
                        if ((LoanEndYear - 1383) % 4 == 0)
                        {
                            if (NowDay - LoanEndDay == 30)
                                MonthDiff = 1;
                        }
                        else
                        {
                            if (NowDay - LoanEndDay == 29)
                                MonthDiff = 1;
                        }
                    }
            }
            else
                MonthDiff = (int)(DateTimeManager.GetDateDiff(LoanEndDate, NowDate) / 30.4375);

            return MonthDiff;
        }

        /// <summary>
        /// Answering No returns without setting e.Cancel, so the dialog still closes but no file is
        /// produced.
        /// </summary>
        private void saveFileDialog1_FileOk(object sender, CancelEventArgs e)
        {
            if (common.FarsiMSGBox.Show(" قبل از تولید فایل اکسل از طریق منوی 'مشاهده اختلاف مبلغ وام با صورتحساب', مغایرت های وام با صورتحساب را  " + Environment.NewLine + " جهت اطمینان از درستی مقادیر نمایش داده شده در فایل اکسل بررسی و رفع کنید سپس اقدام نمایید " + Environment.NewLine + Environment.NewLine + "آیا می خواهید فایل را تولید کنید؟", "هشدار", common.FarsiMSGBoxButtons.YES_NO, common.FarsiMSGBoxDefaultButtons.NO)==DialogResult.No)
            {
                return;
            }

            long fromDate = faDate1.GetDateLong();
            long toDate = faDate2.GetDateLong();
            // Loans are picked by pay date up to the end date only. The start date limits only the
            // ledger sums in #b.
            string whereStr = " (payDate <= " + toDate.ToString() + ") " +
                              "AND(PaymentAmount>0)AND(LoanState = 8 OR LoanState = 32)AND (RemainAmount>0)";
            // #a collects each qualifying loan with its member's account IDs, comma-joined through
            // FOR XML PATH. Reversing the string, swapping commas for dots and reversing
            // PARSENAME's output yields the first ID as Acc1 and the second as Acc2 (-1 when
            // absent). #b sums debtor minus creditor per account inside the date range. The final
            // select inner-joins #a to #b on Acc1 and on Acc2, then groups per loan. A loan with
            // both accounts matched gets the sum of both balances, and a loan with neither is
            // dropped.
            string strSql = "select REVERSE(PARSENAME(REPLACE(REVERSE(MemberAccId), ',', '.'), 1)) AS Acc1 , isnull(REVERSE(PARSENAME(REPLACE(REVERSE(MemberAccId), ',', '.'), 2)),-1) AS Acc2 ,\r\n* into #a from (\r\n" +
                "SELECT Member.personelCode,Personnel.FirstName,Personnel.LastName,Personnel.NationalCode,vams.* , \r\n" +
                "(select comment from KossooratCodes where Personnel.AreaCodeID = KossooratCodes.RegionId AND vams.GhestCode = KossooratCodes.Code) ghestComment, \r\n" +
                "stuff((select  ',' + ltrim(rtrim(STR(ma.AccountID))) from MemberAcountIDs ma inner join KossooratCodes k ON ma.KossoratCodeID=k.ID where vams.MemberID=ma.MemberId and vams.GhestCode=k.Code  FOR XML PATH('')),1,1,'') MemberAccId  \r\n" +
                "FROM vams inner join Member on vams.Memberid=Member.ID inner join Personnel ON Member.PersonelCode=Personnel.PersonnelCode    \r\n" +
                "WHERE  " + whereStr + ") pp;\r\n" +
                "\r\n"+
                "select sum(debtor)-sum(Creditor) RemainNew ,accountId as AccountNew \r\n" +
                "into #b from docFormals \r\n" +
                "where  issueDate>=" + fromDate + " and issueDate<=" + toDate + " group by accountId ;\r\n" +
                "\r\n" +
                "select ccc.PersonelCode,ccc.FirstName,ccc.LastName,ccc.NationalCode,ccc.PaymentAmount,ccc.RemainAmount,ccc.GhestCode,ccc.GhestAmount,ccc.GhestCount,ccc.PayDate,\r\n" +
                "       ccc.KarmozdAmount,ccc.OrderNumber,ccc.KarmozdWayBankMarkazi,ccc.KarmozdFee,ccc.KarmozdDivision,ccc.ghestComment,sum(ccc.RemainNew) AS RemainNew \r\n" +
                "FROM(\r\n"+
                "select #a.PersonelCode,#a.FirstName,#a.LastName,#a.NationalCode,#a.PaymentAmount,#a.RemainAmount,#a.GhestCode,#a.GhestAmount,#a.GhestCount,#a.PayDate,\r\n" +
                "       #a.KarmozdAmount,#a.OrderNumber,#a.KarmozdWayBankMarkazi,#a.KarmozdFee,#a.KarmozdDivision,#a.ghestComment,#b.RemainNew from #a INNER JOIN #b  on (#a.Acc1=#b.AccountNew)\r\n" +
                "union ALL \r\n" +
                "select #a.PersonelCode,#a.FirstName,#a.LastName,#a.NationalCode,#a.PaymentAmount,#a.RemainAmount,#a.GhestCode,#a.GhestAmount,#a.GhestCount,#a.PayDate,\r\n" +
                "       #a.KarmozdAmount,#a.OrderNumber,#a.KarmozdWayBankMarkazi,#a.KarmozdFee,#a.KarmozdDivision,#a.ghestComment,#b.RemainNew from #a INNER JOIN #b  on (#a.Acc2=#b.AccountNew)\r\n"+
                ") ccc\r\n" +
                "group by ccc.PersonelCode,ccc.FirstName,ccc.LastName,ccc.NationalCode,ccc.PaymentAmount,ccc.RemainAmount,ccc.GhestCode,ccc.GhestAmount,ccc.GhestCount,ccc.PayDate,\r\n" +
                "       ccc.KarmozdAmount,ccc.OrderNumber,ccc.KarmozdWayBankMarkazi,ccc.KarmozdFee,ccc.KarmozdDivision,ccc.ghestComment;\r\n"+
                "\r\n" +
                "drop table #a;\r\n"+
                "drop table #b;";

            common.DBAccess dba = common.commonFunction.getDB();
            // Set before the first query because the same dba runs a second query per row below;
            // DisConnect is called on the empty-result path and after the loop.
            dba.KeepConnection = true;
            dba.SelectSql = strSql;
            DataSet ds = dba.GetDataSet();
            if (common.commonFunction.isDataSetEmpty(ds))
            {
                dba.DisConnect();
                common.FarsiMSGBox.Show("اطلاعاتی موجود نیست");
                return;
            }
            // Columns are created with English keys so rows can be filled by name; they are
            // renamed to display headers just before saving.
            DataTable dtExcel = new DataTable();
            dtExcel.Columns.Add("NationalCode");//کد ملی
            dtExcel.Columns.Add("FirstName");//نام
            dtExcel.Columns.Add("LastName");//نام خانوادگی
            dtExcel.Columns.Add("OrderNumber");//شماره تسهیلات
            dtExcel.Columns.Add("PaymentAmount");//اصل وام
            dtExcel.Columns.Add("KarmozdAmount");//سود/ كامزد محاسبه شده
            dtExcel.Columns.Add("ghestComment");//نوع وام
            dtExcel.Columns.Add("PayDate");//تاريخ پرداخت وام
            dtExcel.Columns.Add("GhestCount");//تعداد اقساط
            dtExcel.Columns.Add("Vasigheh");//وثيقه
            dtExcel.Columns.Add("GhestCountInMonth");//مدت بازپرداخت- به ماه
            dtExcel.Columns.Add("KarmozdFee");//نرخ كارمزد
            dtExcel.Columns.Add("RemainAmount");//مانده وام
            dtExcel.Columns.Add("GhestCountMoavagh");//تعداد اقساط معوق
            dtExcel.Columns.Add("RemainAmountMoavagh");//مانده اقساط معوق
            dtExcel.Columns.Add("Comment");//توضيحات

            common.frmProgress fr = new common.frmProgress();
            // Maximum equals the row count and Value is raised once per row, so it reaches exactly
            // the maximum; DoEvents lets the progress form repaint during the long loop.
            fr.progressBar1.Maximum = ds.Tables[0].Rows.Count;
            fr.TopLevel = true;
            fr.Show();
            Application.DoEvents();

            AccountingEngin.BalanceManager BalanceMng = new AccountingEngin.BalanceManager(AppSetting.LoanCenterID);
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                fr.progressBar1.Value++;
                Application.DoEvents();

                int karmozdkind = 0;
                // Each numeric field falls back to 0 when the cell is empty; DBNull.ToString()
                // returns an empty string, so database NULLs also become 0.
                if (row["KarmozdWayBankMarkazi"] != null)
                    if (row["KarmozdWayBankMarkazi"].ToString() != "")
                        karmozdkind = int.Parse(row["KarmozdWayBankMarkazi"].ToString());

                long Paymentamount = 0;
                if (row["PaymentAmount"] != null)
                    if (row["PaymentAmount"].ToString() != "")
                        Paymentamount = long.Parse(row["PaymentAmount"].ToString());

                int KarmozdDivision = 0;
                if (row["KarmozdDivision"] != null)
                    if (row["KarmozdDivision"].ToString() != "")
                        KarmozdDivision = int.Parse(row["KarmozdDivision"].ToString());

                long ghestAmount = 0;
                if (row["GhestAmount"] != null)
                    if (row["GhestAmount"].ToString() != "")
                        ghestAmount = long.Parse(row["GhestAmount"].ToString());
                
                double karmoozdFee = 0;
                if (row["KarmozdFee"] != null)
                    if (row["KarmozdFee"].ToString() != "")
                        karmoozdFee = double.Parse(row["KarmozdFee"].ToString()) / 1000.0;

                if (karmoozdFee == 0)
                    karmoozdFee = LoanManager.LoanFee;

                long PayDate = 0;
                if (row["PayDate"] != null)
                    if (row["PayDate"].ToString() != "")
                        PayDate = long.Parse(row["PayDate"].ToString());
                long RemainAmount = 0;
                if (row["RemainAmount"] != null)
                    if (row["RemainAmount"].ToString() != "")
                        RemainAmount = long.Parse(row["RemainAmount"].ToString());
                long AitRemain = 0;
                if (row["RemainNew"] != null)
                    if (row["RemainNew"].ToString() != "")
                        AitRemain = long.Parse(row["RemainNew"].ToString());

                int AitGhestCountInMonth = 0;
                if (ghestAmount != 0)
                    AitGhestCountInMonth = (int)Math.Ceiling((decimal)Paymentamount / (decimal)ghestAmount);

                int ghestCount = AitGhestCountInMonth;
                long RemainKarmozdAmount = 0;
                long karmozdAmount = 0;
                KarmozdSalhayeAti AtiKarmozd = new KarmozdSalhayeAti();
                List<KarmozdSalhayeAti> lstAtiKarmozd = new List<KarmozdSalhayeAti>();
                if (karmozdkind!=0)
                {
                    // For a nonzero karmozdkind, CalcVamKarmozd fills karmozdAmount, AtiKarmozd
                    // and lstAtiKarmozd through ref. The follow-up query sums the member's balance
                    // on accounts whose code has IsGhest = 2 in the member's region and takes the
                    // first row.
                    LoanManager.CalcVamKarmozd(Paymentamount, KarmozdDivision, ghestAmount, karmoozdFee, PayDate, ref karmozdAmount, ref AtiKarmozd, ref lstAtiKarmozd);
                    dba.SelectSql = "select ma.PersonelCode , (sum(df.debtor) - sum(df.creditor)) RemainKarmozdAmount from docFormals df inner join MemberAcountIDs ma on df.accountId = ma.AccountID inner join KossooratCodes kc on kc.ID = ma.KossoratCodeID inner join Personnel p on ma.PersonelCode = p.PersonnelCode  where kc.IsGhest = 2  and p.AreaCodeID = kc.RegionId and ma.PersonelCode = " + row["personelCode"].ToString() + " group by ma.PersonelCode ";

                    DataSet drKarmozdMaanedeh = dba.GetDataSet();
                    if (!common.commonFunction.isDataSetEmpty(drKarmozdMaanedeh))
                        RemainKarmozdAmount = long.Parse(drKarmozdMaanedeh.Tables[0].Rows[0]["RemainKarmozdAmount"].ToString());
                    // Adds one schedule slot for AtiKarmozd plus one per lstAtiKarmozd entry, e.g.
                    // 24 + 1 + 1 = 26.
                    ghestCount = ghestCount + lstAtiKarmozd.Count+1;
                }
                else if (row["KarmozdAmount"].ToString() != "")
                    karmozdAmount = long.Parse(row["KarmozdAmount"].ToString());

                
                int AitKarmoozdGhestLisit = 0;
                long RemainKarmozdAmountMoavagh = 0;

                if (karmozdkind == 1)
                {
                    AitKarmoozdGhestLisit = lstAtiKarmozd.Count;

                    // This value acts as a budget of what has already been covered. The loop below
                    // spends it on schedule slots in order. For kind 1 it is total principal plus
                    // fee minus both remaining balances; otherwise it is principal minus remaining
                    // principal.
                    RemainKarmozdAmountMoavagh = (Paymentamount + karmozdAmount) - RemainAmount - RemainKarmozdAmount;
                    RemainAmount = RemainAmount + karmozdAmount - RemainKarmozdAmount;
                }
                else
                {
                    RemainKarmozdAmountMoavagh = Paymentamount - RemainAmount;
                }

                long Aitgashtshode = 0;
                int AitKarmoozdGhestLisitMaandeh = 0;

                long AitBedehikar = 0;
                if (karmozdkind == 1)
                    AitBedehikar = Paymentamount + karmozdAmount;
                else
                    AitBedehikar = RemainAmount;

                

                int DiffMonth = DateDiffInMonth(PayDate);
                // Slots due so far are capped at the schedule length. For kind 1, one extra slot
                // per 12 is added for the yearly fee entries, e.g. 26 becomes 28.
                int ghestCountMoavagh = ghestCount > DiffMonth ? DiffMonth : ghestCount;

                if (karmozdkind == 1)
                    ghestCountMoavagh = ghestCountMoavagh + ghestCountMoavagh / 12;

                // Walks the schedule slot by slot. While the budget is positive, each slot
                // subtracts its amount and reduces ghestCountMoavagh. After that, the remaining
                // due slots add their amounts to Aitgashtshode. Worked case for kind 0:
                // installment 1,000,000, budget 3,000,000, 5 due. Slots 1–3 use up the budget and
                // leave 2 due; slots 4–5 add 2,000,000; slot 6 breaks. If the budget starts at
                // zero or below, the loop breaks at once and the overdue sum stays 0.
                for (int i = 1; i <= ghestCount; i++)
                {
                    if (RemainKarmozdAmountMoavagh > 0)
                    {
                        if (karmozdkind == 1)
                        {
                            ghestCountMoavagh--;
                            AitKarmoozdGhestLisitMaandeh = ghestCountMoavagh;
                            if (i == 1)
                            {
                                // In kind 1, slot 1 carries AtiKarmozd, and slots 13, 25 and so on
                                // carry the yearly fee entries; every other slot is one regular
                                // installment.
                                RemainKarmozdAmountMoavagh -= AtiKarmozd.amount;
                                AitBedehikar -= AtiKarmozd.amount;
                            }
                            else if ((i % 12) == 1)
                            {

                                // Maps slot 13 to list index 0 and slot 25 to index 1. A slot past
                                // the end of the list takes no amount, leaving the budget
                                // unchanged.
                                int eris = (i - 1) / 12 - 1;
                                if (eris < lstAtiKarmozd.Count)
                                {
                                    RemainKarmozdAmountMoavagh -= lstAtiKarmozd[eris].amount;
                                    AitBedehikar -= lstAtiKarmozd[eris].amount;
                                }
                                else
                                {
                                    Application.DoEvents();
                                }


                            }
                            else
                            {
                                RemainKarmozdAmountMoavagh -= ghestAmount;
                                AitBedehikar -= ghestAmount;
                            }
                                
                        }
                        else
                        {
                            ghestCountMoavagh--;
                            AitKarmoozdGhestLisitMaandeh = ghestCountMoavagh;
                            RemainKarmozdAmountMoavagh -= ghestAmount;
                        }

                        
                    }
                    else if (AitKarmoozdGhestLisitMaandeh > 0)
                    {
                        if (karmozdkind == 1)
                        {
                            AitKarmoozdGhestLisitMaandeh--;

                            if (i == 1)
                                Aitgashtshode += AtiKarmozd.amount;
                            else if ((i % 12) == 1)
                            {
                                // Uses the same slot-to-index mapping as the budget branch, so a
                                // yearly fee slot is counted once here if it was not already paid
                                // from the budget.
                                int eris = (i - 1) / 12 - 1;
                                if (eris < lstAtiKarmozd.Count)
                                {
                                    Aitgashtshode += lstAtiKarmozd[eris].amount;
                                }
                                else
                                {
                                    Application.DoEvents();
                                }
                            }
                            else
                                Aitgashtshode += ghestAmount;
                        }
                        else
                        {
                            AitKarmoozdGhestLisitMaandeh--;
                            Aitgashtshode += ghestAmount;
                        }

                        
                    }

                    else
                        break;

                }

                DataRow drExcel = dtExcel.NewRow();
                drExcel["NationalCode"] = row["NationalCode"];
                drExcel["FirstName"] = row["FirstName"];
                drExcel["LastName"] = row["LastName"];
                drExcel["OrderNumber"] = row["OrderNumber"];
                drExcel["PaymentAmount"] = Paymentamount.ToString();// اصل وام
                drExcel["KarmozdAmount"] = karmozdAmount.ToString();
                drExcel["ghestComment"] = row["ghestComment"];
                drExcel["PayDate"] = PayDate.ToString();
                // A zero count appears only when the installment amount is zero, so the text
                // message replaces it.
                drExcel["GhestCount"] = ghestCount == 0 ? "مبلغ قسط صفر است" : ghestCount.ToString(); //تعداد اقساط
                drExcel["Vasigheh"] = "";//وثيقه
                drExcel["GhestCountInMonth"] = AitGhestCountInMonth.ToString();
                // Turns the fee fraction back into a percentage rounded up, e.g. 0.18 gives 18.
                drExcel["KarmozdFee"] = ((int)Math.Ceiling(Math.Round((decimal)karmoozdFee * 100, 4))).ToString();
                // The remaining-loan column shows the ledger sum from #b, not the RemainAmount
                // value adjusted above.
                drExcel["RemainAmount"] = AitRemain;
                // A budget larger than the due slots drives the count below zero, which is shown
                // as 0.
                drExcel["GhestCountMoavagh"] = ghestCountMoavagh >= 0 ? ghestCountMoavagh.ToString() : "0";
                drExcel["RemainAmountMoavagh"] = Aitgashtshode.ToString();

                // One of two fixed texts, chosen only by whether karmozdkind is 1.
                drExcel["Comment"] = karmozdkind == 1 ? "تابع قوانین بانک مرکزی" : "وام قبل از تبعیت از قوانین بانک مرکزی";
                dtExcel.Rows.Add(drExcel);
            }
            dba.DisConnect();
            fr.Close();
            dtExcel.Columns["NationalCode"].ColumnName = "کد ملی";
            dtExcel.Columns["FirstName"].ColumnName = "نام";
            dtExcel.Columns["LastName"].ColumnName = "نام خانوادگی";
            dtExcel.Columns["OrderNumber"].ColumnName = "شماره تسهیلات";
            dtExcel.Columns["PaymentAmount"].ColumnName = "اصل وام";
            dtExcel.Columns["KarmozdAmount"].ColumnName = "سود/ كامزد محاسبه شده";
            dtExcel.Columns["ghestComment"].ColumnName = "نوع وام";
            dtExcel.Columns["PayDate"].ColumnName = "تاريخ پرداخت وام";
            dtExcel.Columns["GhestCount"].ColumnName = "تعداد اقساط";
            dtExcel.Columns["Vasigheh"].ColumnName = "وثيقه";
            dtExcel.Columns["GhestCountInMonth"].ColumnName = "مدت بازپرداخت- به ماه";
            dtExcel.Columns["KarmozdFee"].ColumnName = "نرخ كارمزد";
            dtExcel.Columns["RemainAmount"].ColumnName = "مانده وام";
            dtExcel.Columns["GhestCountMoavagh"].ColumnName = "تعداد اقساط معوق";//تعداد قسط پرداخت نشده
            dtExcel.Columns["RemainAmountMoavagh"].ColumnName = "مانده اقساط معوق";//مانده اقساط معوق
            dtExcel.Columns["Comment"].ColumnName = "توضيحات";//توضيحات

            // On success the saved path is passed to explorer.exe; on failure a message is shown.
            bool returnValue = new CF().SaveToExcelFileUsingOpenXml(dtExcel, saveFileDialog1.FileName, "سامانه مهتاب", true);
            if (returnValue)
                Process.Start("explorer.exe",saveFileDialog1.FileName);
            else
                common.FarsiMSGBox.Show("فایل ذخیره نشد");

        }
    }
}
