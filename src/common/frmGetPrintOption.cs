/*
 * Lets the user choose print options for one grid and stores them in that grid's print option
 * file. Either public constructor works out the file name and the printable columns from its grid,
 * then hands both to the private constructor. That constructor fills the controls from the saved
 * options, or from defaults with every column checked when the file is missing or gives no
 * options. Saving gathers the checked columns in list order and writes them back to the same file.
 * It then exposes the result through Option and closes with DialogResult OK; cancelling leaves
 * Option null.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Janus.Windows.GridEX;

namespace common
{
    /// <summary>
    /// Print options of one grid of a form: the report title, the paper, the font size and which
    /// columns are printed (in the grid's order). Saving writes them to the grid's print option file
    /// (PrintManagment.GetPrintOptionFileName), where the grid's print reads them.
    /// </summary>
    public partial class frmGetPrintOption : Form
    {
        /// <summary>
        /// Set once by the calling constructor; saving writes back to the same path, so reopening
        /// the dialog reads what was saved.
        /// </summary>
        private readonly string fileName;

        public frmGetPrintOption(Form frm, DataGridView dgv1)
            : this(frm, PrintManagment.GetPrintOptionFileName(frm, dgv1), PrintDataGridView.PrintableColumns(dgv1))
        {
        }

        public frmGetPrintOption(Form frm, GridEX dgv1)
            : this(frm, PrintManagment.GetPrintOptionFileName(frm, null, dgv1), PrintDataGridEX.PrintableColumns(dgv1))
        {
        }

        /// <summary>
        /// Each column pair is key to caption, and its order becomes the order of the checked list.
        /// </summary>
        private frmGetPrintOption(Form frm, string fileName, List<KeyValuePair<string, string>> columns)
        {
            InitializeComponent();
            this.fileName = fileName;
            // Filled before the SelectedItem assignments below, which pick from these three items.
            cmbPaper.Items.AddRange(new object[] { PageSizes.A4, PageSizes.A5, PageSizes.Letter });

            // A missing file skips reading, and a null result from reading is handled the same
            // way: both take the default branch.
            PrintedOption saved = File.Exists(fileName) ? PrintManagment.GetPrintedOptions(fileName) : null;
            if (saved == null)
            {
                txtTitle.Text = frm.Text;
                cmbPaper.SelectedItem = PageSizes.A4;
                rdoPortrait.Checked = true;
                numFontSize.Value = 9;
                foreach (KeyValuePair<string, string> column in columns)
                    chkColumns.Items.Add(new ColumnItem(column.Key, column.Value), true);
                return;
            }

            // An empty saved title falls back to the form's caption.
            txtTitle.Text = saved.Title.Length > 0 ? saved.Title : frm.Text;
            // A saved paper size other than the three offered values is shown as A4.
            cmbPaper.SelectedItem = cmbPaper.Items.Contains(saved.PaperSize) ? saved.PaperSize : PageSizes.A4;
            rdoLandscape.Checked = saved.IsLandscape;
            rdoPortrait.Checked = !saved.IsLandscape;
            // Clamped because NumericUpDown.Value throws outside Minimum..Maximum; with a range of
            // 6 to 20, a saved 40 shows 20 and a saved 3 shows 6.
            numFontSize.Value = Math.Max(numFontSize.Minimum, Math.Min(numFontSize.Maximum, (decimal)saved.FontSize));
            foreach (KeyValuePair<string, string> column in columns)
                chkColumns.Items.Add(new ColumnItem(column.Key, column.Value), saved.Columns.Contains(column.Key));
        }

        /// <summary>The options saved by this dialog; null until it is saved.</summary>
        public PrintedOption Option { get; private set; }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // With no column checked, nothing is saved: a message is shown and the dialog stays
            // open.
            if (chkColumns.CheckedItems.Count == 0)
            {
                FarsiMSGBox.Show("حداقل يک ستون را براي چاپ انتخاب کنيد");
                return;
            }
            PrintedOption option = new PrintedOption();
            option.Title = txtTitle.Text.Trim();
            option.PaperSize = (PageSizes)cmbPaper.SelectedItem;
            option.IsLandscape = rdoLandscape.Checked;
            option.FontSize = (float)numFontSize.Value;
            // CheckedItems follows list order, so the saved keys keep the grid's column order.
            foreach (ColumnItem item in chkColumns.CheckedItems)
                option.Columns.Add(item.Key);
            // Written before Option and DialogResult are set, so if saving throws, Option stays
            // null and the dialog stays open.
            PrintManagment.SavePrintedOptions(fileName, option);
            Option = option;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>A column in the list: its key, shown by its title.</summary>
        private class ColumnItem
        {
            public ColumnItem(string key, string caption)
            {
                Key = key;
                // A null or empty caption shows the key instead.
                Caption = string.IsNullOrEmpty(caption) ? key : caption;
            }

            public string Key { get; private set; }
            public string Caption { get; private set; }

            public override string ToString()
            {
                return Caption;
            }
        }
    }
}
