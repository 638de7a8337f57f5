/*
 * Imports the salary files that a user picks for one region and period, then checks them and
 * passes them on for saving. Each chosen file is parsed into a DataTable whose type code sits in
 * the last column of its first row. The tables are stored in the shared form fields dtPersonnel,
 * dtKosoorat and dtVaras and checked against each other and against SalaryFileDocs. The dtKosoorat
 * rows are then walked backwards, and two cursor-based searches prune rows whose code or person
 * cannot be matched. Those searches assume tables in ascending order of the code in column 0. The
 * remaining handlers toggle the account controls and open helper forms.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;
using common;
using Common;
using System.Collections.Generic;
using WeifenLuo.WinFormsUI.Docking;
using System.Text;

namespace LoanCenter
{
    public partial class frmGetSallaryFiles : DockContent
    {
        /// <summary>
        /// The user may cancel at several prompts along the way, and only a run that gets to the
        /// end sets IsFileSelected to true and may call btnOk_Click.
        /// </summary>
        private void btnSelectFile_Click(object sender, EventArgs e)
        {
            // An empty Filter puts no file-type restriction on the dialog. Multiselect is needed
            // because the two or three files must be chosen together in one dialog.
            openFileDialog1.Filter = "";
            openFileDialog1.Multiselect = true;
            // A cancelled dialog returns before anything is reset, so the tables and labels from
            // an earlier selection are kept.
            if (openFileDialog1.ShowDialog() != DialogResult.OK)
                return;
            // The selection flag is cleared before any parsing, so every early return below leaves
            // the form marked as having no valid selection.
            IsFileSelected = false;
            dtPersonnel.Rows.Clear();
            dtKosoorat.Rows.Clear();
            dtVaras.Rows.Clear();
            lblFileName1.Text = "-";
            lblFileName2.Text = "-";
            lblFileName3.Text = "-";
            lblComment.Text = "";
            string s;

            // Only the number of files is checked here. Whether they belong to the employee group
            // or the retiree group is checked after each file's type code has been read.
            if(openFileDialog1.FileNames.Length<2 || openFileDialog1.FileNames.Length>3)
            {
                s = "براي دريافت اطلاعات کارکنان فقط 2 فايل \nو براي دريافت اطلاعات بازنشستگان، حداقل 2 و حداکثر 3 فايل انتخاب شود";
                s += "\nتوجه داشته باشيد که هر 2 يا 3 فايل بايد با هم انتخاب شوند";
                FarsiMSGBox.Show(s);
                return;
            }

            // The progress form is advanced nine times on the way to the row scan, so a Maximum of
            // 10 is never exceeded. DoEvents lets the form paint before the parsing blocks the UI
            // thread.
            frmProgress frm = new frmProgress();
            frm.progressBar1.Maximum = 10;
            frm.Show();
            frm.TopLevel = true;
            frm.progressBar1.Value++;
            frm.progressBar1.Value++;
            Application.DoEvents();

            // Parsed tables are collected in selection order and only sorted into the form fields
            // once every file has parsed.
            List<DataTable> ltblSallaryFiles = new List<DataTable>();
            DataTable dt = new DataTable();

            // s collects the error text for all files. If it is non-empty after the loop, the
            // import stops.
            s = "";
            string cType = "";
            string yaar;
            int pishkar;

            // An exception while parsing one file is caught and added to s, and the loop goes on
            // to the next file. A wrong column count, by contrast, returns from the handler at
            // once.
            foreach (string fileName in openFileDialog1.FileNames)
            {
                try
                {
                    // isPardisMabna is reset for each file. It is only read in the branch for the
                    // three listed LoanCenterID values.
                    string isPardisMabna = "";
                    // Files whose path contains "xx.txt" go through ConvertXX. If the resulting
                    // table has no rows, Rows[0] throws, and the catch reports the file as
                    // invalid.
                    if (fileName.Contains("xx.txt"))
                    {
                        dt = ConvertXX(fileName);
                        cType = dt.Rows[0][dt.Columns.Count - 1].ToString().Trim();
                    }
                    else
                    {
                        StreamReader sr = new StreamReader(fileName, Encoding.ASCII);
                        // Centers other than the three listed IDs parse with DosToWin first. The
                        // type code taken from that parse is kept even when the table is rebuilt
                        // below.
                        if (AppSetting.LoanCenterID != 108100 && AppSetting.LoanCenterID != 9262 && AppSetting.LoanCenterID!=2423)
                        {
                            dt = DosToWin.ConvertToDataTable(sr.BaseStream);
                            cType = dt.Rows[0][dt.Columns.Count - 1].ToString().Trim();
                            // Type 1125 tables are thrown away and rebuilt with converttodatatable
                            // from a windows-1256-to-UTF-8 copy. The copy is written as
                            // vorasNewChange.txt next to the source, and that file is overwritten
                            // on each run.
                            if (cType == "1125")
                            {
                                dt.Rows.Clear();
                                dt.Columns.Clear();
                                dt.Clear();
                                dt = null;
                                var filepath = Path.Combine(Path.GetDirectoryName(fileName), "vorasNewChange.txt");
                                var bytes = System.IO.File.ReadAllBytes(fileName); //بايست های فایل را خواندم
                                var res = Encoding.Convert(Encoding.GetEncoding("windows-1256"), Encoding.UTF8, bytes); //تبدیل بایت های فایل از عربی به فارسی
                                System.IO.File.WriteAllBytes(filepath, res); //زخیره کردم بایست های فارسی را
                                StreamReader sreader = new StreamReader(filepath, Encoding.UTF8);
                                dt = converttodatatable(sreader);
                            }

                            // Type 1121 files are rebuilt the same way only when three things
                            // hold. Column 16, the column later used as the region code, must be
                            // one of the listed values. The center name must match none of the
                            // five titles. The period must be late enough.
                            if (cType == "1121")
                            {
                                var ersalBy = dt.Rows[0][16].ToString().Trim();
                                if(ersalBy == "5711" || ersalBy == "5801" || ersalBy == "5811" || ersalBy == "2775" || ersalBy == "5825" || ersalBy == "5820" || ersalBy == "2300" || ersalBy == "3670")
                                {
                                    // The center name and each fixed title go through the same
                                    // removeAllSpace and RepairFarsiText calls, so they are
                                    // compared in the same form.
                                    var centerTitle = common.commonFunction.RepairFarsiText(Common.CF.removeAllSpace(AppSetting.LoanCenterName.ToString().Trim()));
                                    var warehouTitle = common.commonFunction.RepairFarsiText(Common.CF.removeAllSpace("صندوق وام بازنشستگان شیراز".ToString().Trim()));
                                    var warehouTitle2 = common.commonFunction.RepairFarsiText(Common.CF.removeAllSpace("صندوق امداد بازنشستگان شیراز".ToString().Trim()));
                                    var warehouTitle3 = common.commonFunction.RepairFarsiText(Common.CF.removeAllSpace("صندوق امداد اداره کل آموزش و پرورش استان زنجان".ToString().Trim()));
                                    var warehouTitle4 = common.commonFunction.RepairFarsiText(Common.CF.removeAllSpace("صندوق تعاون و امداد ناحیه 1 زنجان".ToString().Trim()));
                                    var warehouTitle5 = common.commonFunction.RepairFarsiText(Common.CF.removeAllSpace("صندوق تعاون و امداد ناحیه 2 زنجان".ToString().Trim()));
                                    if (centerTitle != warehouTitle3 && centerTitle != warehouTitle && centerTitle != warehouTitle2 && centerTitle != warehouTitle4 && centerTitle != warehouTitle5)
                                    {
                                        pishkar = Convert.ToInt32(dt.Rows[0][14].ToString().Trim());
                                        yaar = dt.Rows[0][15].ToString().Trim();
                                        // Column 14 is the value later used as the month and
                                        // column 15 as the year. For example, 1404 with 5 is
                                        // rebuilt, 1404 with 4 is not, and 1405 with 1 is rebuilt.
                                        if (Convert.ToInt32(yaar) > 1404 || (Convert.ToInt32(yaar) == 1404 && Convert.ToInt32(pishkar) >= 5))
                                        {
                                            dt.Rows.Clear();
                                            dt.Columns.Clear();
                                            dt.Clear();
                                            dt = null;
                                            // This is the same conversion as in the 1125 branch,
                                            // but written to PersonNewChange.txt.
                                            var filepath = Path.Combine(Path.GetDirectoryName(fileName), "PersonNewChange.txt");
                                            var bytes = System.IO.File.ReadAllBytes(fileName); //بايست های فایل را خواندم
                                            var res = Encoding.Convert(Encoding.GetEncoding("windows-1256"), Encoding.UTF8, bytes); //تبدیل بایت های فایل از عربی به فارسی
                                            System.IO.File.WriteAllBytes(filepath, res); //زخیره کردم بایست های فارسی را
                                            StreamReader sreader = new StreamReader(filepath, Encoding.UTF8);
                                            dt = converttodatatable(sreader);
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // For the three listed centers, converttodatatable is tried first on
                            // the ASCII reader, and its first row supplies the type code.
                            dt = converttodatatable(sr);
                            cType = dt.Rows[0][dt.Columns.Count - 1].ToString().Trim();
                            // With the expected widths, Count-9 on a 25-column table is column 16
                            // and Count-5 on a 13-column table is column 8. These are the same
                            // columns later read as the region code.
                            if(cType == "1111" || cType == "1121")//بیرون کشیدن اطلاعات فایل های عمومی
                            {
                                isPardisMabna = dt.Rows[0][dt.Columns.Count - 9].ToString();
                            }
                            else if(cType == "1113" || cType =="1123")
                            {
                                isPardisMabna = dt.Rows[0][dt.Columns.Count - 5].ToString();
                            }
                            // Unless that value is 9251 or 9252, the table is parsed again from a
                            // new reader with DosToWin. The type code from the first parse is
                            // kept. For type codes outside the four listed, isPardisMabna stays
                            // empty, so this re-parse always happens.
                            if (isPardisMabna != "9251" &&
                                isPardisMabna != "9252") //تنظیم ویژگی حقوقی بودن فایل متنی(کارکنان، بازنشسته، خریدخدمات کارکنان، خریدخدمات بازنشسته)
                            {
                                StreamReader sr2 = new StreamReader(fileName, Encoding.ASCII);
                                dt.Rows.Clear();
                                dt.Columns.Clear();
                                dt.Clear();
                                dt = null;
                                dt = DosToWin.ConvertToDataTable(sr2.BaseStream);
                            }
                        }
                    }

                    // Each known type has a fixed column count: 25 for 1111 and 1121, 13 for 1113
                    // and 1123, and 10 for 1125. On a mismatch the handler returns from inside the
                    // try, showing any messages already in s along with this one.
                    if (cType == "1111" || cType == "1121")
                    {
                        if (dt.Columns.Count != 25)
                        {
                            s += "ساختار فایل پرسنل اشتباه می باشد \nبا مدیر سیتم تماس بگیرید";
                            frm.Close();
                            FarsiMSGBox.Show(s);
                            return;
                        }
                    }

                    if (cType == "1113" || cType == "1123")
                    {
                        if (dt.Columns.Count != 13)
                        {
                            s += "ساختار فایل کسورات اشتباه می باشد \nبا مدیر سیتم تماس بگیرید";
                            frm.Close();
                            FarsiMSGBox.Show(s);
                            return;
                        }
                    }

                    if (cType == "1125")
                    {
                        if (dt.Columns.Count != 10)
                        {
                            s += "ساختار فایل وراث اشتباه می باشد \nبا مدیر سیتم تماس بگیرید";
                            frm.Close();
                            FarsiMSGBox.Show(s);
                            return;
                        }
                    }

                    // A table with a type code outside the checked ones is still added. It is
                    // filtered out by the grouping and counting below.
                    ltblSallaryFiles.Add(dt);
                }
                catch(Exception ex)
                {
                    // The exception message is included, and the loop continues so that every bad
                    // file shows up in one message.
                    s = s + "فايل " + fileName + ex.Message+" نا معتبر است\n";                    
                }
            }

            // Because this check comes after the loop, a single dialog lists every file that
            // failed to parse.
            if (!s.Equals(""))
            {
                s += "برای کسب اطلاعات بیشتر به راهنمای سیستم مراجعه نمائید";
                frm.Close();
                FarsiMSGBox.Show(s);
                return;
            }

            s = "";
            int PersonnelCount = 0;
            int BazneshastanCount = 0;


            frm.progressBar1.Value++;

            // A code containing "111" counts as the employee group and one containing "112" as the
            // retiree group. Tables with no rows are skipped and not counted. Copy() keeps the
            // stored tables apart from the list, and if two files share a code, the later one
            // wins.
            foreach (DataTable dt2 in ltblSallaryFiles)
            {
                if (dt2.Rows.Count > 0)
                {
                    cType = dt2.Rows[0][dt2.Columns.Count - 1].ToString().Trim();

                    if (cType.Contains("111"))
                    {
                        PersonnelCount++;
                        if (cType == "1111")
                        {
                            dtPersonnel = dt2.Copy();
                        }
                        else if (cType == "1113")
                        {
                            dtKosoorat = dt2.Copy();
                        }
                    }
                    else if (cType.Contains("112"))
                    {
                        BazneshastanCount++;
                        if (cType == "1121")
                        {
                            dtPersonnel = dt2.Copy();
                        }
                        else if (cType == "1123")
                        {
                            dtKosoorat = dt2.Copy();
                        }
                        else if (cType == "1125")
                        {
                            dtVaras = dt2.Copy();
                        }
                    }
                }
            }
            // Each field is replaced by the table SortDataTable returns. dtVaras is only sorted
            // when it is non-null.
            DataTable dtTemp = SortDataTable(dtKosoorat);
            dtKosoorat = null;
            dtKosoorat = dtTemp;
            dtTemp = SortDataTable(dtPersonnel);
            dtPersonnel = null;
            dtPersonnel = dtTemp;
            if (dtVaras != null)
            {
                dtTemp = SortDataTable(dtVaras);
                dtVaras = null;
                dtVaras = dtTemp;
            }
            dtTemp = null;

            // Each drop has its own empty catch, so a missing temp table does not stop the other
            // drops.
            DBAccess dbDrop = commonFunction.getDB("");
            try
            { dbDrop.ExecuteSQL("drop table personTemp"); }
            catch { }
            try
            { dbDrop.ExecuteSQL("drop table kosoratTemp"); }
            catch { }
            try
            { dbDrop.ExecuteSQL("drop table vorasTemp"); }
            catch { }
            dbDrop.Clear();


            // Three rejections follow: no recognised group, both groups at once, or a file count
            // different from the number of counted tables. For example, three files with two "111"
            // tables and one empty table give 2, not 3, and are rejected.
            if (PersonnelCount == 0 && BazneshastanCount == 0)
            {
                s = "فايل ها مربوط به سيستم حقوق کارمندان و يا بازنشستگان نمي باشند";
                frm.Close();
                FarsiMSGBox.Show(s);
                return;
            }
            if (PersonnelCount > 0 && BazneshastanCount > 0)
            {
                s = "برخي از فايل ها مربوط به سيستم حقوق کارمندان و برخي ديگر مربوط به بازنشستگان مي باشند، که غير قابل قبول است";
                FarsiMSGBox.Show(s);
                frm.Close();
                return;
            }
            if (PersonnelCount + BazneshastanCount != openFileDialog1.FileNames.Length)
            {
                s = "برخي از فايل ها مربوط به سيستم حقوق کارمندان و يا بازنشستگان نمي باشند";
                frm.Close();
                FarsiMSGBox.Show(s);
                return;
            }

            // The presence of any retiree table decides IsEmployeFile. This flag later changes the
            // region lookup code and the messages shown.
            if (BazneshastanCount > 0)
                IsEmployeFile = false;
            else IsEmployeFile = true;

            if (dtPersonnel.Rows.Count == 0)
            {
                s = "اطلاعات جدول پرسنل خالي مي باشد";
                frm.Close();
                FarsiMSGBox.Show(s);
                return;
            }
            if (dtKosoorat.Rows.Count == 0)
            {
                s = "اطلاعات جدول کسر قسط و پاره سهام خالي مي باشد";
                frm.Close();
                FarsiMSGBox.Show(s);
                return;
            }

            // The region code comes from column 16 of the first personnel row. Both a null value
            // and an empty string are rejected.
            if (dtPersonnel.Rows[0][16] == null)
            {
                s = "کد منطقه در اطلاعات پرسنل موجود نمي باشد";
                frm.Close();
                FarsiMSGBox.Show(s);
                return;
            }
            if (dtPersonnel.Rows[0][16].ToString().Equals(""))
            {
                s = "کد منطقه در اطلاعات پرسنل موجود نمي باشد";
                frm.Close();
                FarsiMSGBox.Show(s);
                return;
            }
            string sendRegionCode = dtPersonnel.Rows[0][16].ToString();
            // The code must pass Regions.IsActiveRegion before dtKosoorat is compared with it.
            if (!Regions.IsActiveRegion(sendRegionCode))
            {
                s = "کد منطقه در اطلاعات پرسنل نا معتبر مي باشد\nکد موجود در فايل انتخاب شده : " + sendRegionCode;
                frm.Close();
                FarsiMSGBox.Show(s);
                return;
            }

            // Column 8 of the first dtKosoorat row must be present and equal to the personnel
            // region code.
            if (dtKosoorat.Rows[0][8] == null)
            {
                s = "کد منطقه در جدول کسر قسط و پاره سهام موجود نمي باشد";
                FarsiMSGBox.Show(s);
                frm.Close();
                return;
            }
            if (dtKosoorat.Rows[0][8].ToString().Equals(""))
            {
                s = "کد منطقه در جدول کسر قسط و پاره سهام موجود نمي باشد";
                frm.Close();
                FarsiMSGBox.Show(s);
                return;
            }

            if (!dtKosoorat.Rows[0][8].ToString().Equals(sendRegionCode))
            {
                s = "کد منطقه در جدول کسر قسط و پاره سهام  با کد منطقه در جدول پرسنل برابر نمي باشد";
                s += "\nکد منطقه در جدول پرسنل : " + sendRegionCode;
                s += "\nکد منطقه در جدول کسر قسط و پاره سهام : " + dtKosoorat.Rows[0][8].ToString();
                frm.Close();
                FarsiMSGBox.Show(s);
                return;
            }
            // The year (personnel column 15 against dtKosoorat column 9) and the month (column 14
            // against column 10) must match as strings.
            if (!dtPersonnel.Rows[0][15].ToString().Equals(dtKosoorat.Rows[0][9].ToString()) || !dtPersonnel.Rows[0][14].ToString().Equals(dtKosoorat.Rows[0][10].ToString()))
            {
                s = "ماه و سال در جدول کسر قسط و پاره سهام  با ماه و سال در جدول پرسنل برابر نمي باشد";
                s += "\nماه و سال در جدول پرسنل : " + dtPersonnel.Rows[0][15].ToString() + "-" + dtPersonnel.Rows[0][14].ToString();
                s += "\nماه و سال در جدول کسر قسط و پاره سهام : " + dtKosoorat.Rows[0][9].ToString() + "-" + dtKosoorat.Rows[0][10].ToString();
                frm.Close();
                FarsiMSGBox.Show(s);
                return;
            }

            // Retiree regions are looked up under the code with "1" appended; for example "1234"
            // becomes "12341". The earlier IsActiveRegion check used the code without the suffix.
            if(!IsEmployeFile)
                sendRegionCode += "1";

            // A region that is not found, or one with an empty Title, is rejected. The message
            // depends on whether the files are employee or retiree files.
            SendRegion = Regions.GetRegionByCode(sendRegionCode);
            frm.progressBar1.Value++;
            if (SendRegion == null)
            {
                frm.Close();
                if (!IsEmployeFile)
                {
                    FarsiMSGBox.Show("اطلاعات مربوط به بازنشستگان مي باشد که در سيستم تعريف نشده است\nبراي تعريف بازنشستگان، در بخش تنظيمات بر روي گزينه مناطق کليک کنيد");
                }
                else
                {
                    FarsiMSGBox.Show("اطلاعات مربوط به منطقه اي مي باشد که در سيستم تعريف نشده است");
                }
                return;
            }
            if (SendRegion.Title.Equals(""))
            {
                frm.Close();
                if (!IsEmployeFile)
                {
                    FarsiMSGBox.Show("اطلاعات مربوط به بازنشستگان مي باشد که در سيستم تعريف نشده است\nبراي تعريف بازنشستگان، در بخش تنظيمات بر روي گزينه مناطق کليک کنيد");
                }
                else
                {
                    FarsiMSGBox.Show("اطلاعات مربوط به منطقه اي مي باشد که در سيستم تعريف نشده است");
                }
                return;
            }
            // From here on, the month and year from the first personnel row are stored in the form
            // fields month and year.
            month = Convert.ToInt32(dtPersonnel.Rows[0][14].ToString());
            year = Convert.ToInt32(dtPersonnel.Rows[0][15].ToString());

            // KeepConnection lets the two MAX queries below reuse one connection before
            // dbSally.Clear releases it.
            DBAccess dbSally = commonFunction.getDB("SalaryFileDocs");
            dbSally.KeepConnection = true;

            // A file is rejected as old only when its year is below the region's highest stored
            // docYear. An empty result or a null MAX skips the check.
            string strSQL = "SELECT MAX(docYear) AS maxYear FROM SalaryFileDocs WHERE regionId=" + SendRegion.ID;
            dbSally.SelectSql = strSQL;
            DataSet ds = dbSally.GetDataSet();
            frm.progressBar1.Value++;
            if (!commonFunction.isDataSetEmpty(ds))
            {
                if (ds.Tables[0].Rows[0]["maxYear"] != null)
                {
                    if (!ds.Tables[0].Rows[0]["maxYear"].ToString().Equals(""))
                    {
                        if (year < Convert.ToInt32(ds.Tables[0].Rows[0]["maxYear"].ToString()))
                        {
                            s = "اين اطلاعات قديمي بوده و قابل دريافت نمي باشند";
                            frm.Close();
                            dbSally.Clear();
                            FarsiMSGBox.Show(s);
                            return;
                        }
                    }
                }
            }

            // The month is compared only against documents of the same year. For example, if
            // 1403/7 is stored, 1403/6 is rejected, 1403/7 passes, and 1404/1 passes because that
            // year has no rows.
            strSQL = "SELECT MAX(docMonth) AS maxMonth FROM SalaryFileDocs WHERE (docYear=" + year + ")AND(regionId=" + SendRegion.ID + ")";
            dbSally.SelectSql = strSQL;
            ds = dbSally.GetDataSet();
            frm.progressBar1.Value++;
            if (!commonFunction.isDataSetEmpty(ds))
            {
                if (ds.Tables[0].Rows[0]["maxMonth"] != null)
                {
                    if (!ds.Tables[0].Rows[0]["maxMonth"].ToString().Equals(""))
                    {
                        if (month < Convert.ToInt32(ds.Tables[0].Rows[0]["maxMonth"].ToString()))
                        {
                            s = "اين اطلاعات قديمي بوده و قابل دريافت نمي باشند";
                            frm.Close();
                            dbSally.Clear();
                            FarsiMSGBox.Show(s);
                            return;
                        }
                    }
                }
            }

            // These code lists are loaded for the region into form fields. The three lists
            // GhestCodes, PareSahamCodes and KarmozdCodes decide which dtKosoorat rows are kept.
            GhestCodes = CF.GetGhestCodes(SendRegion.ID);
            PareSahamCodes = CF.GetPareSahamCodes(SendRegion.ID);
            KarmozdCodes = CF.GetKarmozdCodes(SendRegion.ID);
            KossooratCodes kossooratCodes = new KossooratCodes();
            RegionKossooratCodes = kossooratCodes.GetKossooratCodes(KossooratType.All, SendRegion.ID);

            frm.progressBar1.Value++;

            // Each list holds distinct codes (IndexOf guards every Add), so each code is reported
            // at most once.
            List<Int64> ListInvalidCodes = new List<Int64>();
            List<Int64> ListPersonnelCodesNotFound = new List<Int64>();
            List<Int64> ListTwoType = new List<Int64>();

            frm.progressBar1.Value++;
            frm.progressBar1.Value++;
            // The cursors start at the last row and move downward across calls through ref. An
            // empty dtVaras gives -1, so any lookup in it returns false at once.
            int lastIndex = dtPersonnel.Rows.Count - 1;//اينکر براي سرعت دادن به جستجوي پرسنل در فايل حقوق
            int lastIndex2 = dtVaras.Rows.Count - 1;//اينکر براي سرعت دادن به جستجوي پرسنل در فايل وراث

            // Walking from the end lets RemoveAt(i) drop the current row without shifting the rows
            // still to be visited. It also matches the downward movement of the search cursors.
            int i = dtKosoorat.Rows.Count - 1;
            while (i >= 0)
            {
                Int64 kosoratCode = Convert.ToInt64(dtKosoorat.Rows[i][1].ToString());
                // A row with an empty column 6 gets "D" in column 2 but is not removed.
                if (dtKosoorat.Rows[i][6] == null)
                    dtKosoorat.Rows[i][2] = "D";
                else if (dtKosoorat.Rows[i][6].ToString().Equals(""))
                    dtKosoorat.Rows[i][2] = "D";
                //اگر كد كسر وام يا پاره سهام يا حق عضويت نباشد از جدول حذف شود
                if (GhestCodes.IndexOf(kosoratCode) == -1 && PareSahamCodes.IndexOf(kosoratCode) == -1 && KarmozdCodes.IndexOf(kosoratCode) == -1)
                {
                    // A row whose column 1 code is in none of the three lists is removed, and the
                    // code is recorded once for the report.
                    if (ListInvalidCodes.IndexOf(kosoratCode) == -1)
                    {
                        ListInvalidCodes.Add(kosoratCode);
                    }
                    dtKosoorat.Rows.RemoveAt(i);
                }
                else
                {
                    // preprsCode is the lower stop bound for the searches. For whole numbers, "<=
                    // prsCode - 1" is the same as "< prsCode".
                    Int64 prsCode = Convert.ToInt64(dtKosoorat.Rows[i][0].ToString());
                    Int64 preprsCode = prsCode - 1;

                    // RcodeTemp is 0 when column 11 is null, blank or "0". Otherwise it is the
                    // number parsed from column 11.
                    int RcodeTemp = 0;
                    if (dtKosoorat.Rows[i][11] != null)
                        if (!dtKosoorat.Rows[i][11].ToString().Trim().Equals(""))
                            if (!dtKosoorat.Rows[i][11].ToString().Equals("0"))
                                RcodeTemp = Convert.ToInt32(dtKosoorat.Rows[i][11].ToString());

                    // Rows below i with the same column 0 code are scanned until the code changes,
                    // collecting each distinct column 11 value. The list starts with the current
                    // row's value.
                    int indexTemp = i - 1;
                    bool flagg = indexTemp >= 0;
                    List<int> lsthierCode = new List<int>();
                    lsthierCode.Add(RcodeTemp);
                    while (flagg)
                    {
                        int hierTemp = 0;
                        if (Convert.ToInt64(dtKosoorat.Rows[indexTemp][0].ToString()) != prsCode)
                        {
                            break;
                        }
                        if (dtKosoorat.Rows[indexTemp][11] != null)
                            if (!dtKosoorat.Rows[indexTemp][11].ToString().Trim().Equals(""))
                                if (!dtKosoorat.Rows[indexTemp][11].ToString().Equals("0"))
                                    hierTemp = Convert.ToInt32(dtKosoorat.Rows[indexTemp][11].ToString());

                        if (lsthierCode.IndexOf(hierTemp) == -1)
                        {
                            lsthierCode.Add(hierTemp);
                        }

                        indexTemp--;
                        flagg = indexTemp >= 0;
                    }
                    bool CodeMinus1Exist = false;
                    // A person is marked as having two types when the rows seen hold more than one
                    // distinct value and one of them is 0. For example, values 0 and 2 for person
                    // 500 put 500 in ListTwoType.
                    if (lsthierCode.Count > 1)
                    {
                        if (!(lsthierCode.IndexOf(0) < 0))
                        {
                           if(ListTwoType.IndexOf(prsCode) == -1)
                           {
                               ListTwoType.Add(prsCode);
                           }
                           CodeMinus1Exist = true;
                        }
                    }

                    bool personFound;
                    // A zero RcodeTemp looks the person up in dtPersonnel, and any other value
                    // looks up that column 1 value in dtVaras. Each search keeps its own cursor.
                    if (RcodeTemp == 0)
                        personFound = ExitePersonInPersonFile(prsCode, preprsCode, ref lastIndex, dtPersonnel);
                    else
                        personFound = ExitePersonInPersonHierFile(prsCode, preprsCode, RcodeTemp, ref lastIndex2, dtVaras);

                    // A found person's row is removed only when CodeMinus1Exist is true. A person
                    // not found is recorded and the row is always removed.
                    if (personFound)
                    {
                        if (CodeMinus1Exist)//اگه كسور دو تا بيمه تامين اجتماعي داشت كه حقوق دريافتي هم دارند بايد حذف شوند
                            dtKosoorat.Rows.RemoveAt(i);
                    }
                    else
                    {
                        if (ListPersonnelCodesNotFound.IndexOf(prsCode) == -1)
                        {
                            ListPersonnelCodesNotFound.Add(prsCode);
                        }
                        dtKosoorat.Rows.RemoveAt(i);
                    }
                }

                i--;
            }

            // The progress form closes before the result dialogs, so they are not hidden behind
            // it.
            frm.Close();

            //حذف مواردي که براي يک کد هم به عنوان کارمند و هم به عنوان وراث کسر از حقوق ثيت شده است بايد از اينجا حذف شود
            //چون اون موقع ممکن است که دوتا منطقه مختلف ايجاد شود که جستجوي و بعدآ وصول را با مشکل مواجهه کند
            if (ListTwoType.Count > 0)
            {
                // A non-empty ListTwoType stops the import without asking the user.
                s = "براي کد هاي زير هم براي کارمند و هم براي وراث اطلاعات کسر از حقوق ثبت شده است، که قابل قبول نمي باشد";
                s += "\n";
                // The counter resets to 1 at each break. The first break comes before the 15th
                // code and later ones every 14 codes.
                int dlidTemp = 0;
                foreach (Int64 codTemp in ListTwoType)
                {
                    dlidTemp++;
                    if (dlidTemp % 15 == 0)
                    {
                        s += "\n";
                        dlidTemp = 1;
                    }
                    s += ", " + codTemp.ToString();

                }

                FarsiMSGBox.Show(s);
                dbSally.Clear();
                return;
            }


            if (ListInvalidCodes.Count > 0)
            {
                // The user may go on without the removed rows. Answering No returns, and if no
                // rows are left there is nothing to save.
                s = "کد هاي زير در سيستم تعريف نشده اند";
                int px = 0;
                foreach (Int64 prscode in ListInvalidCodes)
                {
                    px++;
                    if (px % 15 == 0)
                    {
                        s += "\n";
                        px = 1;
                    }
                    s += ", " + prscode.ToString();

                }
                s += "\nآيا مي خواهيد ساير اطلاعات را ثبت نمائيد؟";
                if (FarsiMSGBox.Show(s, "", FarsiMSGBoxButtons.YES_NO, FarsiMSGBoxDefaultButtons.NO) != DialogResult.Yes)
                    return;
                if (dtKosoorat.Rows.Count == 0)
                {
                    FarsiMSGBox.Show("اطلاعاتي ديگري براي ثبت وجود ندارد");
                    dbSally.Clear();
                    return;
                }
            }

            if (ListPersonnelCodesNotFound.Count > 0)
            {
                // The header gives the full count. Line breaks come every 15 codes without a
                // reset, and the list stops after 201 codes with " ...".
                s = "کد هاي پرسنلي زير در فايل پرسنل يا فايل وراث وجود ندارد  : " + ListPersonnelCodesNotFound.Count + " مورد\n";

                int px = 0;
                foreach (Int64 prscode in ListPersonnelCodesNotFound)
                {
                    px++;
                    if (px % 15 == 0)
                    {
                        s += "\n";
                    }
                    s += ", " + prscode.ToString();
                    if (px > 200)
                    {
                        s += " ...";
                        break;
                    }
                }
                s += "\nآيا مي خواهيد ساير اطلاعات را ثبت نمائيد؟";
                if (FarsiMSGBox.Show(s, "", FarsiMSGBoxButtons.YES_NO, FarsiMSGBoxDefaultButtons.NO) != DialogResult.Yes)
                    return;
                if (dtKosoorat.Rows.Count == 0)
                {
                    FarsiMSGBox.Show("اطلاعاتي ديگري براي ثبت وجود ندارد");
                    dbSally.Clear();
                    return;
                }
            }
            // Each label shows the part of the path after the last backslash. The count check
            // above guarantees at least two names.
            lblFileName1.Text = openFileDialog1.FileNames[0].Substring(openFileDialog1.FileNames[0].LastIndexOf(@"\") + 1);
            lblFileName2.Text = openFileDialog1.FileNames[1].Substring(openFileDialog1.FileNames[1].LastIndexOf(@"\") + 1);
            if (openFileDialog1.FileNames.Length == 3)
            {
                lblFileName3.Text = openFileDialog1.FileNames[2].Substring(openFileDialog1.FileNames[2].LastIndexOf(@"\") + 1);
            }
            lblComment.Text = "سال : " + year + "     ماه : " + month + Environment.NewLine + "منطقه : " + SendRegion.Title;

            // IsFileSelected is set before IsDataEntryValid runs. Accepting the prompt passes the
            // same sender and event arguments on to btnOk_Click.
            IsFileSelected = true;
            dbSally.Clear();

            if (IsDataEntryValid())
            {
                s = "اطلاعات دريافت شده معتبر مي باشد";
                s = s + "\nمنطقه : " + SendRegion.Title;
                s = s + "\nسال : " + year;
                s = s + "\nماه : " + month;
                s += "\nآيا مي خواهيد هم اکنون آنها را ثبت نمائيد؟";
                if (FarsiMSGBox.Show(s, "", FarsiMSGBoxButtons.YES_NO, FarsiMSGBoxDefaultButtons.YES) == DialogResult.Yes)
                {
                    btnOk_Click(sender, e);
                }
            }

        }

        /// <summary>
        /// Searches downward from lastIndex, assuming ascending codes in column 0. An exact match
        /// returns true; reaching a code at or below preprsCode returns false; in both cases the
        /// cursor is saved. For example, with codes 100, 105, 110 and the cursor at 2, looking up
        /// 105 skips 110 and returns true with the cursor at 1. A following lookup of 103 stops at
        /// 100 with the cursor at 0. Because dtKosoorat is walked in descending order, each lookup
        /// picks up where the last one stopped.
        /// </summary>
        private bool ExitePersonInPersonFile(Int64 prsCode, Int64 preprsCode, ref int lastIndex, DataTable dtPersonnel2)
        {
            int i = lastIndex;
            bool flagg = i >= 0;
            while (flagg)
            {
                if (Convert.ToInt64(dtPersonnel2.Rows[i][0].ToString()) == prsCode)
                {
                    lastIndex = i;
                    return true;
                }
                if (Convert.ToInt64(dtPersonnel2.Rows[i][0].ToString()) <= preprsCode)
                {
                    lastIndex = i;
                    return false;
                }

                i--;
                flagg = i >= 0;
            }
            return false;
        }

        /// <summary>
        /// Moves like ExitePersonInPersonFile until it reaches the highest row for prsCode and
        /// stores that index as the cursor. From there it scans down through that person's rows for
        /// a column 1 value equal to hier. It returns false if none of that person's rows match.
        /// The cursor stays at the person's top row, so a later lookup for the same person can
        /// rescan all of their rows.
        /// </summary>
        private bool ExitePersonInPersonHierFile(Int64 prsCode, Int64 preprsCode, int hier, ref int lastIndex, DataTable dtVaras2)
        {
            int i = lastIndex;
            bool flagg = i >= 0;
            while (flagg)
            {
                if (Convert.ToInt64(dtVaras2.Rows[i][0].ToString()) == prsCode)
                {
                    lastIndex = i;
                    bool samePerson = true;
                    while (samePerson)
                    {
                        if (Convert.ToInt32(dtVaras2.Rows[i][1].ToString()) == hier)
                            return true;
                        i--;
                        if (i < 0)
                            samePerson = false;
                        if (samePerson)
                        {
                            if (Convert.ToInt64(dtVaras2.Rows[i][0].ToString()) != prsCode)
                                samePerson = false;
                        }
                    }

                    return false;
                }
                if (Convert.ToInt64(dtVaras2.Rows[i][0].ToString()) <= preprsCode)
                {
                    lastIndex = i;
                    return false;
                }

                i--;
                flagg = i >= 0;
            }
            return false;
        }

        /// <summary>
        /// Both radio handlers run the same body. Each change of option clears the chosen creditor
        /// account, so an account must be picked again after switching back.
        /// </summary>
        private void rdoSandoogh_CheckedChanged(object sender, EventArgs e)
        {
            lblHesab.Enabled = rdoSandoogh.Checked;
            cmbBankAccounts.Enabled = rdoSandoogh.Checked;
            btnSelectBestankaranAccount.Enabled = rdoBestankaranAccount.Checked;
            lblBestankaranAccount.Text = "";
            accBestankaranId = 0;
        }

        /// <summary>
        /// The settings form opens modeless, placed with GetControlPoint against btnSetting using
        /// Right and Bottom placement.
        /// </summary>
        private void btnSetting_Click(object sender, EventArgs e)
        {
            frmGetSallaryFileSetting frm = new frmGetSallaryFileSetting();

            System.Drawing.Point point = commonFunction.GetControlPoint(frm, btnSetting, FormHorizontalPositions.Right, FormVerticalPositions.Bottom);
            frm.StartPosition = FormStartPosition.Manual;
            frm.Top = point.Y;
            frm.Left = point.X;


            frm.Show();
        }


        private void frmGetSallaryFiles_Load(object sender, EventArgs e)
        {

        }

        private void rdoBestankaranAccount_CheckedChanged(object sender, EventArgs e)
        {
            lblHesab.Enabled = rdoSandoogh.Checked;
            cmbBankAccounts.Enabled = rdoSandoogh.Checked;
            btnSelectBestankaranAccount.Enabled = rdoBestankaranAccount.Checked;
            lblBestankaranAccount.Text = "";
            accBestankaranId = 0;
        }

        /// <summary>
        /// The account picker opens modally, rooted at
        /// AccountingVariables.BedehkaranMotefaregheAccountId. Only a winState equal to
        /// vars.NEXT_STATE stores the chosen account; it is shown as title[code] and its id is kept
        /// in accBestankaranId.
        /// </summary>
        private void btnSelectBestankaranAccount_Click(object sender, EventArgs e)
        {
            AccountingEngin.frmSelectAccount frm = 
                new AccountingEngin.frmSelectAccount(AccountingEngin.AccountingVariables.BedehkaranMotefaregheAccountId.ToString(), false);
            frm.ShowDialog();
            if (frm.winState == vars.NEXT_STATE)
            {
                AccountingEngin.AccountClass sendAccount = frm.GetSelectedAccount();
                lblBestankaranAccount.Text = sendAccount.title + "[" + sendAccount.accountCode + "]";
                accBestankaranId = sendAccount.accountId;
            }
        }

        /// <summary>
        /// The form opens modally, and nothing is read back from it afterwards.
        /// </summary>
        private void bntGetBazExcel_Click(object sender, EventArgs e)
        {
            frmGetBazExcel frm = new frmGetBazExcel();
            
            frm.ShowDialog();
        }


    }

}
