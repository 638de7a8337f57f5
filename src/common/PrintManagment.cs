using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;

namespace common
{
    /// <summary>
    /// Shared printing helpers: the files of the print settings, text measuring, paper setup and
    /// the print preview.
    /// </summary>
    public class PrintManagment
    {
        /// <summary>The folder of the print setting files (the install path).</summary>
        private static string PrintFolder
        {
            get
            {
                if (!string.IsNullOrEmpty(PrintSetting.InstallPath))
                    return PrintSetting.InstallPath;
                return commonFunction.getInstallPath();
            }
        }

        /// <summary>The file of the print options saved for a grid of a form.</summary>
        public static string GetPrintOptionFileName(Form frm, DataGridView dgv)
        {
            return GetPrintOptionFileName(frm, dgv, null);
        }

        /// <summary>
        /// The file of the print options saved for a grid (a DataGridView or a GridEX, the other one
        /// null) of a form: the form's class and the grid's name make it, e.g.
        /// frmLoanPayed_dgv1PrintOption.info in the install path.
        /// </summary>
        public static string GetPrintOptionFileName(Form frm, DataGridView dgv, Janus.Windows.GridEX.GridEX gex)
        {
            string grid = dgv != null ? dgv.Name : (gex != null ? gex.Name : "");
            return Path.Combine(PrintFolder, frm.GetType().Name + "_" + grid + "PrintOption.info");
        }

        /// <summary>The file of the print paper setting shared by the printed reports.</summary>
        public static string GetPrintFontsFileName()
        {
            return Path.Combine(PrintFolder, "PrintFonts.info");
        }

        /// <summary>
        /// Reads the print options saved in the file; null when it cannot be read.
        /// </summary>
        public static PrintedOption GetPrintedOptions(string fileName)
        {
            try
            {
                DataSet ds = new DataSet();
                ds.ReadXml(fileName, XmlReadMode.ReadSchema);
                DataRow row = ds.Tables["PrintOption"].Rows[0];
                PrintedOption option = new PrintedOption();
                option.Title = row["Title"].ToString();
                option.PaperSize = (PageSizes)Enum.Parse(typeof(PageSizes), row["PaperSize"].ToString());
                option.IsLandscape = Convert.ToBoolean(row["IsLandscape"]);
                option.FontSize = Convert.ToSingle(row["FontSize"], System.Globalization.CultureInfo.InvariantCulture);
                foreach (DataRow col in ds.Tables["PrintColumn"].Rows)
                    option.Columns.Add(col["Key"].ToString());
                return option;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>Writes the print options to the file (as read by GetPrintedOptions).</summary>
        public static void SavePrintedOptions(string fileName, PrintedOption option)
        {
            DataSet ds = new DataSet("PrintOptions");
            DataTable t = ds.Tables.Add("PrintOption");
            t.Columns.Add("Title");
            t.Columns.Add("PaperSize");
            t.Columns.Add("IsLandscape", typeof(bool));
            t.Columns.Add("FontSize", typeof(float));
            t.Rows.Add(option.Title, option.PaperSize.ToString(), option.IsLandscape, option.FontSize);
            DataTable c = ds.Tables.Add("PrintColumn");
            c.Columns.Add("Key");
            foreach (string key in option.Columns)
                c.Rows.Add(key);
            ds.WriteXml(fileName, XmlWriteMode.WriteSchema);
        }

        /// <summary>
        /// The paper saved in the print setting file (columns size and IsLandscape, and Width and
        /// Height for a cheque form); A4 portrait when there is no such file.
        /// </summary>
        public static PaperTypeClass GetPaperSetting(string fileName)
        {
            PaperTypeClass paper = new PaperTypeClass();
            if (fileName == null || !File.Exists(fileName))
                return paper;
            try
            {
                DataSet ds = new DataSet();
                ds.ReadXml(fileName, XmlReadMode.ReadSchema);
                DataRow row = ds.Tables[0].Rows[0];
                paper = PaperTypeClass.FromSize((PageSizes)Enum.Parse(typeof(PageSizes), row["size"].ToString()),
                    Convert.ToBoolean(row["IsLandscape"]));
                if (paper.size == PageSizes.Cheques_768x212 && ds.Tables[0].Columns.Contains("Width"))
                {
                    paper.Width = Convert.ToInt32(row["Width"]);
                    paper.Height = Convert.ToInt32(row["Height"]);
                }
            }
            catch
            {
                paper = new PaperTypeClass();
            }
            return paper;
        }

        /// <summary>
        /// Height of the text in the font, in hundredths of an inch (the unit of the printed page),
        /// with a little room above and below: one line per line of the text.
        /// </summary>
        public static int GetTextHeight(Font font, string text)
        {
            int lines = string.IsNullOrEmpty(text) ? 1 : text.Split('\n').Length;
            return (int)Math.Ceiling(font.GetHeight(100f) * lines) + 6;
        }

        /// <summary>
        /// Puts an empty text in the cells of the row that hold no value, so that reading
        /// Value.ToString() of any cell is safe. Returns the same row.
        /// </summary>
        public static DataGridViewRow RepairDataRow(DataGridViewRow dg)
        {
            foreach (DataGridViewCell cell in dg.Cells)
            {
                if (cell.Value == null || cell.Value == DBNull.Value)
                {
                    try
                    {
                        cell.Value = "";
                    }
                    catch
                    {
                        // A typed bound column does not take text; its value stays empty.
                    }
                }
            }
            return dg;
        }

        /// <summary>Sets the document's paper: the size of the paper and its orientation.</summary>
        public static void SetDocumntSize(PrintDocument pDocument, PaperTypeClass pType2)
        {
            pDocument.DefaultPageSettings.PaperSize = new PaperSize(pType2.size.ToString(), pType2.Width, pType2.Height);
            pDocument.DefaultPageSettings.Landscape = pType2.IsLandscape;
        }

        /// <summary>
        /// Shows the document's pages in a print preview, from which they are printed; up to
        /// pageRows pages are shown one under another.
        /// </summary>
        public static void ShowPrintedPages(PrintDocument pDocument, string documentName, int pageRows, PaperTypeClass pType2)
        {
            pDocument.DocumentName = documentName;
            SetDocumntSize(pDocument, pType2);
            ShowPreview(pDocument, pageRows);
        }

        internal static void ShowPreview(PrintDocument pDocument, int pageRows)
        {
            using (PrintPreviewDialog preview = new PrintPreviewDialog())
            {
                preview.Document = pDocument;
                preview.PrintPreviewControl.Rows = Math.Max(1, pageRows);
                preview.RightToLeft = RightToLeft.Yes;
                preview.RightToLeftLayout = true;
                preview.WindowState = FormWindowState.Maximized;
                preview.ShowDialog();
            }
        }
    }
}
