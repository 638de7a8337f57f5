/*
 * Loads two or three salary Excel workbooks chosen together by the user and fills dtPersonnel,
 * dtKosoorat and dtVaras from them. Each workbook is identified by the control code in the last
 * column of its first row. A chain of checks follows: file count, column counts, employee versus
 * retiree mix, region and month/year agreement, and whether the period is older than what
 * SalaryFileDocs already holds for the region. The first check that fails shows a message and
 * aborts. The remaining dtKosoorat rows are filtered against the region's code lists and matched
 * to people in the personnel or heirs table, and rejected ids are reported with a choice to go on.
 * On success the handler sets IsFileSelected, month, year and SendRegion for the rest of the form
 * and can go straight into btnOk_Click, while a second handler shows the column layouts these
 * checks expect.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using Common;

namespace LoanCenter
{
    public partial class frmGetSallaryFiles : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        private void btnSelectFileExcel_Click(object sender, EventArgs e)
        {
            // Only .xlsx files are offered, and multiselect is on because all two or three files
            // must be picked in one go.
            openFileDialog1.Filter = "*.xlsx|*.xlsx";
            openFileDialog1.Multiselect = true;
            // Cancelling the dialog returns before any state is reset, so a previous selection
            // stays loaded.
            if (openFileDialog1.ShowDialog() != DialogResult.OK) return;

            // State from any earlier selection is cleared first, so a selection that fails below
            // leaves empty tables and "-" labels instead of stale data.
            IsFileSelected = false;
            dtPersonnel.Rows.Clear();
            dtKosoorat.Rows.Clear();
            dtVaras.Rows.Clear();
            lblFileName1.Text = "-";
            lblFileName2.Text = "-";
            lblFileName3.Text = "-";
            lblComment.Text = "";
            // متن پيغام
            string msg;
            // Only the number of files is checked here; which kinds of files they are is decided
            // later from their control codes.
            if (openFileDialog1.FileNames.Length < 2 || openFileDialog1.FileNames.Length > 3)
            {
                msg = "براي دريافت اطلاعات کارکنان فقط 2 فايل \nو براي دريافت اطلاعات بازنشستگان، حداقل 2 و حداکثر 3 فايل انتخاب شود";
                msg += "\nتوجه داشته باشيد که هر 2 يا 3 فايل بايد با هم انتخاب شوند";
                common.FarsiMSGBox.Show(msg);
                return;
            }
            // The progress form has a maximum of 10 and is stepped by hand at milestones; DoEvents
            // lets it paint before the blocking Excel reads.
            common.frmProgress frmP = new common.frmProgress();
            frmP.progressBar1.Maximum = 10;
            frmP.Show();
            frmP.TopLevel = true;
            frmP.progressBar1.Value++;
            frmP.progressBar1.Value++;
            Application.DoEvents();
            List<DataTable> dts = new List<DataTable>();
            DataTable dtRead = new DataTable();
            msg = "";
            string readFileMonthCode = "";
            // Read errors are collected for all files and reported together after the loop,
            // whereas a wrong column count aborts at once.
            foreach (string file in openFileDialog1.FileNames)
            {
                try
                {
                    dtRead = Commons.ExcelReportClass.ReadExcelFile(file);
                    // The control code is the last column of the first row; an empty table makes
                    // Rows[0] throw, which lands in the catch below and marks that file invalid.
                    readFileMonthCode = dtRead.Rows[0][dtRead.Columns.Count - 1].ToString().Trim();
                    // Column counts must match the layouts in the help text: 25 for personnel
                    // files (1111 or 1121), 13 for dtKosoorat files (1113 or 1123) and 10 for
                    // heirs files (1125). A file with any other code passes this step untouched
                    // and is caught by the count checks further down.
                    if (readFileMonthCode == "1111" || readFileMonthCode == "1121")
                    {
                        if (dtRead.Columns.Count != 25)
                        {
                            msg += "ساختار فایل پرسنل اشتباه می باشد \nبا مدیر سیتم تماس بگیرید";
                            frmP.Close();
                            common.FarsiMSGBox.Show(msg);
                            return;
                        }
                    }
                    if (readFileMonthCode == "1113" || readFileMonthCode == "1123")
                    {
                        if (dtRead.Columns.Count != 13)
                        {
                            msg += "ساختار فایل کسورات اشتباه می باشد \nبا مدیر سیتم تماس بگیرید";
                            frmP.Close();
                            common.FarsiMSGBox.Show(msg);
                            return;
                        }
                    }
                    if (readFileMonthCode == "1125")
                    {
                        if (dtRead.Columns.Count != 10)
                        {
                            msg += "ساختار فایل وراث اشتباه می باشد \nبا مدیر سیتم تماس بگیرید";
                            frmP.Close();
                            common.FarsiMSGBox.Show(msg);
                            return;
                        }
                    }
                    dts.Add(dtRead);
                }
                catch (Exception ex)
                {
                    // The message names the full file path followed by the exception text, and the
                    // loop moves on to the next file.
                    msg = msg + "فايل " + file + ex.Message + " نا معتبر است\n";
                    continue;
                }
            }


            // Any accumulated read error stops the whole selection, so no partial set of files is
            // ever loaded.
            if (!msg.Equals(""))
            {
                msg += "برای کسب اطلاعات بیشتر به راهنمای سیستم مراجعه نمائید";
                frmP.Close();
                common.FarsiMSGBox.Show(msg);
                return;
            }
            msg = "";
            int countPersonnelFile = 0; // تعداد فايل پرسنل
            int countVorasFile = 0; // تعداد فايل بازنشستگان
            frmP.progressBar1.Value++;

            // Tables are classified by substring: "111" marks an employee file and "112" a retiree
            // file. Example: "1123" does not contain "111", so it falls to the else branch, counts
            // as a retiree file and becomes dtKosoorat. Copy gives each field its own table,
            // separate from the one held in the list.
            foreach (DataTable dt in dts)
            {
                if (dt.Rows.Count > 0)
                {
                    readFileMonthCode = dt.Rows[0][dt.Columns.Count - 1].ToString().Trim();
                    if (readFileMonthCode.Contains("111"))
                    {
                        countPersonnelFile++;
                        if (readFileMonthCode == "1111")
                        {
                            dtPersonnel = dt.Copy();//فايل پرسنل
                        }
                        else if (readFileMonthCode == "1113")
                        {
                            dtKosoorat = dt.Copy(); // فايل کسورات
                        }
                    }
                    else //بازنشستگان
                    {
                        if (readFileMonthCode.Contains("112"))
                        {
                            countVorasFile++;
                            if (readFileMonthCode == "1121")
                            {
                                dtPersonnel = dt.Copy();//فايل پرسنل
                            }
                            else if (readFileMonthCode == "1123")
                            {
                                dtKosoorat = dt.Copy(); // فايل کسورات
                            }
                            else if (readFileMonthCode == "1125")
                            {
                                dtVaras = dt.Copy(); // فايل وراث
                            }
                        }
                    }
                }
            }
            // Each table is replaced by its sorted result; dtVaras is only sorted when it is not
            // null.
            DataTable dtSorted = SortDataTable(dtKosoorat);
            dtKosoorat = null;
            dtKosoorat = dtSorted;

            dtSorted = SortDataTable(dtPersonnel);
            dtPersonnel = null;
            dtPersonnel = dtSorted;

            if (dtVaras != null)
            {
                dtSorted = SortDataTable(dtVaras);
                dtVaras = null;
                dtVaras = dtSorted;
            }
            dtSorted = null;

            common.DBAccess dbTempTables = common.commonFunction.getDB("");
            // Each drop has its own try with an empty catch, so a table that does not exist does
            // not stop the other drops.
            try { dbTempTables.ExecuteSQL("drop table personTemp"); }
            catch { }
            try { dbTempTables.ExecuteSQL("drop table kosoratTemp"); }
            catch { }
            try { dbTempTables.ExecuteSQL("drop table vorasTemp"); }
            catch { }
            dbTempTables.Clear();

            // Three file-set rules apply: at least one recognised file, no mix of employee and
            // retiree files, and every selected file recognised. Example: two files coded 1111 and
            // 9999 give one counted file against two selected, so the third branch rejects them.
            if (countPersonnelFile == 0 && countVorasFile == 0)
            {
                msg = "فايل ها مربوط به سيستم حقوق کارمندان و يا بازنشستگان نمي باشند";
                frmP.Close();
                common.FarsiMSGBox.Show(msg);
                return;
            }
            else if (countPersonnelFile > 0 && countVorasFile > 0)
            {
                msg = "برخي از فايل ها مربوط به سيستم حقوق کارمندان و برخي ديگر مربوط به بازنشستگان مي باشند، که غير قابل قبول است";
                common.FarsiMSGBox.Show(msg);
                frmP.Close();
                return;
            }
            else if (countPersonnelFile + countVorasFile != openFileDialog1.FileNames.Length)
            {
                msg = "برخي از فايل ها مربوط به سيستم حقوق کارمندان و يا بازنشستگان نمي باشند";
                frmP.Close();
                common.FarsiMSGBox.Show(msg);
                return;
            }

            // Any retiree file makes the whole set a retiree set.
            if (countVorasFile > 0) IsEmployeFile = false;
            else IsEmployeFile = true;

            // Both the personnel and dtKosoorat tables must have rows; the heirs table is not
            // required at this point.
            if (dtPersonnel.Rows.Count == 0)
            {
                msg = "اطلاعات جدول پرسنل خالي مي باشد";
                frmP.Close();
                common.FarsiMSGBox.Show(msg);
                return;
            }
            if (dtKosoorat.Rows.Count == 0)
            {
                msg = "اطلاعات جدول کسر قسط و پاره سهام خالي مي باشد";
                frmP.Close();
                common.FarsiMSGBox.Show(msg);
                return;
            }
            // Column 16 is the region code, the 17th column in the help layout. An empty cell
            // comes back as DBNull, whose ToString is empty, so the second test is the one that
            // catches a blank cell.
            if (dtPersonnel.Rows[0][16] == null)
            {
                msg = "کد منطقه در اطلاعات پرسنل موجود نمي باشد";
                frmP.Close();
                common.FarsiMSGBox.Show(msg);
                return;
            }
            if (dtPersonnel.Rows[0][16].ToString().Equals(""))
            {
                msg = "کد منطقه در اطلاعات پرسنل موجود نمي باشد";
                frmP.Close();
                common.FarsiMSGBox.Show(msg);
                return;
            }
            string strRegionId = dtPersonnel.Rows[0][16].ToString();

            // The region must be active. The dtKosoorat region in column 8 is then compared to it
            // as text, so "0123" and "123" would not match.
            if (!Regions.IsActiveRegion(strRegionId))
            {
                msg = "کد منطقه در اطلاعات پرسنل نا معتبر مي باشد\nکد موجود در فايل انتخاب شده : " + strRegionId;
                frmP.Close();
                common.FarsiMSGBox.Show(msg);
                return;
            }

            if (dtKosoorat.Rows[0][8] == null)
            {
                msg = "کد منطقه در جدول کسر قسط و پاره سهام موجود نمي باشد";
                common.FarsiMSGBox.Show(msg);
                frmP.Close();
                return;
            }
            if (dtKosoorat.Rows[0][8].ToString().Equals(""))
            {
                msg = "کد منطقه در جدول کسر قسط و پاره سهام موجود نمي باشد";
                frmP.Close();
                common.FarsiMSGBox.Show(msg);
                return;
            }

            if (!dtKosoorat.Rows[0][8].ToString().Equals(strRegionId))
            {
                msg = "کد منطقه در جدول کسر قسط و پاره سهام  با کد منطقه در جدول پرسنل برابر نمي باشد";
                msg = msg + "\nکد منطقه در جدول پرسنل : " + strRegionId;
                msg = msg + "\nکد منطقه در جدول کسر قسط و پاره سهام : " + dtKosoorat.Rows[0][8].ToString();
                frmP.Close();
                common.FarsiMSGBox.Show(msg);
                return;
            }

            // Personnel column 15 is the year and 14 the month, while dtKosoorat holds the year in
            // column 9 and the month in column 10; both pairs are compared as text.
            if (!dtPersonnel.Rows[0][15].ToString().Equals(dtKosoorat.Rows[0][9].ToString()) || !dtPersonnel.Rows[0][14].ToString().Equals(dtKosoorat.Rows[0][10].ToString()))
            {
                msg = "ماه و سال در جدول کسر قسط و پاره سهام  با ماه و سال در جدول پرسنل برابر نمي باشد";
                msg = msg + "\nماه و سال در جدول پرسنل : " + dtPersonnel.Rows[0][15].ToString() + "-" + dtPersonnel.Rows[0][14].ToString();
                msg = msg + "\nماه و سال در جدول کسر قسط و پاره سهام : " + dtKosoorat.Rows[0][9].ToString() + "-" + dtKosoorat.Rows[0][10].ToString();
                frmP.Close();
                common.FarsiMSGBox.Show(msg);
                return;
            }


            // Retiree data is looked up under the region code with "1" appended, so "1234" becomes
            // "12341" and retirees need their own region defined.
            if (!IsEmployeFile)
                strRegionId = strRegionId + "1";

            SendRegion = Regions.GetRegionByCode(strRegionId);
            frmP.progressBar1.Value++;

            if (SendRegion == null)
            {
                frmP.Close();
                if (!IsEmployeFile)
                {
                    common.FarsiMSGBox.Show("اطلاعات مربوط به بازنشستگان مي باشد که در سيستم تعريف نشده است\nبراي تعريف بازنشستگان، در بخش تنظيمات بر روي گزينه مناطق کليک کنيد");
                }
                else
                {
                    common.FarsiMSGBox.Show("اطلاعات مربوط به منطقه اي مي باشد که در سيستم تعريف نشده است");
                }
                return;
            }
            // A region that is found but has an empty Title gets the same rejection as no region
            // at all.
            if (SendRegion.Title.Equals(""))
            {
                frmP.Close();
                if (!IsEmployeFile)
                {
                    common.FarsiMSGBox.Show("اطلاعات مربوط به بازنشستگان مي باشد که در سيستم تعريف نشده است\nبراي تعريف بازنشستگان، در بخش تنظيمات بر روي گزينه مناطق کليک کنيد");
                }
                else
                {
                    common.FarsiMSGBox.Show("اطلاعات مربوط به منطقه اي مي باشد که در سيستم تعريف نشده است");
                }
                return;
            }

            // These month and year fields are set on the form and used by the staleness checks
            // below and by later code.
            month = Convert.ToInt32(dtPersonnel.Rows[0][14].ToString());
            year = Convert.ToInt32(dtPersonnel.Rows[0][15].ToString());

            common.DBAccess dbDocs = common.commonFunction.getDB("SalaryFileDocs");

            dbDocs.KeepConnection = true;
            // Rejects a file whose year is earlier than the latest year already stored for the
            // region; an empty result or a null MAX means there is no history and lets it through.
            dbDocs.SelectSql = "SELECT MAX(docYear) AS maxYear FROM SalaryFileDocs WHERE regionId=" + SendRegion.ID.ToString();
            DataSet dsMaxYear = dbDocs.GetDataSet();
            frmP.progressBar1.Value++;

            if (!common.commonFunction.isDataSetEmpty(dsMaxYear))
            {
                if (dsMaxYear.Tables[0].Rows[0]["maxYear"] != null)
                {
                    if (!dsMaxYear.Tables[0].Rows[0]["maxYear"].ToString().Equals(""))
                    {
                        if (year < Convert.ToInt32(dsMaxYear.Tables[0].Rows[0]["maxYear"].ToString()))
                        {
                            msg = "اين اطلاعات قديمي بوده و قابل دريافت نمي باشند";
                            frmP.Close();
                            dbDocs.Clear();
                            common.FarsiMSGBox.Show(msg);
                            return;
                        }
                    }
                }
            }

            // Within the file's year, rejects a month earlier than the latest stored month.
            // Example: a stored maximum month of 5 rejects month 4 but accepts 5, so the same
            // month can be loaded again, and a year with no rows gives a null MAX and passes.
            dbDocs.SelectSql = "SELECT MAX(docMonth) AS maxMonth FROM SalaryFileDocs WHERE (docYear=" + year.ToString() + ")AND(regionId=" + SendRegion.ID.ToString() + ")";
            DataSet dsMaxMonth = dbDocs.GetDataSet();
            frmP.progressBar1.Value++;

            if (!common.commonFunction.isDataSetEmpty(dsMaxMonth))
            {
                if (dsMaxMonth.Tables[0].Rows[0]["maxMonth"] != null)
                {
                    if (!dsMaxMonth.Tables[0].Rows[0]["maxMonth"].ToString().Equals(""))
                    {
                        if (month < Convert.ToInt32(dsMaxMonth.Tables[0].Rows[0]["maxMonth"].ToString()))
                        {
                            msg = "اين اطلاعات قديمي بوده و قابل دريافت نمي باشند";
                            frmP.Close();
                            dbDocs.Clear();
                            common.FarsiMSGBox.Show(msg);
                            return;
                        }
                    }
                }
            }

            // These three lists decide below which dtKosoorat rows are kept; a code found in any
            // one of them keeps the row.
            GhestCodes = CF.GetGhestCodes(SendRegion.ID);
            PareSahamCodes = CF.GetPareSahamCodes(SendRegion.ID);
            KarmozdCodes = CF.GetKarmozdCodes(SendRegion.ID);

            KossooratCodes Obj = new KossooratCodes();
            RegionKossooratCodes = Obj.GetKossooratCodes(KossooratType.All, SendRegion.ID);
            frmP.progressBar1.Value++;

            List<long> notCodes = new List<long>();
            List<long> NotPersons = new List<long>();
            List<long> hasError = new List<long>();
            frmP.progressBar1.Value++;
            frmP.progressBar1.Value++;
            // Both counts start at the last row index and are passed by ref, so any change the
            // lookup methods make carries over from one dtKosoorat row to the next.
            int personnelRowsCount = (dtPersonnel.Rows.Count - 1);
            int vorasCount = (dtVaras.Rows.Count - 1);

            // Any exception in the matching loop, such as a non-numeric person number, closes the
            // progress form and shows only the exception message.
            try
            {
            // Runs from the last row to the first, so RemoveAt(Counter) only shifts rows that have
            // already been visited.
            for (int Counter = dtKosoorat.Rows.Count - 1; Counter >= 0; Counter--)
            {
                long kkCode = Convert.ToInt64(dtKosoorat.Rows[Counter][1].ToString()); // کد کسر
                // Column 6 is the remaining balance; a null, blank or zero balance sets the status
                // in column 2 to "D". A non-numeric balance makes long.Parse throw into the catch
                // below.
                if ((dtKosoorat.Rows[Counter][6] == null))
                {
                    dtKosoorat.Rows[Counter][2] = "D"; // تمام شده
                }
                else if (dtKosoorat.Rows[Counter][6].ToString().Equals(""))
                {
                    dtKosoorat.Rows[Counter][2] = "D"; // تمام شده
                }
                else if ((long.Parse(dtKosoorat.Rows[Counter][6].ToString()).Equals(0L)))
                {
                    // وام تمام شده 
                    dtKosoorat.Rows[Counter][2] = "D";
                }
                // A code found in none of GhestCodes, PareSahamCodes or KarmozdCodes is recorded
                // once in notCodes, and its row is dropped before any person lookup.
                if (GhestCodes.IndexOf(kkCode) == -1)
                {
                    // پاره سهام
                    if (PareSahamCodes.IndexOf(kkCode) == -1)
                    {
                        if (KarmozdCodes.IndexOf(kkCode) == -1)
                        {
                            if (notCodes.IndexOf(kkCode) == -1) // برای اینکه کد تکراری ذخیره نشود
                            {
                                notCodes.Add(kkCode);
                            }
                            dtKosoorat.Rows.RemoveAt(Counter);
                            continue;
                        }
                    }
                }

                long personID = Convert.ToInt64(dtKosoorat.Rows[Counter][0].ToString()); // شماره پرسنلی
                long personIDStringChangeType = personID - 1;
                int ordinal = 0;
                // Column 11 is the heir ordinal. A null, blank or "0" cell leaves ordinal at 0,
                // the value this loop matches against the personnel table.
                if (dtKosoorat.Rows[Counter][11] != null)
                    if (!dtKosoorat.Rows[Counter][11].ToString().Trim().Equals(""))
                        if (!dtKosoorat.Rows[Counter][11].ToString().Equals("0"))
                            ordinal = Convert.ToInt32(dtKosoorat.Rows[Counter][11].ToString());

                // Walks back over the earlier rows for as long as they carry the same person
                // number and gathers their distinct ordinals. Only the adjacent run of rows is
                // seen, and the walk stops at row 0.
                int counter2 = Counter - 1;
                bool counter2Ok = (counter2 >= 0);

                List<int> ordinals = new List<int>();
                ordinals.Add(ordinal);

                while (counter2Ok)
                {
                    int ordinalLast = 0;
                    if (Convert.ToInt64(dtKosoorat.Rows[counter2][0].ToString()) != personID)
                    {
                        // آخرین ردیف مربوط به همین شماره پرسنلی به همین اکسل گردآوری شده است
                        break;
                    }
                    if (dtKosoorat.Rows[counter2][11] != null)
                        if (!dtKosoorat.Rows[counter2][11].ToString().Trim().Equals(""))
                            if (!dtKosoorat.Rows[counter2][11].ToString().Equals("0"))
                                ordinalLast = Convert.ToInt32(dtKosoorat.Rows[counter2][11].ToString());
                    if (ordinals.IndexOf(ordinalLast) == -1)
                        ordinals.Add(ordinalLast);
                    counter2--;
                    counter2Ok = (counter2 >= 0);
                }

                // A person whose rows mix ordinal 0 with a nonzero ordinal is flagged in hasError.
                // Example: rows for one person with ordinals 0 and 2 give ordinals {2, 0}, a count
                // of 2 that contains 0, so deleteOk is set.
                bool deleteOk = false;
                if (ordinals.Count > 1)
                {
                    if (ordinals.IndexOf(0) >= 0)
                    {
                        if (hasError.IndexOf(personID) == -1) // برای اینکه کد تکراری ذخیره نشود
                        {
                            hasError.Add(personID);
                        }
                        deleteOk = true;
                    }
                }

                // Ordinal 0 rows are matched in the personnel table and other ordinals in the
                // heirs table with that ordinal. A matched row is kept unless deleteOk is set, and
                // an unmatched one is recorded once in NotPersons and removed.
                if (ordinal == 0)
                {
                    if (ExitePersonInPersonFile(personID, personIDStringChangeType, ref personnelRowsCount, dtPersonnel) == true)
                    {
                        if (deleteOk)
                            dtKosoorat.Rows.RemoveAt(Counter);
                        continue;
                    }
                }
                else
                {
                    if (ExitePersonInPersonHierFile(personID, personIDStringChangeType, ordinal, ref vorasCount, dtVaras) == true)
                    {
                        if (deleteOk)
                            dtKosoorat.Rows.RemoveAt(Counter);
                        continue;
                    }
                }
                if (NotPersons.IndexOf(personID) == -1) // برای اینکه کد تکراری ذخیره نشود
                {
                    NotPersons.Add(personID);
                }
                dtKosoorat.Rows.RemoveAt(Counter);
            }
            }
            catch (Exception ex)
            {
                frmP.Close();
                dbDocs.Clear();
                common.FarsiMSGBox.Show(ex.Message);
                return;
            }
            frmP.Close();
            // Any hasError entry aborts outright, with no option to continue.
            if (hasError.Count > 0)
            {
                msg = "براي کد هاي زير هم براي کارمند و هم براي وراث اطلاعات کسر از حقوق ثبت شده است، که قابل قبول نمي باشد";
                msg += "\n";
                // The counter resets to 1 when it reaches 15, so the line breaks before the 15th
                // id and after that, and every line holds 14 ids, each preceded by ", ".
                int totalShow = 0;
                foreach (long id in hasError)
                {
                    totalShow++;
                    if (totalShow % 15 == 0)
                    {
                        msg = msg + "\n";
                        totalShow = 1;
                    }
                    msg = msg + ", " + id.ToString();
                }
                common.FarsiMSGBox.Show(msg);
                dbDocs.Clear();
                return;

            }
            // Unknown codes are only a warning: Yes continues with the rows that are left, No
            // returns, and a dtKosoorat emptied by the filtering ends the selection.
            if (notCodes.Count > 0)
            {
                msg = "کد هاي زير در سيستم تعريف نشده اند";
                int totalShow = 0;
                foreach (long id in notCodes)
                {
                    totalShow++;
                    if (totalShow % 15 == 0)
                    {
                        msg = msg + "\n";
                        totalShow = 1;
                    }
                    msg = msg + ", " + id.ToString();
                }
                msg += "\nآيا مي خواهيد ساير اطلاعات را ثبت نمائيد؟";
                // The prompt defaults to No, so confirming without a choice discards the
                // selection.
                if (common.FarsiMSGBox.Show(msg, "", common.FarsiMSGBoxButtons.YES_NO, common.FarsiMSGBoxDefaultButtons.NO) != DialogResult.Yes)
                    return;
                if (dtKosoorat.Rows.Count == 0)
                {
                    common.FarsiMSGBox.Show("اطلاعاتي ديگري براي ثبت وجود ندارد");
                    dbDocs.Clear();
                    return;
                }
            }

            // Here the counter is not reset, so a break falls before every 15th id. The list is
            // cut after the 201st id with " ...", while the full total is shown at the top.
            if (NotPersons.Count > 0)
            {
                msg = "کد هاي پرسنلي زير در فايل پرسنل يا فايل وراث وجود ندارد  : " + NotPersons.Count.ToString() + " مورد\n";
                int totalShow = 0;
                foreach (long id in NotPersons)
                {
                    totalShow++;
                    if (totalShow % 15 == 0)
                    {
                        msg += "\n";
                    }
                    msg += ", " + id.ToString();
                    if (totalShow > 200)
                    {
                        msg += " ...";
                        break;
                    }
                }

                msg += "\nآيا مي خواهيد ساير اطلاعات را ثبت نمائيد؟";
                if (common.FarsiMSGBox.Show(msg, "", common.FarsiMSGBoxButtons.YES_NO, common.FarsiMSGBoxDefaultButtons.NO) != DialogResult.Yes)
                    return;
                if (dtKosoorat.Rows.Count == 0)
                {
                    common.FarsiMSGBox.Show("اطلاعاتي ديگري براي ثبت وجود ندارد");
                    dbDocs.Clear();
                    return;
                }
            }

            // The labels show file names in the order the dialog returned them, not by file type;
            // the third label is only set when three files were chosen.
            lblFileName1.Text = openFileDialog1.FileNames[0].Substring(openFileDialog1.FileNames[0].LastIndexOf("\\") + 1);
            lblFileName2.Text = openFileDialog1.FileNames[1].Substring(openFileDialog1.FileNames[1].LastIndexOf("\\") + 1);
            if (openFileDialog1.FileNames.Length == 3)
            {
                lblFileName3.Text = openFileDialog1.FileNames[2].Substring(openFileDialog1.FileNames[2].LastIndexOf("\\") + 1);
            }
            lblComment.Text = "سال : " + year.ToString() + "     ماه : " + month.ToString() + Environment.NewLine + "منطقه : " + SendRegion.Title;
            // IsFileSelected is only set to true here, after every check and the user's
            // confirmations.
            IsFileSelected = true;
            dbDocs.Clear();

            // When IsDataEntryValid passes, the user can go straight on to btnOk_Click with the
            // same sender and event args.
            if (IsDataEntryValid())
            {
                // متن پيغام
                msg = "اطلاعات دريافت شده معتبر مي باشد";
                msg = msg + "\nمنطقه : " + SendRegion.Title;
                msg = msg + "\nسال : " + year.ToString();
                msg = msg + "\nماه : " + month.ToString();
                msg += "\nآيا مي خواهيد هم اکنون آنها را ثبت نمائيد؟";
                if (common.FarsiMSGBox.Show(msg, "", common.FarsiMSGBoxButtons.YES_NO, common.FarsiMSGBoxDefaultButtons.YES) == DialogResult.Yes)
                {
                    btnOk_Click(sender, e);
                }
            }
        }

        /// <summary>
        /// Builds the help text that describes the required xlsx format, column layouts and control
        /// codes, and shows it in a modal frmHelp. The column counts and codes listed here match
        /// the ones the select handler checks, so a layout change must be made in both places.
        /// </summary>
        private void btnHelpExcelFiles_Click(object sender, EventArgs e)
        {
            string strMessage = "1- فایل های دریافتی باید با پسوند xlsx باشند.";

            strMessage += "\r\n2- برای شاغلین دو فایل که اولین فایل، فایل پرسنل با 25 ستون می باشد و دومین فایل، فایل کسورات با 13 ستون می باشد. ";

            strMessage += "\r\n3-  برای بازنشستگان سه فایل که اولین فایل، فایل پرسنل با 25 ستون می باشد و دومین فایل ، فایل کسورات با 13 ستون می باشد و سومین فایل ، فایل وراث با 10 ستون می باشد ";

            strMessage += "\r\n4- ردیف اول فایلهای اکسل حتما باید عناوین ستون ها باشد و این عناوین نباید تکراری باشند";

            strMessage += "\r\n5- ستون های عددی مانند تاریخ تولد اگر موجود نمی باشند به جای آن عدد صفر بگذارید";

            strMessage += "\r\n\r\nساختار ستون های فایل پرسنل به شرح زیر می باشد :";
            strMessage += "\r\n1- شماره پرسنلی ";
            strMessage += "\r\n2- کدملی ";
            strMessage += "\r\n3- نام";
            strMessage += "\r\n4- نام خانوادگی";
            strMessage += "\r\n5- نام پدر";
            strMessage += "\r\n6- شماره شناسنامه";
            strMessage += "\r\n7- محل صدور";
            strMessage += "\r\n8-تاریخ تولد(8 رقمی)";
            strMessage += "\r\n9-محل تولد";
            strMessage += "\r\n10-نوع استخدام(عددی)";
            strMessage += "\r\n11-وضعیت پرداخت(1 حقوق بگیر   0 عدم پرداخت)";
            strMessage += "\r\n12-مبلغ حکم";
            strMessage += "\r\n13-خالص پرداختی";
            strMessage += "\r\n14-جمع پرداختی ها";
            strMessage += "\r\n15-ماه پرداخت حقوق(عددی 2 رقم)";
            strMessage += "\r\n16-سال پرداخت حقوق (عددی 4 رقم)";
            strMessage += "\r\n17-کد منطقه";
            strMessage += "\r\n18- جنسیت(1 برای مرد 2 برای زن)";
            strMessage += "\r\n19-کد واحد سازمانی(عددی)";
            strMessage += "\r\n20-کد بانک";
            strMessage += "\r\n21-نام شعبه بانک ";
            strMessage += "\r\n22-شماره حساب";
            strMessage += "\r\n23-برای شاغلین خالی باشد و برای بازنشستگانی که دارای ردیف ورثه هستند نام متوفی";
            strMessage += "\r\n24-برای شاغلین خالی باشد و برای بازنشستگانی که دارای ردیف ورثه هستند نام خانوادگی متوفی";
            strMessage += "\r\n25-فیلد کنترل (برای شاغلین عدد  1111 و برای بازنشستگان 1121)";

            strMessage += "\r\n\r\n\r\n\r\nساختار ستون های فایل کسورات به شرح زیر می باشد :";
            strMessage += "\r\n1- شماره پرسنلی";
            strMessage += "\r\n2-کد کسر وام یا پاره سهام";
            strMessage += "\r\n3- وضعیت وام (D =تمام شده  ,  H = متوقف   ,  L =فعال)";
            strMessage += "\r\n4- شماره وام";
            strMessage += "\r\n5-مبلغ کل وام یا سرمایه";
            strMessage += "\r\n6- تاریخ اخذ وام یا شروع عضویت";
            strMessage += "\r\n7- مبلغ مانده وام یا سرمایه";
            strMessage += "\r\n8-  قسط پرداختی یا پاره سهام";
            strMessage += "\r\n9- کد منطقه (4 رقم)";
            strMessage += "\r\n10- سال(4 رقم)";
            strMessage += "\r\n11- ماه (2 رقم)";
            strMessage += "\r\n12- ردیف ورثه برای بازنشستگان و برای شاغلین عدد صفر";
            strMessage += "\r\n13-فیلد کنترل (برای شاغلین عدد  1113 و برای بازنشستگان 1123)";

            strMessage += "\r\n\r\n\r\n\r\nساختار ستون های فایل وراث برای بازنشستگان به عنوان سومین فایل به شرح زیر می باشد :";
            strMessage += "\r\n1-شماره پرسنلی";
            strMessage += "\r\n2- ردیف ورثه (عددی 2 رقم)";
            strMessage += "\r\n3-نام";
            strMessage += "\r\n4-نام خانوادگی";
            strMessage += "\r\n5- خالص پرداختی";
            strMessage += "\r\n6- شماره حساب";
            strMessage += "\r\n7- نسبت با متوفی (حرفی 10 حرف)";
            strMessage += "\r\n8- نام متوفی";
            strMessage += "\r\n9- نام خانوادگی متوفی";
            strMessage += "\r\n10-فیلد کنترل ( برای بازنشستگان 1125)";

            strMessage += "\r\n\r\n\r\n";
            SystemSettings.frmHelp f = new SystemSettings.frmHelp(strMessage);
            f.ShowDialog();

        }

        /// <summary>
        /// Disposes the components container only when called with disposing true, then lets the
        /// base class release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
