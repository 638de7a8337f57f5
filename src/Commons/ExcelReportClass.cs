/*
 * Builds a right-to-left .xlsx report from a DataTable with EPPlus, and reads worksheets back into
 * DataTables. The static Export overloads are the entry point: the grid overload copies grid
 * captions and formats onto the table's columns, the DataTable overload asks for a file name and
 * fills an ExcelReportClass instance, and CreateExcle writes titles, header, striped data rows, a
 * footer and extra cells, then saves. Column behaviour travels as a short tag in DataColumn.Prefix
 * ("date", "time", "price_0", "price_1"), which GetExcelColumns turns into ExcelReportColumnsClass
 * entries. The fields Columns, dt, FilePath and WorkSheetName must all be set before CreateExcle
 * is called.
 */
using common;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using Common;
using System.Threading.Tasks;
using System.Threading;
using LoanCenter;
using Janus.Windows.GridEX;

namespace Commons
{
    public class ExcelReportClass
    {
        /// <summary>
        /// One merged row per entry at the top of the sheet, in list order; header and data rows
        /// start below them, so their count shifts every later row number.
        /// </summary>
        public List<string> ReportTitles = new List<string>();
        /// <summary>
        /// Defines both which DataTable columns are written and their left-to-right order; each
        /// ColName must name a column of dt, or that cell is left blank.
        /// </summary>
        public List<ExcelReportColumnsClass> Columns = new List<ExcelReportColumnsClass>();
        /// <summary>
        /// Cells written last at fixed sheet coordinates, after the table and footer, so they can
        /// overwrite anything already placed there.
        /// </summary>
        public List<ExcelExtraDataClass> ExtraData = new List<ExcelExtraDataClass>();
        public DataTable dt;
        public String WorkSheetName;
        public String FilePath;
        /// <summary>
        /// CreateExcle itself never reads this flag; Export checks it after the build.
        /// </summary>
        public Boolean ShowFile = false;

        /// <summary>
        /// Does the work on a thread-pool task while the calling UI thread keeps pumping messages,
        /// then hands the saved path on. Returns true on success; any exception, from the task or
        /// after it, is shown in a message box and gives false.
        /// </summary>
        public bool CreateExcle()
        {
            try
            {
                bool status = false;

                Task task1 = Task.Factory.StartNew(() =>
                {
                    ExcelPackage excelPackage = new ExcelPackage();
                    excelPackage.Workbook.Properties.Author = LoanCenter.AppSetting.LoanCenterName;
                    excelPackage.Workbook.Properties.Title = "excel title";
                    // A sheet has to be added with some name and is renamed right after, so the
                    // final name comes only from WorkSheetName.
                    ExcelWorksheet wsheet = excelPackage.Workbook.Worksheets.Add("خروجی هانا");
                    wsheet.Name = WorkSheetName;
                    // Right-to-left view, so column 1 shows at the far right of the sheet.
                    wsheet.View.RightToLeft = true;

                    int excel_row = 1;
                    int excel_col = 1;
                    ExcelRange range = null;
                    #region Report Top Title
                    // Each title is merged across as many cells as there are report columns. With
                    // two titles they fill rows 1 and 2, and the header lands on row 3.
                    for (int i = 0; i < this.ReportTitles.Count; i++)
                    {
                        range = wsheet.Cells[excel_row, 1, excel_row, this.Columns.Count];
                        wsheet.Cells[excel_row, 1].Value = this.ReportTitles[i];
                        range.Merge = true;
                        excel_row++;
                    }

                    #endregion

                    #region Header
                    //Columns' Headers
                    for (int header_counter = 1; header_counter <= this.Columns.Count; header_counter++)
                    {
                        // The whole header row is formatted again on each pass; the result is the
                        // same as formatting it once after the loop.
                        wsheet.Cells[excel_row, header_counter].Value = this.Columns[header_counter - 1].Caption;

                        range = wsheet.Cells[excel_row, 1, excel_row, this.Columns.Count];
                        SetCellFomatAsTableHeader(range);
                    }
                    excel_row++;
                    #endregion

                    #region Data
                    // Values are copied as the cell objects of the DataRow, so numbers stay
                    // numeric and the number formats below apply to them.
                    foreach (DataRow dr in this.dt.Rows)
                    {
                        excel_col = 1;
                        foreach (ExcelReportColumnsClass col in this.Columns)
                        {
                            try
                            {
                                wsheet.Cells[excel_row, excel_col].Value = dr[col.ColName];
                                // The Format tag picks the mask: "date" and "time" get digit masks
                                // that insert separators, any tag containing "price" gets a
                                // thousands separator, and a summed column with no such tag gets
                                // the same separator.
                                if (col.Format.Equals("date"))
                                {
                                    wsheet.Cells[excel_row, excel_col].Style.Numberformat.Format = "####/##/##";
                                }
                                else if (col.Format.Equals("time"))
                                {
                                    wsheet.Cells[excel_row, excel_col].Style.Numberformat.Format = "##:##:##";
                                }
                                else if (col.Format.Contains("price"))
                                {
                                    wsheet.Cells[excel_row, excel_col].Style.Numberformat.Format = "#,##0";
                                }
                                else if (col.HasSumFunction)
                                {
                                    wsheet.Cells[excel_row, excel_col].Style.Numberformat.Format = "#,##0";
                                }
                            }
                            catch
                            {
                                wsheet.Cells[excel_row, excel_col].Value = "";
                            }
                            excel_col++;
                        }
                        range = wsheet.Cells[excel_row, 1, excel_row, this.Columns.Count];
                        // Stripes alternate by sheet row. With two titles, the first data row is
                        // 4, and 4+2+1=7 is odd, so it gets the white style; row 5 gives 8 and
                        // gets gray.
                        if ((excel_row + ReportTitles.Count + 1) % 2 == 0)
                        {
                            SetCellFomatAsTableRowEven(range);
                        }
                        else
                        {
                            SetCellFomatAsTableRowOdd(range);
                        }
                        excel_row++;
                    }

                    #endregion

                    #region Footer
                    // The footer uses the row just after the last data row; excel_row already
                    // points there after the data loop.
                    excel_col = 1;
                    bool SumFunctionExists = false;
                    foreach (ExcelReportColumnsClass col in this.Columns)
                    {

                        if (col.HasSumFunction)
                        {
                            SumFunctionExists = true;
                            range = wsheet.Cells[excel_row, excel_col];
                            // The sum covers the data rows only: they start at the title count
                            // plus 2 and end one row above the footer. With two titles and three
                            // data rows, column 2 gets =SUM(B4:B6) on row 7.
                            range.Formula = "=SUM(" + GetExcelColumnName(excel_col) + Convert.ToString(ReportTitles.Count + 2) + ":" + GetExcelColumnName(excel_col) + Convert.ToString(excel_row - 1) + ")";
                            range.Style.Numberformat.Format = "#,##0";
                        }

                        excel_col++;
                    }
                    if (!SumFunctionExists)
                    {
                        excel_row++;
                    }
                    #endregion

                    #region Auto resize Width
                    for (int ic = 1; ic <= this.Columns.Count; ic++)
                    {
                        wsheet.Column(ic).AutoFit();
                    }
                    #endregion

                    #region Extra data
                    // ExtraData rows and columns are absolute 1-based sheet positions. Export
                    // places them on the footer row, so they sit next to any sums.
                    foreach (ExcelExtraDataClass extra in this.ExtraData)
                    {
                        range = wsheet.Cells[extra.Row, extra.Col, extra.Row, extra.Col];
                        wsheet.Cells[extra.Row, extra.Col].Value = extra.Value;
                        // An empty Format leaves the cell's number format unchanged.
                        if (!extra.Format.Equals(""))
                            range.Style.Numberformat.Format = extra.Format;

                        if (extra.HasBorder)
                        {
                            // The footer style is used as the border style: bold, thin borders and
                            // a green fill.
                            SetCellFomatAsTableFooter(range);
                        }
                    }
                    #endregion

                    excelPackage.SaveAs(new FileInfo(this.FilePath));
                });

                // Waiting this way blocks the caller until the file is saved, yet DoEvents keeps
                // the window repainting. The 1 ms sleep keeps the loop from spinning a core.
                while (!task1.IsCompleted)
                {
                    Application.DoEvents();
                    Thread.Sleep(1);
                }
                if (task1.Exception != null)
                    throw task1.Exception.GetBaseException();
                status = true;

                // Only reached after a successful save; the path goes to
                // Common.CF.OpenFileLocation.
                Common.CF.OpenFileLocation(this.FilePath);

                return status;
            }
            catch (Exception ex)
            {
                common.FarsiMSGBox.Show(ex.Message);
                return false;
            }
        }

        #region for format
        /// <summary>
        /// Header style: bold 12-point text, centered, solid light-gray fill, and thin borders on
        /// all four sides plus the diagonal.
        /// </summary>
        public void SetCellFomatAsTableHeader(ExcelRange range)
        {
            ExcelFill fill = range.Style.Fill;
            Border border = range.Style.Border;

            range.Style.Font.Bold = true;
            range.Style.Font.Size = 12;
            range.Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;

            fill.PatternType = ExcelFillStyle.Solid;
            fill.BackgroundColor.SetColor(Color.LightGray);

            ExcelBorderItem excelBorderItem = border.Bottom;
            ExcelBorderItem top = border.Top;
            // A chained assignment that gives bottom, top, right and left the same thin style.
            border.Left.Style = (border.Right.Style = top.Style = excelBorderItem.Style = ExcelBorderStyle.Thin);
            border.Diagonal.Style = ExcelBorderStyle.Thin;
        }
        /// <summary>
        /// Data row style used when the parity sum in CreateExcle is odd: plain 12-point text,
        /// right-aligned, white fill.
        /// </summary>
        public void SetCellFomatAsTableRowOdd(ExcelRange range)
        {
            ExcelFill fill = range.Style.Fill;
            Border border = range.Style.Border;

            range.Style.Font.Bold = false;
            range.Style.Font.Size = 12;
            range.Style.HorizontalAlignment = ExcelHorizontalAlignment.Right;

            fill.PatternType = ExcelFillStyle.Solid;
            fill.BackgroundColor.SetColor(Color.FromArgb(255, 255, 255));

            ExcelBorderItem excelBorderItem = border.Bottom;
            ExcelBorderItem top = border.Top;
            border.Left.Style = (border.Right.Style = top.Style = excelBorderItem.Style = ExcelBorderStyle.Thin);
            border.Diagonal.Style = ExcelBorderStyle.Thin;
        }
        /// <summary>
        /// Data row style used when the parity sum is even: the same as the odd style but with a
        /// light-gray fill, which makes the stripes.
        /// </summary>
        public void SetCellFomatAsTableRowEven(ExcelRange range)
        {
            ExcelFill fill = range.Style.Fill;
            Border border = range.Style.Border;

            range.Style.Font.Bold = false;
            range.Style.Font.Size = 12;
            range.Style.HorizontalAlignment = ExcelHorizontalAlignment.Right;

            fill.PatternType = ExcelFillStyle.Solid;
            fill.BackgroundColor.SetColor(Color.FromArgb(224, 224, 224));

            ExcelBorderItem excelBorderItem = border.Bottom;
            ExcelBorderItem top = border.Top;
            border.Left.Style = (border.Right.Style = top.Style = excelBorderItem.Style = ExcelBorderStyle.Thin);
            border.Diagonal.Style = ExcelBorderStyle.Thin;
        }
        /// <summary>
        /// Applied to ExtraData cells marked HasBorder; bold text and a green fill set them apart
        /// from data rows.
        /// </summary>
        public void SetCellFomatAsTableFooter(ExcelRange range)
        {
            ExcelFill fill = range.Style.Fill;
            Border border = range.Style.Border;

            range.Style.Font.Bold = true;
            range.Style.Font.Size = 12;
            range.Style.HorizontalAlignment = ExcelHorizontalAlignment.Right;

            fill.PatternType = ExcelFillStyle.Solid;
            fill.BackgroundColor.SetColor(Color.FromArgb(115, 175, 70));

            ExcelBorderItem excelBorderItem = border.Bottom;
            ExcelBorderItem top = border.Top;
            border.Left.Style = (border.Right.Style = top.Style = excelBorderItem.Style = ExcelBorderStyle.Thin);
            border.Diagonal.Style = ExcelBorderStyle.Thin;
        }

        #endregion

        /// <summary>
        /// Converts a 1-based column number to its letter name in bijective base 26. For 28: modulo
        /// 1 gives "B", the dividend becomes 1, modulo 0 gives "A", so the result is "AB". For 26:
        /// modulo 25 gives "Z" and the dividend becomes 0. Returns an empty string for 0 or less.
        /// </summary>
        private String GetExcelColumnName(int columnNumber)
        {
            int dividend = columnNumber;
            String columnName = String.Empty;
            int modulo;

            while (dividend > 0)
            {
                modulo = (dividend - 1) % 26;
                columnName = Convert.ToChar(65 + modulo).ToString() + columnName;
                dividend = (int)((dividend - modulo) / 26);
            }

            return columnName;
        }

        /// <summary>
        /// Maps each DataColumn to a report column in table order, using the name, the caption and
        /// the Prefix tag as Format. Only the "price_1" tag turns on the footer sum; the
        /// two-argument constructor sets Width to 10.
        /// </summary>
        public List<ExcelReportColumnsClass> GetExcelColumns(DataTable dt)
        {
            List<ExcelReportColumnsClass> ret = new List<ExcelReportColumnsClass>();
            foreach (DataColumn dc in dt.Columns)
            {
                ExcelReportColumnsClass erc = new ExcelReportColumnsClass(dc.ColumnName, dc.Caption);
                erc.Format = dc.Prefix;
                erc.HasSumFunction = dc.Prefix.Contains("price_1");
                ret.Add(erc);
            }
            return ret;
        }

        /// <summary>
        /// Uses "Report" as the file name prefix.
        /// </summary>
        public static void Export(Janus.Windows.GridEX.GridEX dgv, string ReportTitle)
        {
            Export(dgv, ReportTitle, "Report");
        }

        public static void Export(Janus.Windows.GridEX.GridEX dgv, string ReportTitle, string FilePrefix)
        {
            // The grid's DataSource must be a DataTable, or the cast throws. Captions and prefixes
            // are written onto that same table's columns, which Export later copies.
            DataTable SourceDataTable = (DataTable)dgv.DataSource;

            foreach (DataColumn dc in SourceDataTable.Columns)
            {
                string Caption = dc.ColumnName;
                string Format = "";
                bool HasSum = false;
                // The grid column whose Key equals the data column name supplies the caption, the
                // format string and whether it shows a Sum aggregate. With no match, the column
                // name serves as the caption.
                foreach (Janus.Windows.GridEX.GridEXColumn grid_column in dgv.RootTable.Columns)
                {
                    if (grid_column.Key.Equals(dc.ColumnName))
                    {
                        Caption = grid_column.Caption;
                        Format = grid_column.FormatString;
                        if (grid_column.AggregateFunction == Janus.Windows.GridEX.AggregateFunction.Sum)
                            HasSum = true;
                        break;
                    }
                }
                dc.Caption = Caption;
                // Turns the grid format string into the Prefix tag that CreateExcle understands. A
                // format containing "###,###" becomes "price_1" when the column is summed and
                // "price_0" otherwise; any other format leaves the existing Prefix unchanged.
                if (Format.Equals("####/##/##"))
                {
                    dc.Prefix = "date";
                }
                else if (Format.Equals("##:##:##"))
                {
                    dc.Prefix = "time";
                }
                else if (Format.Contains("###,###"))
                {
                    if (HasSum)
                    {
                        dc.Prefix = "price_1";
                    }
                    else
                    {
                        dc.Prefix = "price_0";
                    }
                }
            }
            Export(SourceDataTable, ReportTitle, FilePrefix, null);
        }

        /// <summary>
        /// Works on a copy of the table, so the column reordering below and the report building
        /// never touch the caller's table. LastRowValues may be null; no footer values are added
        /// then.
        /// </summary>
        public static void Export(DataTable dt, string ReportTitle, string FilePrefix, List<ExcelLastRowValuesClass> LastRowValues)
        {
            dt = dt.Copy();

            #region Remove ExcelData columns
            List<string> FinishedList = new List<string>();
            foreach (DataColumn dc in dt.Columns)
                FinishedList.Add(dc.ColumnName);
            // FinishedList holds every column name, so this pass and the reordering below keep the
            // table's current columns in their current order.
            for (int i = dt.Columns.Count - 1; i >= 0; i--)
            {
                string colname = dt.Columns[i].ColumnName;
                if (!FinishedList.Contains(colname))
                {
                    dt.Columns.RemoveAt(i);
                }
            }

            int colindx = 0;
            foreach (string colname in FinishedList)
            {
                dt.Columns[colname].SetOrdinal(colindx);
                colindx++;
            }
            #endregion

            SaveFileDialog sfile = new SaveFileDialog();
            // A trailing underscore is dropped so that joining with "_" never gives a double
            // underscore.
            if (FilePrefix.EndsWith("_")) FilePrefix = FilePrefix.Substring(0, FilePrefix.Length - 1);
            sfile.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            string file_name = FilePrefix + "_" + DateTimeManager.GetNowDateLong().ToString() + ".xlsx";
            int counter = 1;
            // The suggested name only avoids clashes in the Documents folder. If prefix_<now>.xlsx
            // exists there, _1, _2 and so on are appended until the name is free.
            while (System.IO.File.Exists(sfile.InitialDirectory + "\\" + file_name))
            {
                file_name = FilePrefix + "_" + DateTimeManager.GetNowDateLong().ToString() + "_" + counter.ToString() + ".xlsx";
                counter++;
            }
            sfile.FileName = file_name;
            // Cancelling the dialog ends the export quietly, with no file and no message.
            if (sfile.ShowDialog() != DialogResult.OK) return;
            file_name = sfile.FileName;
            // Forces the .xlsx extension: "report.csv" becomes "report.xlsx", and "report" becomes
            // "report.xlsx".
            if (!file_name.ToLower().EndsWith(".xlsx"))
            {
                if (file_name.Contains("."))
                {
                    file_name = file_name.Substring(0, file_name.LastIndexOf(".")) + ".xlsx";
                }
                else
                {
                    file_name = file_name + ".xlsx";
                }
            }

            ExcelReportClass obj = new ExcelReportClass();
            obj.Columns = obj.GetExcelColumns(dt);
            obj.dt = dt;
            obj.FilePath = file_name;

            //عنوان گزارش برای نمایش استفاده می شود

            //در خط زیر نام سازمان برای عنوان اولین گزارش نوشته شده است
            obj.ReportTitles.Add(LoanCenter.AppSetting.LoanCenterName);
            // Two titles result: the configured center name first, then the report title, so the
            // header lands on row 3 and data starts on row 4.
            obj.ReportTitles.Add(ReportTitle);
            counter = 0;
            foreach (ExcelReportColumnsClass col in obj.Columns)
            {
                counter++;
                if (LastRowValues != null)
                {
                    foreach (ExcelLastRowValuesClass last_value in LastRowValues)
                    {
                        if (last_value.ColName.Equals(col.ColName))
                        {
                            // The row is the title count, plus the header, plus the data rows,
                            // plus 1, which is the footer row. With two titles and three rows that
                            // is row 7, the same row as any sum. The column is the 1-based
                            // position of the matching report column.
                            obj.ExtraData.Add(new ExcelExtraDataClass(obj.ReportTitles.Count + 1 + obj.dt.Rows.Count + 1, counter, last_value.Value, last_value.Format, "#0000FF", "#FFFFCC", true));
                        }
                    }
                }
            }
            //سپس عنوان جدول داده ها نوشته شده است
            obj.WorkSheetName = "Sheet1";
            //نمایش فایل بعد از ایجاد
            obj.ShowFile = true;

            bool status = obj.CreateExcle();
            // ShowFile is set to true just above, so this branch is skipped and a false result
            // from CreateExcle goes straight to the message below.
            if (status == true && obj.ShowFile == false)
            {
                //اگر فایل ایجاد شده باز نمی شود و صرفاً برای ایجاد فایل استفاده می شود 
                //چک می کند فایل وجود داشته باشد
                if (File.Exists(file_name))
                {
                    //در پوشه مورد نظر فایل جدید را به نمایش می گذارد
                    Common.CF.OpenFileLocation(file_name);
                }
                else
                {
                    status = false;
                }
            }

            if (!status)
            {
                string s = "کاربر گرامی!";
                s += Environment.NewLine + "فایل اکسل مورد نظر ایجاد نگردید";
                s += Environment.NewLine + "این مشکل به علت فعال نبودن آفیس نصب شده در کامپیوتر شما بوجود آمده است";
                s += Environment.NewLine + "برای فعال سازی آفیس راهنمای موجود در سامانه هانا را مطالعه نمائید";
                s += Environment.NewLine + @"http://product.example/Help";

                common.FarsiMSGBox.Show(s);
            }
        }

        /// <summary>
        /// Reads the sheet at index 1 into a table of string columns named Col_1 to Col_n, with the
        /// first sheet row as captions. Data rows start at sheet row 2, and empty cells become "".
        /// </summary>
        public static DataTable ReadExcelFile(string FileName)
        {
            ExcelPackage excelPackage = new ExcelPackage(new FileInfo(FileName));
            // EPPlus 4.5 numbers worksheets from 1 (index 0 was the first sheet in EPPlus 5).
            ExcelWorksheet wsheet = excelPackage.Workbook.Worksheets[1];
            DataTable dt = new DataTable("Data");
            // Dimension is the used range, so the column and row counts follow the cells that hold
            // data.
            for (int c_col = 1; c_col <= wsheet.Dimension.Columns; c_col++)
            {
                string col_name = "Col_" + c_col.ToString();
                dt.Columns.Add(col_name);
                dt.Columns[col_name].Caption = Convert.ToString(wsheet.Cells[1, c_col].Value);
            }
            for (int r_row = 2; r_row <= wsheet.Dimension.Rows; r_row++)
            {
                DataRow dr = dt.NewRow();
                for (int c_col = 1; c_col <= wsheet.Dimension.Columns; c_col++)
                {
                    // Values are stored through ToString(), so numbers and dates become text in
                    // the sheet's raw form rather than its display form.
                    if (wsheet.Cells[r_row, c_col].Value == null) dr["Col_" + c_col.ToString()] = ""; else dr["Col_" + c_col.ToString()] = wsheet.Cells[r_row, c_col].Value.ToString();
                }
                dt.Rows.Add(dr);
            }
            return dt;
        }

        /// <summary>
        /// Loads the file from a stream and copies the sheet at index 0. With hasHeader, the first
        /// row's text supplies the column names and data starts on row 2. Without it, the columns
        /// are Col_1 to Col_n and row 1 is data. Cell Text is the formatted display string.
        /// </summary>
        public static DataTable GetDataTableFromExcel(string path, bool hasHeader = true)
        {
            using (ExcelPackage pck = new ExcelPackage())
            {
                using (var stream = File.OpenRead(path))
                {
                    pck.Load(stream);
                }
                var ws = pck.Workbook.Worksheets[0];
                DataTable tbl = new DataTable();
                if (hasHeader)
                {
                    foreach (var firstRowCell in ws.Cells[1, 1, 1, ws.Dimension.End.Column])
                    {
                        // Column names come from header text, so two equal header texts make
                        // DataTable reject the second column with a duplicate-name exception.
                        tbl.Columns.Add(hasHeader ? firstRowCell.Text
                            : string.Format("Col_{0}", firstRowCell.Start.Column));
                    }
                }
                else
                {
                    for (int ic = 1; ic <= ws.Dimension.End.Column; ic++)
                    {
                        tbl.Columns.Add("Col_" + ic.ToString());
                    }
                }
                int startRow = hasHeader ? 2 : 1;
                for (int rowNum = startRow; rowNum <= ws.Dimension.End.Row; rowNum++)
                {
                    var wsRow = ws.Cells[rowNum, 1, rowNum, ws.Dimension.End.Column];
                    DataRow row = tbl.Rows.Add();
                    foreach (var cell in wsRow)
                    {
                        // The sheet column is 1-based and the DataRow index is 0-based, hence the
                        // minus one.
                        row[cell.Start.Column - 1] = cell.Text;
                    }
                }
                return tbl;
            }
        } 
    }

    /// <summary>
    /// A single value written at an absolute sheet position after the table is built. CreateExcle
    /// reads Row, Col, Value, Format and HasBorder.
    /// </summary>
    public class ExcelExtraDataClass
    {
        public int Row;
        public int Col;
        public string Value;
        public string Format;
        public string ForeColor;
        public string BackColor;
        public bool HasBorder;

        public ExcelExtraDataClass(int Row, int Col, string Value, string Format, string ForeColor, string BackColor, bool HasBorder)
        {
            this.Row = Row;
            this.Col = Col;
            this.Value = Value;
            this.Format = Format;
            this.ForeColor = ForeColor;
            this.BackColor = BackColor;
            this.HasBorder = HasBorder;
        }
    }

    /// <summary>
    /// Describes one report column. ColName must match a DataTable column. Format holds the Prefix
    /// tag, and CreateExcle calls Format.Equals on every cell, so the default "" avoids a null
    /// there.
    /// </summary>
    public class ExcelReportColumnsClass
    {
        public string ColName;
        public string Caption;
        public int Width = 0;
        public string Format = "";
        public bool HasSumFunction = false;
        public ExcelReportColumnsClass(string ColName, string Caption, int Width, string Format)
        {
            this.ColName = ColName;
            this.Caption = Caption;
            this.Width = Width;
            this.Format = Format;
        }
        /// <summary>
        /// Width stays 0 here, and Format is stored exactly as passed.
        /// </summary>
        public ExcelReportColumnsClass(string ColName, string Caption, string Format)
        {
            this.ColName = ColName;
            this.Caption = Caption;

            this.Format = Format;
        }
        /// <summary>
        /// Leaves Format at its "" default, so GetExcelColumns sets it afterwards.
        /// </summary>
        public ExcelReportColumnsClass(string ColName, string Caption)
        {
            this.ColName = ColName;
            this.Caption = Caption;

            this.Width = 10;
        }
        public ExcelReportColumnsClass(string ColName, int Width)
        {
            this.ColName = ColName;
            this.Caption = ColName;

            this.Width = Width;
        }
        public ExcelReportColumnsClass(string ColName)
        {
            this.ColName = ColName;
            this.Caption = ColName;
        }
    }

    /// <summary>
    /// A footer value for one column, matched to a report column by ColName in Export and written
    /// on the row right after the data.
    /// </summary>
    public class ExcelLastRowValuesClass
    {
        public string ColName;
        public string Value;
        public string Format="";

        public ExcelLastRowValuesClass(string ColName, string Value,string Format)
        {
            this.ColName = ColName;
            this.Value= Value;
            this.Format = Format;
        }
    }
}
