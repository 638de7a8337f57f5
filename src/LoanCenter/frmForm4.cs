/*
 * Shows stored Form4 entries in two grids, dgvSend for entries whose IsSend is true and dgvNotSend
 * for the rest, and lets the user check, edit, add, delete, search and print them. It also exports
 * the checked rows as one text file per region. UpdateGrids loads every entry through Form4Manager
 * and fills each grid row with UpdateGridRow. The two grids have matching columns whose names
 * differ only by a trailing "2" (PersonCode and PersonCode2). UpdateGridRow, WriteGrides and the
 * handlers all build cell keys by appending "" or "2" to the dgvNotSend column names, so renaming
 * a column in only one grid breaks them. button2_Click marks checked people as sent in the
 * database and reloads, which moves them into dgvSend.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Common;
using Janus.Windows.GridEX;
using Janus.Windows.Common;
using System.IO;
using WeifenLuo.WinFormsUI.Docking;
using common;

namespace LoanCenter
{
    public partial class frmForm4 : DockContent
    {
        /// <summary>
        /// Before anything is shown, deletes every Form4 entry whose PersonCode belongs to a
        /// Personnel record with IsManuallyCreated=1, then loads the grids. This runs each time the
        /// form is constructed.
        /// </summary>
        public frmForm4()
        {
            InitializeComponent();
            ToolTip tooltip = new ToolTip();

            tooltip.SetToolTip(btnSetPrint, "تنطيمات چاپ");
            tooltip.SetToolTip(btnSetPrint2, "تنطيمات چاپ");
            // The condition is a SQL subquery, so the delete affects only Form4 rows of manually
            // created personnel and leaves all other entries in place.
            DBAccess db = commonFunction.getDB("Form4");
            string condition = "PersonCode IN (SELECT PersonnelCode FROM Personnel WHERE IsManuallyCreated=1)";
            db.SetCondition(condition);
            db.Delete();
            // Runs after the delete so the removed entries are never displayed.
            UpdateGrids();
        }

        /// <summary>
        /// Writes one Form4Class into an existing grid row. colExtarName is "" for dgvNotSend and
        /// "2" for dgvSend, giving keys such as "PersonCode" or "PersonCode2". The check box starts
        /// as !IsSend, so unsent entries are checked and sent ones unchecked.
        /// </summary>
        private void UpdateGridRow(DataGridViewRow dr, Form4Class Form4,string  colExtarName)
        {
            // The row number comes from the row's position, so index 0 shows "1". It goes stale
            // after rows are removed until a sort or reload renumbers it.
            dr.Cells[RowIndex.Name + colExtarName].Value = Convert.ToString(dr.Index + 1);
            dr.Cells[IsChecked.Name + colExtarName].Value = !Form4.IsSend;
            dr.Cells[PersonCode.Name + colExtarName].Value = Form4.PersonCode;
            dr.Cells[NameAndFamily.Name + colExtarName].Value = Form4.NameAndFamily;
            // Positive amounts are shown in the formatted currency text. Zero or negative amounts
            // show an empty cell, which WriteGrides later exports as an empty, padded field.
            if (Form4.Amount > 0)
                dr.Cells[Amount.Name + colExtarName].Value = commonFunction.changeToCurencyText(Form4.Amount.ToString());
            else
                dr.Cells[Amount.Name + colExtarName].Value = "";
            dr.Cells[IsBaz.Name + colExtarName].Value = Form4.IsBaz;
            dr.Cells[RegionCode.Name + colExtarName].Value = Form4.RegionCode;
            // A positive HeirRow is shown as is. Otherwise the cell holds "0" when IsBaz is true
            // and "" when it is false. For example, HeirRow 0 with IsBaz false gives "", which the
            // edit and delete handlers read back as -1.
            if (Form4.HeirRow > 0)
                dr.Cells[HeirRow.Name + colExtarName].Value = Form4.HeirRow;
            else
                if (Form4.IsBaz)
                    dr.Cells[HeirRow.Name + colExtarName].Value = "0";
                else
                dr.Cells[HeirRow.Name + colExtarName].Value = "";
            // The edit and delete columns are image columns used as buttons. Their clicks are
            // handled in the CellContentClick handlers.
            dr.Cells[btnEdit.Name + colExtarName].ToolTipText = "ويرايش";
            dr.Cells[btnDelete.Name + colExtarName].ToolTipText = "حذف";


        }

        /// <summary>
        /// Reloads both grids from the store while a progress window is shown. Application.DoEvents
        /// lets the progress form paint before the blocking load. Both grids are cleared before the
        /// null check, so a failed load leaves them empty instead of showing stale rows.
        /// </summary>
        private void UpdateGrids()
        {
            frmProgress frm = new frmProgress();
            frm.progressBar1.Value = 0;
            frm.TopLevel = true;
            frm.Show();
            Application.DoEvents();

            Common.Form4Manager Form4Manager = new Common.Form4Manager();
            Form4Class[] Form4 = Form4Manager.GetForm4Rows("",frm.progressBar1);
            dgvNotSend.Rows.Clear();
            dgvSend.Rows.Clear();
            if (Form4 == null)
            {
                frm.Close();
                return;
            }
            // The bar is reset and sized to the row count, then advanced once per row, so it ends
            // exactly at Maximum.
            frm.progressBar1.Value = 0;
            frm.progressBar1.Maximum = Form4.Length;

            DataGridViewRow dr;
            foreach (Form4Class Form4Row in Form4)
            {
                frm.progressBar1.Value++;
                // IsSend alone decides the grid. The suffix passed along must match that grid's
                // column names.
                if (Form4Row.IsSend)
                {
                    dgvSend.Rows.Add();
                    dr = dgvSend.Rows[dgvSend.Rows.Count - 1];
                    UpdateGridRow(dr, Form4Row, "2");
                }
                else
                {
                    dgvNotSend.Rows.Add();
                    dr = dgvNotSend.Rows[dgvNotSend.Rows.Count - 1];
                    UpdateGridRow(dr, Form4Row, "");
                }
            }
            frm.Close();

        }

        /// <summary>
        /// Builds the export text for one region from one grid. It keeps only rows that are checked
        /// and whose RegionCode equals reg.Code. Each line is PersonCode fitted to 8 characters
        /// and, for a retired region only, "," plus HeirRow fitted to 2. Then comes "," plus the
        /// amount after removeNonNumericChar fitted to 9, then a newline. Every row gets IsChecked
        /// from UpdateGridRow, so the Boolean cast always finds a bool. A region with no matching
        /// rows returns the empty string.
        /// </summary>
        private string WriteGrides(DataGridView DGrid, FileStream FSR, RegionClass reg,string colExtarName)
        {

            string Str = string.Empty;
            foreach (DataGridViewRow DRow in DGrid.Rows)
            {
                if (!(Boolean)(DRow.Cells[IsChecked.Name + colExtarName].Value))
                    continue;
                if (!DRow.Cells[RegionCode.Name + colExtarName].Value.ToString().Equals(reg.Code))
                    continue;
                Str += Common.CF.StringFitter(DRow.Cells[PersonCode.Name + colExtarName].Value.ToString(), 8, ' ');
                if (reg.IsRetired)
                {
                    Str += "," + Common.CF.StringFitter(DRow.Cells[HeirRow.Name + colExtarName].Value.ToString(), 2, ' ');
                }
                Str +=
                     "," + Common.CF.StringFitter(commonFunction.removeNonNumericChar(DRow.Cells[Amount.Name + colExtarName].Value.ToString()), 9, ' ') + Environment.NewLine;
            }
            return Str;
        }

        /// <summary>
        /// Counts checked rows across both grids. OK_Click uses the count to refuse an export when
        /// nothing is selected.
        /// </summary>
        private int GetCheckedCount()
        {
            int CheckCount = 0;

            foreach (DataGridViewRow DRow in dgvSend.Rows)
            {
                if ((Boolean)(DRow.Cells[IsChecked.Name + "2"].Value))
                    CheckCount++;
            }
            foreach (DataGridViewRow DRow in dgvNotSend.Rows)
            {
                if ((Boolean)(DRow.Cells[IsChecked.Name].Value))
                    CheckCount++;
            }
            return CheckCount;
        }

        /// <summary>
        /// Exports checked rows. It needs at least one checked row and a chosen folder. It
        /// recreates a Form4 subfolder, writes one file per region, deletes files that end up
        /// empty, opens the folder and logs the event.
        /// </summary>
        private void OK_Click(object sender, EventArgs e)
        {
            if (GetCheckedCount() == 0)
            {
                FarsiMSGBox.Show("هيچ رديفي انتخاب نشده است");
                return;
            }

            if (fbdSaveFolder.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            String SelectedFolder = fbdSaveFolder.SelectedPath;
            
            // A selected path of length 3 is a drive root such as "D:\" that already ends in a
            // separator. So "D:\" becomes "D:\Form4" and "D:\Out" becomes "D:\Out\Form4".
            if (fbdSaveFolder.SelectedPath.Length == 3)
            {
                SelectedFolder += "Form4";
            }
            else
            {
                SelectedFolder += @"\Form4";
            }
            // The existing Form4 folder is removed recursively, so every file from a previous
            // export is lost and each export starts with an empty folder.
            if (Directory.Exists(SelectedFolder))
            {

                Directory.Delete(SelectedFolder, true);
            }
            Directory.CreateDirectory(SelectedFolder);


            // If no regions come back, the method returns after the folder was already recreated.
            // An empty folder remains, Explorer is not opened and no event is logged.
            RegionClass[] Reg = Regions.GetAllRegions();
            if (Reg == null)
                return;
            foreach (RegionClass reg in Reg)
            {

                string FileName = string.Empty;
                // Retired regions get the "baz" prefix and the extra heir field in each line;
                // other regions get "amz". For example, a retired region with code "12" writes the
                // file "baz12".
                if (reg.IsRetired)
                {
                    FileName = "baz"+reg.Code;
                }
                else
                {
                    FileName = "amz"+reg.Code;
                }

                string FullFileName = SelectedFolder +  "\\" + FileName;
                // FileMode.Create creates or truncates the file before it is known whether any row
                // belongs to this region. Empty files are removed below.
                FileStream FSR = new FileStream(FullFileName, FileMode.Create);
                ASCIIEncoding AscII = new ASCIIEncoding();
                string Str =

                    WriteGrides(dgvNotSend, FSR, reg,"");
                string Str2 = WriteGrides(dgvSend, FSR, reg,"2");

                // Lines from the sent grid (Str2) are written before lines from the unsent grid
                // (Str). ASCIIEncoding gives one byte per character, so each string's Length is
                // also its byte count.
                if (Str.Length + Str2.Length > 0)
                {
                    FSR.Write(AscII.GetBytes(Str2), 0, Str2.Length);
                    FSR.Write(AscII.GetBytes(Str), 0, Str.Length);
                    FSR.Close();
                }
                else
                {
                    // A region with no checked rows leaves no file behind, because the stream is
                    // closed before the delete.
                    FSR.Close();

                    File.Delete(FullFileName);
                }
            }
            // Explorer opens only after every region has been handled, and a single log entry
            // covers the whole export.
            System.Diagnostics.Process.Start("explorer.exe", SelectedFolder);
            common.EventsLogManager.SaveEvent(new common.EventsLogClass("فرم 4", "توليد فرم 4 جهت ارسال به سيستم حقوق", 0, 0, common.EventLogOperation.Add));
        }

        /// <summary>
        /// Sets each formatted Janus GridEX row to unchecked.
        /// </summary>
        private void GEXNotSent_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
        {
            e.Row.CheckState = RowCheckState.Unchecked;
        }

        private void BTNExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void SendForm_3_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs each time focus enters the form. Check marks and edits are replaced by freshly
        /// loaded data, and check boxes reset to !IsSend.
        /// </summary>
        private void frmForm4_Enter(object sender, EventArgs e)
        {
            UpdateGrids();
        }

        /// <summary>
        /// Handles clicks inside dgvSend cells. Header clicks (row -1) are ignored. The check
        /// column is ReadOnly in the designer, so its toggle is done here by hand.
        /// </summary>
        private void dgvSend_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1) return;
            if (e.ColumnIndex == IsChecked2.Index)
            {
                dgvSend.Rows[e.RowIndex].Cells[IsChecked2.Name].Value = !(Boolean)dgvSend.Rows[e.RowIndex].Cells[IsChecked2.Name].Value;
            }
            else if (e.ColumnIndex == btnEdit2.Index)
            {

                
                // HRow stays -1 when the heir cell is null or empty. The editor and DeleteForm4
                // receive -1 in that case.
                Int64 PNo = Convert.ToInt64(dgvSend.Rows[e.RowIndex].Cells[PersonCode2.Name].Value.ToString());
                int HRow = -1;
                if (dgvSend.Rows[e.RowIndex].Cells[HeirRow2.Name].Value != null)
                    if (!dgvSend.Rows[e.RowIndex].Cells[HeirRow2.Name].Value.ToString().Equals(""))
                        HRow = Convert.ToInt32(dgvSend.Rows[e.RowIndex].Cells[HeirRow2.Name].Value.ToString());
                // ShowDialog blocks until the editor closes. The row is updated only if the editor
                // ends in NEXT_STATE and returns a record.
                frmForm4Edit frm = new frmForm4Edit(PNo, HRow);
                frm.ShowDialog();
                if (frm.winState != common.vars.NEXT_STATE)
                    return;
                Form4Class Form4 = frm.CreatedForm4;
                if (Form4 == null)
                    return;
                // IsSend is set so UpdateGridRow treats the record as sent, which would uncheck
                // it. The next lines then check and select the row, so an edited row goes into the
                // next export.
                Form4.IsSend = true;
                UpdateGridRow(dgvSend.Rows[e.RowIndex], Form4, "2");
                dgvSend.Rows[e.RowIndex].Cells[IsChecked2.Name].Value = true;
                dgvSend.Rows[e.RowIndex].Selected = true;

                // The same person code is passed for both numeric fields of the log entry.
                common.EventsLogManager.SaveEvent(new common.EventsLogClass("فرم 4", "ويرايش رديف از فرم 4 با کد پرسنلي و کد کسر مقابل", PNo    , PNo, common.EventLogOperation.Update));

            }
            else if (e.ColumnIndex == btnDelete2.Index)
            {
                // Asks for confirmation with No as the default button. Anything other than Yes
                // leaves the row untouched.
                if (FarsiMSGBox.Show("آيا از حذف مطمئن هستيد؟",
                                      "", FarsiMSGBoxButtons.YES_NO, FarsiMSGBoxDefaultButtons.NO) != DialogResult.Yes)
                    return;
                Int64 PNo = Convert.ToInt64(dgvSend.Rows[e.RowIndex].Cells[PersonCode2.Name].Value.ToString());
                int HRow = -1;
                if (dgvSend.Rows[e.RowIndex].Cells[HeirRow2.Name].Value != null)
                    if (!dgvSend.Rows[e.RowIndex].Cells[HeirRow2.Name].Value.ToString().Equals(""))
                        HRow = Convert.ToInt32(dgvSend.Rows[e.RowIndex].Cells[HeirRow2.Name].Value.ToString());

                Common.Form4Manager Form4Manager = new Common.Form4Manager();
                // The store entry matching both person code and heir row is removed before the
                // grid row, so the grid no longer shows it.
                Form4Manager.DeleteForm4(PNo, HRow);
                dgvSend.Rows.RemoveAt(e.RowIndex);

                common.EventsLogManager.SaveEvent(new common.EventsLogClass("فرم 4", "حذف رديف از فرم 4 با کد پرسنلي و کد کسر مقابل",PNo, PNo, common.EventLogOperation.Delete));
            }
        }

        /// <summary>
        /// Counterpart for dgvNotSend, using the unsuffixed column names. The edit path keeps the
        /// IsSend value returned by the editor, and neither edit nor delete writes an event log
        /// entry here.
        /// </summary>
        private void dgvNotSend_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1) return;
            if (e.ColumnIndex == IsChecked.Index)
            {
                dgvNotSend.Rows[e.RowIndex].Cells[IsChecked.Name].Value = !(Boolean)dgvNotSend.Rows[e.RowIndex].Cells[IsChecked.Name].Value;
            }
            else if (e.ColumnIndex == btnEdit.Index)
            {


                Int64 PNo = Convert.ToInt64(dgvNotSend.Rows[e.RowIndex].Cells[PersonCode.Name].Value.ToString());
                int HRow = -1;
                if (dgvNotSend.Rows[e.RowIndex].Cells[HeirRow.Name].Value != null)
                    if (!dgvNotSend.Rows[e.RowIndex].Cells[HeirRow.Name].Value.ToString().Equals(""))
                        HRow = Convert.ToInt32(dgvNotSend.Rows[e.RowIndex].Cells[HeirRow.Name].Value.ToString());

                frmForm4Edit frm = new frmForm4Edit(PNo, HRow);
                frm.ShowDialog();
                if (frm.winState != common.vars.NEXT_STATE)
                    return;
                Form4Class Form4 = frm.CreatedForm4;
                if (Form4 == null)
                    return;
                // UpdateGridRow sets the box from !IsSend, and the next line checks the row
                // regardless.
                UpdateGridRow(dgvNotSend.Rows[e.RowIndex], Form4,"");
                dgvNotSend.Rows[e.RowIndex].Cells[IsChecked.Name].Value = true;
                dgvNotSend.Rows[e.RowIndex].Selected = true;

            }
            else if (e.ColumnIndex == btnDelete.Index)
            {
                if (FarsiMSGBox.Show("آيا از حذف مطمئن هستيد؟",
                                      "", FarsiMSGBoxButtons.YES_NO, FarsiMSGBoxDefaultButtons.NO) != DialogResult.Yes)
                    return;
                Int64 PNo = Convert.ToInt64(dgvNotSend.Rows[e.RowIndex].Cells[PersonCode.Name].Value.ToString());
                int HRow = -1;
                if (dgvNotSend.Rows[e.RowIndex].Cells[HeirRow.Name].Value != null)
                    if (!dgvNotSend.Rows[e.RowIndex].Cells[HeirRow.Name].Value.ToString().Equals(""))
                        HRow = Convert.ToInt32(dgvNotSend.Rows[e.RowIndex].Cells[HeirRow.Name].Value.ToString());

                Common.Form4Manager Form4Manager = new Common.Form4Manager();
                Form4Manager.DeleteForm4(PNo, HRow);
                dgvNotSend.Rows.RemoveAt(e.RowIndex);
            }
        }

        /// <summary>
        /// Renumbers the row-number column after a sort, so whichever row is now first shows "1".
        /// </summary>
        private void dgvSend_Sorted(object sender, EventArgs e)
        {
            foreach (DataGridViewRow dr in dgvSend.Rows)
            {
                dr.Cells[RowIndex.Name + "2"].Value = Convert.ToString(dr.Index + 1);
            }
        }

        private void dgvNotSend_Sorted(object sender, EventArgs e)
        {
            foreach (DataGridViewRow dr in dgvNotSend.Rows)
            {
                dr.Cells[RowIndex.Name].Value = Convert.ToString(dr.Index + 1);
            }
        }

        /// <summary>
        /// Opens the editor with -1 for both person code and heir row to create an entry. The
        /// result is always appended to dgvNotSend, whatever its IsSend value. Its check state
        /// comes from !IsSend.
        /// </summary>
        private void btnNewFormRow_Click(object sender, EventArgs e)
        {
            frmForm4Edit frm = new frmForm4Edit(-1,-1);
            frm.ShowDialog();
            if (frm.winState != common.vars.NEXT_STATE)
                return;
            Form4Class Form4 = frm.CreatedForm4;
            if (Form4 == null)
                return;
            dgvNotSend.Rows.Add();
            DataGridViewRow dr = dgvNotSend.Rows[dgvNotSend.Rows.Count - 1];

            UpdateGridRow(dr, Form4,"");
            dr.Selected = true;

            common.EventsLogManager.SaveEvent(new common.EventsLogClass("فرم 4", "افزودن رديف به فرم 4 با کد پرسنلي و کد کسر مقابل", Form4.PersonCode, Form4.PersonCode, common.EventLogOperation.Add));

        }

        /// <summary>
        /// Deletes every checked row from both grids and from the store after one confirmation.
        /// Nothing happens when no row is checked.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            int SelectedCount = 0;
            foreach (DataGridViewRow DR in dgvSend.Rows)
            {
                if ((bool)(DR.Cells[IsChecked2.Name].Value))
                    SelectedCount++;
            }
            foreach (DataGridViewRow DR in dgvNotSend.Rows)
            {
                if ((bool)(DR.Cells[IsChecked.Name].Value))
                    SelectedCount++;
            }
            if (SelectedCount == 0)
                return;
            if (FarsiMSGBox.Show("آيا از حذف مطمئن هستيد؟",
                                   "", FarsiMSGBoxButtons.YES_NO, FarsiMSGBoxDefaultButtons.NO) != DialogResult.Yes)
                return;


            Int64 PNo;
            DBAccess db = commonFunction.getDB("Form4");
            // One DBAccess is shared by every DeleteForm4 call in the loops. KeepConnection and
            // DBMustBeClosed=false keep it open between calls.
            db.KeepConnection = true;
            Common.Form4Manager Form4Manager = new Common.Form4Manager();
            Form4Manager.db = db;
            Form4Manager.DBMustBeClosed = false;
            frmProgress frm = new frmProgress();
            // The progress maximum equals the checked count, and each deleted row advances the bar
            // once, so it reaches Maximum exactly.
            frm.progressBar1.Maximum = SelectedCount;
            frm.TopLevel = true;
            frm.Show();
            Application.DoEvents();
            // Walks backwards because RemoveAt shifts later rows down. With 5 rows, removing index
            // 1 moves indices 2 to 4 to 1 to 3, while indices below the removed one are
            // unaffected, so the rows still to be visited keep their indices.
            for (int i = dgvSend.Rows.Count - 1; i >= 0; i--)
            {
                if ((bool)(dgvSend.Rows[i].Cells[IsChecked2.Name].Value) == false)
                    continue;
                frm.progressBar1.Value++;
                PNo = Convert.ToInt64(dgvSend.Rows[i].Cells[PersonCode2.Name].Value.ToString());
                // Only the entry of this row, matched on person code and heir row, is deleted.
                int HRow = -1;
                if (dgvSend.Rows[i].Cells[HeirRow2.Name].Value != null)
                    if (!dgvSend.Rows[i].Cells[HeirRow2.Name].Value.ToString().Equals(""))
                        HRow = Convert.ToInt32(dgvSend.Rows[i].Cells[HeirRow2.Name].Value.ToString());
                Form4Manager.DeleteForm4(PNo, HRow);
                dgvSend.Rows.RemoveAt(i);

            }

            for (int i = dgvNotSend.Rows.Count - 1; i >= 0; i--)
            {
                if ((bool)(dgvNotSend.Rows[i].Cells[IsChecked.Name].Value) == false)
                    continue;
                frm.progressBar1.Value++;
                PNo = Convert.ToInt64(dgvNotSend.Rows[i].Cells[PersonCode.Name].Value.ToString());
                int HRow = -1;
                if (dgvNotSend.Rows[i].Cells[HeirRow.Name].Value != null)
                    if (!dgvNotSend.Rows[i].Cells[HeirRow.Name].Value.ToString().Equals(""))
                        HRow = Convert.ToInt32(dgvNotSend.Rows[i].Cells[HeirRow.Name].Value.ToString());
                Form4Manager.DeleteForm4(PNo, HRow);
                dgvNotSend.Rows.RemoveAt(i);
            }



            frm.Close();
            db.Clear();

            // One log entry with -1 codes records the whole batch instead of one entry per person.
            common.EventsLogManager.SaveEvent(new common.EventsLogClass("فرم 4", "حذف گروهي از فرم 4", -1, -1, common.EventLogOperation.Delete));
        }

        /// <summary>
        /// Clicking the check column header checks every row with the left button and unchecks
        /// every row with the right button. Other buttons and other columns do nothing here.
        /// </summary>
        private void dgvSend_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex == IsChecked2.Index)
            {
                foreach (DataGridViewRow dr in dgvSend.Rows)
                {
                    if (e.Button == MouseButtons.Left)
                        dr.Cells[IsChecked2.Name].Value = true;
                    else if (e.Button == MouseButtons.Right)
                        dr.Cells[IsChecked2.Name].Value = false;
                    
                        
                }
            }
        }

        private void dgvNotSend_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex == IsChecked.Index)
            {
                foreach (DataGridViewRow dr in dgvNotSend.Rows)
                {
                    if (e.Button == MouseButtons.Left)
                        dr.Cells[IsChecked.Name].Value = true;
                    else if(e.Button == MouseButtons.Right)
                        dr.Cells[IsChecked.Name].Value = false;

                }
            }
        }

        /// <summary>
        /// Makes a cell current and focuses the grid. A row index past the end is ignored, and any
        /// exception from setting CurrentCell is caught, which leaves the current cell unchanged.
        /// </summary>
        void gotoCell(DataGridView dgv, int rowInd, string cellName)
        {
            if (rowInd > dgv.Rows.Count - 1)
                return;
            try
            {
                dgv.CurrentCell = dgv.Rows[rowInd].Cells[cellName];
                dgv.Focus();
            }
            catch { }
        }

        /// <summary>
        /// Looks for an exact match of the trimmed text against the person code column in each
        /// grid. The first match in each grid is made current and selected. A code present in both
        /// grids is selected in both, and dgvSend, searched second, gets the focus.
        /// </summary>
        private void SearchPersonCode()
        {
            foreach (DataGridViewRow dr in dgvNotSend.Rows)
            {
                if (dr.Cells[PersonCode.Name].Value.ToString().Equals(txtPersonCode.Text.Trim()))
                {
                    gotoCell(dgvNotSend, dr.Index, this.PersonCode.Name);

                    dr.Selected = true;
                    break;
                }
            }
            foreach (DataGridViewRow dr in dgvSend.Rows)
            {
                if (dr.Cells[PersonCode2.Name].Value.ToString().Equals(txtPersonCode.Text.Trim()))
                {
                    gotoCell(dgvSend, dr.Index, this.PersonCode2.Name);

                    dr.Selected = true;
                    break;
                }
            }
        }


        /// <summary>
        /// The search starts automatically once the text has 8 or more characters, the same width
        /// WriteGrides gives person codes. Shorter codes need Enter.
        /// </summary>
        private void txtPersonCode_TextChanged(object sender, EventArgs e)
        {
            if (txtPersonCode.Text.Length < 8) return;
            SearchPersonCode();
        }

        private void txtPersonCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                SearchPersonCode();
        }

        /// <summary>
        /// KeyPreview is set in the designer, so the form receives key presses before its child
        /// controls and passes them to Common.CF.HandleKeyDown.
        /// </summary>
        private void frmForm4_KeyDown(object sender, KeyEventArgs e)
        {
            string key = e.KeyCode.ToString().ToUpper();
            Common.CF.HandleKeyDown(this, sender,e);
        }



        /// <summary>
        /// Marks every checked person as sent in the database, then reloads, which moves them to
        /// dgvSend. The update condition uses PersonCode only, so every Form4 entry of that person
        /// is marked, whatever its heir row.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            string Msg = "در صورت تائيد، کل اطلاعات موجود در ليست ارسال نشده ها به ليست ارسال شده ها منتقل مي شوند";
            Msg += "\nآيا مي خواهيد عمليات را انجام دهيد؟";
            if (FarsiMSGBox.Show(Msg, "", FarsiMSGBoxButtons.YES_NO, FarsiMSGBoxDefaultButtons.NO) != DialogResult.Yes)
                return;
            DBAccess db = commonFunction.getDB("Form4");
            db.KeepConnection = true;
            foreach (DataGridViewRow dr in dgvNotSend.Rows)
            {
                if ((bool)(dr.Cells[IsChecked.Name].Value) == false)
                    continue;
                // ResetFieldCount runs before each update so fields added for the previous row are
                // not carried into this one.
                db.ResetFieldCount();
                string condition = "(PersonCode=" + dr.Cells[PersonCode.Name].Value.ToString() + ")";
                db.SetCondition(condition);
                db.AddInteger("IsSend", 1);
                db.Update();
            }
            // Checked rows already in dgvSend are set to IsSend=1 again and stay in the sent grid
            // after the reload.
            foreach (DataGridViewRow dr in dgvSend.Rows)
            {
                if ((bool)(dr.Cells[IsChecked.Name + "2"].Value) == false)
                    continue;
                db.ResetFieldCount();
                string condition = "(PersonCode=" + dr.Cells[PersonCode.Name + "2"].Value.ToString() + ")";
                db.SetCondition(condition);
                db.AddInteger("IsSend", 1);
                db.Update();
            }
            // The connection kept open for the loops is closed before UpdateGrids reloads the
            // data.
            db.DisConnect();
            UpdateGrids();
        }

        /// <summary>
        /// Prints dgvSend with the print options saved for this form and grid, when that options
        /// file exists. The last argument is true exactly when no saved options were found.
        /// </summary>
        private void btnPrintSend_Click(object sender, EventArgs e)
        {
            PrintedOption pOption = null;
            if (System.IO.File.Exists(common.PrintManagment.GetPrintOptionFileName(this, dgvSend, null)))
            {
                pOption = common.PrintManagment.GetPrintedOptions(common.PrintManagment.GetPrintOptionFileName(this, dgvSend, null));
            }
            PrintDataGridView print = new PrintDataGridView();
            print.print(dgvSend, this, pOption, pOption == null);
        }

        /// <summary>
        /// Same as btnPrintSend_Click, but for dgvNotSend.
        /// </summary>
        private void btnPrintNotSend_Click(object sender, EventArgs e)
        {
            PrintedOption pOption = null;
            if (System.IO.File.Exists(common.PrintManagment.GetPrintOptionFileName(this, dgvNotSend, null)))
            {
                pOption = common.PrintManagment.GetPrintedOptions(common.PrintManagment.GetPrintOptionFileName(this, dgvNotSend, null));
            }

            PrintDataGridView print= new PrintDataGridView();
            print.print(dgvNotSend, this, pOption, pOption == null);
        }


        /// <summary>
        /// btnSetPrint sits in the group box holding dgvSend, so it edits that grid's print
        /// options. btnSetPrint2 does the same for dgvNotSend.
        /// </summary>
        private void btnSetPrint_Click(object sender, EventArgs e)
        {
            common.frmGetPrintOption frm = new common.frmGetPrintOption(this, dgvSend);
            frm.ShowDialog();
        }

        private void btnSetPrint2_Click(object sender, EventArgs e)
        {
            common.frmGetPrintOption frm = new common.frmGetPrintOption(this, dgvNotSend);
            frm.ShowDialog();
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds imageList1, which the designer creates with this container, so
            // disposing it also releases the image list.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmForm4));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnSetPrint = new System.Windows.Forms.Button();
            this.btnPrintSend = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.dgvSend = new System.Windows.Forms.DataGridView();
            this.btnEdit2 = new System.Windows.Forms.DataGridViewImageColumn();
            this.btnDelete2 = new System.Windows.Forms.DataGridViewImageColumn();
            this.RowIndex2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsChecked2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.PersonCode2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HeirRow2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NameAndFamily2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Amount2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RegionCode2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsBaz2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnSetPrint2 = new System.Windows.Forms.Button();
            this.btnPrintNotSend = new System.Windows.Forms.Button();
            this.dgvNotSend = new System.Windows.Forms.DataGridView();
            this.btnEdit = new System.Windows.Forms.DataGridViewImageColumn();
            this.btnDelete = new System.Windows.Forms.DataGridViewImageColumn();
            this.RowIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsChecked = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.PersonCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HeirRow = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NameAndFamily = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RegionCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsBaz = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.OK = new System.Windows.Forms.Button();
            this.BTNExit = new System.Windows.Forms.Button();
            this.fbdSaveFolder = new System.Windows.Forms.FolderBrowserDialog();
            this.btnNewFormRow = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtPersonCode = new System.Windows.Forms.TextBox();
            this.button2 = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSend)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNotSend)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.btnSetPrint);
            this.groupBox1.Controls.Add(this.btnPrintSend);
            this.groupBox1.Controls.Add(this.dgvSend);
            this.groupBox1.Location = new System.Drawing.Point(5, 36);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(5);
            this.groupBox1.Size = new System.Drawing.Size(640, 226);
            this.groupBox1.TabIndex = 13;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "موارد ارسال شده";
            // 
            // btnSetPrint
            // 
            this.btnSetPrint.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonTopBackColor;
            this.btnSetPrint.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnSetPrint.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonTopBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.btnSetPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSetPrint.Image = global::LoanCenter.Properties.Resources.Change_16;
            this.btnSetPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSetPrint.Location = new System.Drawing.Point(41, 3);
            this.btnSetPrint.Name = "btnSetPrint";
            this.btnSetPrint.Size = new System.Drawing.Size(26, 25);
            this.btnSetPrint.TabIndex = 57;
            this.btnSetPrint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSetPrint.UseVisualStyleBackColor = true;
            this.btnSetPrint.Click += new System.EventHandler(this.btnSetPrint_Click);
            // 
            // btnPrintSend
            // 
            this.btnPrintSend.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonTopBackColor;
            this.btnPrintSend.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonTopBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.btnPrintSend.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrintSend.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrintSend.ImageKey = "print-16.png";
            this.btnPrintSend.ImageList = this.imageList1;
            this.btnPrintSend.Location = new System.Drawing.Point(5, 3);
            this.btnPrintSend.Name = "btnPrintSend";
            this.btnPrintSend.Size = new System.Drawing.Size(30, 25);
            this.btnPrintSend.TabIndex = 58;
            this.btnPrintSend.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPrintSend.UseVisualStyleBackColor = true;
            this.btnPrintSend.Click += new System.EventHandler(this.btnPrintSend_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "OK.png");
            this.imageList1.Images.SetKeyName(1, "Delete, Cancel.png");
            this.imageList1.Images.SetKeyName(2, "New.png");
            this.imageList1.Images.SetKeyName(3, "delete.png");
            this.imageList1.Images.SetKeyName(4, "Rond.png");
            this.imageList1.Images.SetKeyName(5, "print-16.png");
            // 
            // dgvSend
            // 
            this.dgvSend.AllowUserToAddRows = false;
            this.dgvSend.AllowUserToDeleteRows = false;
            this.dgvSend.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvSend.BackgroundColor = System.Drawing.Color.White;
            this.dgvSend.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(186)))), ((int)(((byte)(213)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSend.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvSend.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSend.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.btnEdit2,
            this.btnDelete2,
            this.RowIndex2,
            this.IsChecked2,
            this.PersonCode2,
            this.HeirRow2,
            this.NameAndFamily2,
            this.Amount2,
            this.RegionCode2,
            this.IsBaz2});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(232)))), ((int)(((byte)(197)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvSend.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvSend.EnableHeadersVisualStyles = false;
            this.dgvSend.Location = new System.Drawing.Point(5, 29);
            this.dgvSend.MultiSelect = false;
            this.dgvSend.Name = "dgvSend";
            this.dgvSend.RowHeadersVisible = false;
            this.dgvSend.Size = new System.Drawing.Size(630, 192);
            this.dgvSend.TabIndex = 15;
            this.dgvSend.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSend_CellContentClick);
            this.dgvSend.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvSend_ColumnHeaderMouseClick);
            this.dgvSend.Sorted += new System.EventHandler(this.dgvSend_Sorted);
            // 
            // btnEdit2
            // 
            this.btnEdit2.HeaderText = "";
            this.btnEdit2.Image = global::LoanCenter.Properties.Resources.Edit;
            this.btnEdit2.Name = "btnEdit2";
            this.btnEdit2.ReadOnly = true;
            this.btnEdit2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.btnEdit2.Width = 25;
            // 
            // btnDelete2
            // 
            this.btnDelete2.HeaderText = "";
            this.btnDelete2.Image = global::LoanCenter.Properties.Resources.Delete16;
            this.btnDelete2.Name = "btnDelete2";
            this.btnDelete2.ReadOnly = true;
            this.btnDelete2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.btnDelete2.Width = 25;
            // 
            // RowIndex2
            // 
            this.RowIndex2.HeaderText = "رديف";
            this.RowIndex2.Name = "RowIndex2";
            this.RowIndex2.ReadOnly = true;
            this.RowIndex2.Width = 50;
            // 
            // IsChecked2
            // 
            this.IsChecked2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.IsChecked2.HeaderText = "ارسال شود";
            this.IsChecked2.Name = "IsChecked2";
            this.IsChecked2.ReadOnly = true;
            this.IsChecked2.Width = 60;
            // 
            // PersonCode2
            // 
            this.PersonCode2.HeaderText = "کد پرسنلي";
            this.PersonCode2.Name = "PersonCode2";
            this.PersonCode2.ReadOnly = true;
            this.PersonCode2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.PersonCode2.Width = 80;
            // 
            // HeirRow2
            // 
            this.HeirRow2.HeaderText = "رديف ورثه";
            this.HeirRow2.Name = "HeirRow2";
            this.HeirRow2.ReadOnly = true;
            this.HeirRow2.Width = 50;
            // 
            // NameAndFamily2
            // 
            this.NameAndFamily2.HeaderText = "نام خانوادگي و نام";
            this.NameAndFamily2.Name = "NameAndFamily2";
            this.NameAndFamily2.ReadOnly = true;
            this.NameAndFamily2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.NameAndFamily2.Width = 140;
            // 
            // Amount2
            // 
            this.Amount2.HeaderText = "مقدار پرداختي";
            this.Amount2.Name = "Amount2";
            this.Amount2.ReadOnly = true;
            this.Amount2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Amount2.Width = 90;
            // 
            // RegionCode2
            // 
            this.RegionCode2.HeaderText = "کد منطقه";
            this.RegionCode2.Name = "RegionCode2";
            this.RegionCode2.ReadOnly = true;
            this.RegionCode2.Width = 50;
            // 
            // IsBaz2
            // 
            this.IsBaz2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.IsBaz2.HeaderText = "بازنشسته";
            this.IsBaz2.Name = "IsBaz2";
            this.IsBaz2.ReadOnly = true;
            this.IsBaz2.Width = 60;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.btnSetPrint2);
            this.groupBox2.Controls.Add(this.btnPrintNotSend);
            this.groupBox2.Controls.Add(this.dgvNotSend);
            this.groupBox2.Location = new System.Drawing.Point(5, 268);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(5);
            this.groupBox2.Size = new System.Drawing.Size(640, 284);
            this.groupBox2.TabIndex = 14;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "موارد ارسال نشده";
            // 
            // btnSetPrint2
            // 
            this.btnSetPrint2.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonTopBackColor;
            this.btnSetPrint2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnSetPrint2.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonTopBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.btnSetPrint2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSetPrint2.Image = global::LoanCenter.Properties.Resources.Change_16;
            this.btnSetPrint2.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSetPrint2.Location = new System.Drawing.Point(41, 0);
            this.btnSetPrint2.Name = "btnSetPrint2";
            this.btnSetPrint2.Size = new System.Drawing.Size(26, 25);
            this.btnSetPrint2.TabIndex = 58;
            this.btnSetPrint2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSetPrint2.UseVisualStyleBackColor = true;
            this.btnSetPrint2.Click += new System.EventHandler(this.btnSetPrint2_Click);
            // 
            // btnPrintNotSend
            // 
            this.btnPrintNotSend.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonTopBackColor;
            this.btnPrintNotSend.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnPrintNotSend.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrintNotSend.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrintNotSend.ImageKey = "print-16.png";
            this.btnPrintNotSend.ImageList = this.imageList1;
            this.btnPrintNotSend.Location = new System.Drawing.Point(5, 0);
            this.btnPrintNotSend.Name = "btnPrintNotSend";
            this.btnPrintNotSend.Size = new System.Drawing.Size(30, 25);
            this.btnPrintNotSend.TabIndex = 57;
            this.btnPrintNotSend.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPrintNotSend.UseVisualStyleBackColor = true;
            this.btnPrintNotSend.Click += new System.EventHandler(this.btnPrintNotSend_Click);
            // 
            // dgvNotSend
            // 
            this.dgvNotSend.AllowUserToAddRows = false;
            this.dgvNotSend.AllowUserToDeleteRows = false;
            this.dgvNotSend.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvNotSend.BackgroundColor = System.Drawing.Color.White;
            this.dgvNotSend.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(186)))), ((int)(((byte)(213)))));
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvNotSend.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvNotSend.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvNotSend.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.btnEdit,
            this.btnDelete,
            this.RowIndex,
            this.IsChecked,
            this.PersonCode,
            this.HeirRow,
            this.NameAndFamily,
            this.Amount,
            this.RegionCode,
            this.IsBaz});
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 9F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(232)))), ((int)(((byte)(197)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvNotSend.DefaultCellStyle = dataGridViewCellStyle4;
            this.dgvNotSend.EnableHeadersVisualStyles = false;
            this.dgvNotSend.Location = new System.Drawing.Point(5, 26);
            this.dgvNotSend.MultiSelect = false;
            this.dgvNotSend.Name = "dgvNotSend";
            this.dgvNotSend.RowHeadersVisible = false;
            this.dgvNotSend.Size = new System.Drawing.Size(630, 253);
            this.dgvNotSend.TabIndex = 14;
            this.dgvNotSend.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvNotSend_CellContentClick);
            this.dgvNotSend.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvNotSend_ColumnHeaderMouseClick);
            this.dgvNotSend.Sorted += new System.EventHandler(this.dgvNotSend_Sorted);
            // 
            // btnEdit
            // 
            this.btnEdit.HeaderText = "";
            this.btnEdit.Image = global::LoanCenter.Properties.Resources.Edit;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.ReadOnly = true;
            this.btnEdit.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.btnEdit.Width = 25;
            // 
            // btnDelete
            // 
            this.btnDelete.HeaderText = "";
            this.btnDelete.Image = global::LoanCenter.Properties.Resources.Delete16;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.ReadOnly = true;
            this.btnDelete.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.btnDelete.Width = 25;
            // 
            // RowIndex
            // 
            this.RowIndex.HeaderText = "رديف";
            this.RowIndex.Name = "RowIndex";
            this.RowIndex.ReadOnly = true;
            this.RowIndex.Width = 50;
            // 
            // IsChecked
            // 
            this.IsChecked.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.IsChecked.HeaderText = "ارسال شود";
            this.IsChecked.Name = "IsChecked";
            this.IsChecked.ReadOnly = true;
            this.IsChecked.Width = 60;
            // 
            // PersonCode
            // 
            this.PersonCode.HeaderText = "کد پرسنلي";
            this.PersonCode.Name = "PersonCode";
            this.PersonCode.ReadOnly = true;
            this.PersonCode.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.PersonCode.Width = 80;
            // 
            // HeirRow
            // 
            this.HeirRow.HeaderText = "رديف ورثه";
            this.HeirRow.Name = "HeirRow";
            this.HeirRow.ReadOnly = true;
            this.HeirRow.Width = 50;
            // 
            // NameAndFamily
            // 
            this.NameAndFamily.HeaderText = "نام خانوادگي و نام";
            this.NameAndFamily.Name = "NameAndFamily";
            this.NameAndFamily.ReadOnly = true;
            this.NameAndFamily.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.NameAndFamily.Width = 130;
            // 
            // Amount
            // 
            this.Amount.HeaderText = "مقدار پرداختي";
            this.Amount.Name = "Amount";
            this.Amount.ReadOnly = true;
            this.Amount.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Amount.Width = 90;
            // 
            // RegionCode
            // 
            this.RegionCode.HeaderText = "کد منطقه";
            this.RegionCode.Name = "RegionCode";
            this.RegionCode.ReadOnly = true;
            this.RegionCode.Width = 50;
            // 
            // IsBaz
            // 
            this.IsBaz.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.IsBaz.HeaderText = "بازنشسته";
            this.IsBaz.Name = "IsBaz";
            this.IsBaz.ReadOnly = true;
            this.IsBaz.Width = 60;
            // 
            // OK
            // 
            this.OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.OK.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.OK.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.OK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.OK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.OK.ImageKey = "OK.png";
            this.OK.ImageList = this.imageList1;
            this.OK.Location = new System.Drawing.Point(286, 558);
            this.OK.Name = "OK";
            this.OK.Size = new System.Drawing.Size(94, 31);
            this.OK.TabIndex = 15;
            this.OK.Text = "تولید فايل";
            this.OK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.OK.UseVisualStyleBackColor = true;
            this.OK.Click += new System.EventHandler(this.OK_Click);
            // 
            // BTNExit
            // 
            this.BTNExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.BTNExit.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.BTNExit.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.BTNExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTNExit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BTNExit.ImageKey = "Delete, Cancel.png";
            this.BTNExit.ImageList = this.imageList1;
            this.BTNExit.Location = new System.Drawing.Point(10, 558);
            this.BTNExit.Name = "BTNExit";
            this.BTNExit.Size = new System.Drawing.Size(81, 31);
            this.BTNExit.TabIndex = 31;
            this.BTNExit.Text = "بازگشت";
            this.BTNExit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BTNExit.UseVisualStyleBackColor = true;
            this.BTNExit.Click += new System.EventHandler(this.BTNExit_Click);
            // 
            // btnNewFormRow
            // 
            this.btnNewFormRow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNewFormRow.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.btnNewFormRow.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.btnNewFormRow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNewFormRow.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNewFormRow.ImageKey = "New.png";
            this.btnNewFormRow.ImageList = this.imageList1;
            this.btnNewFormRow.Location = new System.Drawing.Point(517, 558);
            this.btnNewFormRow.Name = "btnNewFormRow";
            this.btnNewFormRow.Size = new System.Drawing.Size(123, 31);
            this.btnNewFormRow.TabIndex = 32;
            this.btnNewFormRow.Text = "ايجاد رديف جديد";
            this.btnNewFormRow.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnNewFormRow.UseVisualStyleBackColor = true;
            this.btnNewFormRow.Click += new System.EventHandler(this.btnNewFormRow_Click);
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button1.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.button1.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button1.ImageKey = "delete.png";
            this.button1.ImageList = this.imageList1;
            this.button1.Location = new System.Drawing.Point(97, 558);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(183, 31);
            this.button1.TabIndex = 33;
            this.button1.Text = "حذف رديف هاي انتخاب شده";
            this.button1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Location = new System.Drawing.Point(517, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(121, 17);
            this.label1.TabIndex = 50;
            this.label1.Text = "جستجو با کد پرسنلي";
            // 
            // txtPersonCode
            // 
            this.txtPersonCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPersonCode.Location = new System.Drawing.Point(385, 8);
            this.txtPersonCode.Name = "txtPersonCode";
            this.txtPersonCode.Size = new System.Drawing.Size(126, 22);
            this.txtPersonCode.TabIndex = 49;
            this.txtPersonCode.TextChanged += new System.EventHandler(this.txtPersonCode_TextChanged);
            this.txtPersonCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPersonCode_KeyDown);
            // 
            // button2
            // 
            this.button2.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonTopBackColor;
            this.button2.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonTopBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button2.ImageKey = "Rond.png";
            this.button2.ImageList = this.imageList1;
            this.button2.Location = new System.Drawing.Point(5, 8);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(299, 28);
            this.button2.TabIndex = 56;
            this.button2.Text = "اطلاعات با موفقيت در سيستم حقوق ثبت گرديده اند";
            this.button2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // frmForm4
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = global::LoanCenter.Properties.Settings.Default.FormBackColor;
            this.ClientSize = new System.Drawing.Size(650, 597);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtPersonCode);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.btnNewFormRow);
            this.Controls.Add(this.BTNExit);
            this.Controls.Add(this.OK);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "FormBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.Font = global::LoanCenter.Properties.Settings.Default.GlobalFont;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Name = "frmForm4";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowInTaskbar = false;
            this.StartPosition = global::LoanCenter.Properties.Settings.Default.GlobalStartPsition;
            this.Text = "تولید فایل اضافه و کسور-فرم 4";
            this.Load += new System.EventHandler(this.SendForm_3_Load);
            this.Enter += new System.EventHandler(this.frmForm4_Enter);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmForm4_KeyDown);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSend)).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvNotSend)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Container for designer components that need disposal, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private Button OK;
        private Button BTNExit;
        /// <summary>
        /// Folder picker used by OK_Click. Its selected path is the parent of the recreated Form4
        /// folder.
        /// </summary>
        private FolderBrowserDialog fbdSaveFolder;
        private ImageList imageList1;
        /// <summary>
        /// Grid of entries not yet sent. Its column names carry no suffix.
        /// </summary>
        private DataGridView dgvNotSend;
        /// <summary>
        /// Grid of sent entries. Its column names are the dgvNotSend names plus "2".
        /// </summary>
        private DataGridView dgvSend;
        /// <summary>
        /// Code uses this column's Name as the base key for both grids, so "IsChecked" plus "2"
        /// must equal the name of IsChecked2.
        /// </summary>
        private DataGridViewCheckBoxColumn IsChecked;
        private Button btnNewFormRow;
        private Button button1;
        private Label label1;
        private TextBox txtPersonCode;
        private DataGridViewImageColumn btnEdit;
        private DataGridViewImageColumn btnDelete2;
        private DataGridViewImageColumn btnEdit2;
        private DataGridViewImageColumn btnDelete;

        /// <summary>
        /// RowIndex.Name + "2" must match RowIndex2's designer name. The same rule holds for each
        /// suffixed pair below.
        /// </summary>
        private DataGridViewTextBoxColumn RowIndex;
        /// <summary>
        /// ReadOnly in the designer, so the click handlers toggle its value by hand.
        /// </summary>
        private DataGridViewCheckBoxColumn IsChecked2;
        private DataGridViewTextBoxColumn PersonCode;
        private DataGridViewTextBoxColumn HeirRow;
        private DataGridViewTextBoxColumn NameAndFamily;
        private DataGridViewTextBoxColumn Amount;
        private DataGridViewTextBoxColumn RegionCode;
        private DataGridViewCheckBoxColumn IsBaz;

        private DataGridViewTextBoxColumn RowIndex2;
        private DataGridViewTextBoxColumn PersonCode2;
        private DataGridViewTextBoxColumn HeirRow2;
        private DataGridViewTextBoxColumn NameAndFamily2;
        private DataGridViewTextBoxColumn Amount2;
        private DataGridViewTextBoxColumn RegionCode2;
        private DataGridViewCheckBoxColumn IsBaz2;
        private Button button2;
        private Button btnPrintSend;
        private Button btnPrintNotSend;
        private Button btnSetPrint;
        private Button btnSetPrint2;

    }
}
