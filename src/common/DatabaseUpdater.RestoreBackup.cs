/*
 * Restores a backup folder into the SQL Server database one table at a time. It first checks that
 * every needed `.bak` file exists and that the backup belongs to the running system, then empties
 * each listed table. It then reloads each table with `SqlBulkCopy` from the unpacked `DataSet`s. A
 * table may be split over extra files (`TableName1.bak`, `TableName2.bak` and so on). A table
 * whose single bulk write fails is emptied again and written in 30000-row chunks. The
 * `ProgressBar` passed in tracks the emptying pass and then the loading pass, each up to the
 * number of listed tables.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.Data.SqlClient;

namespace common
{
    partial class DatabaseUpdater
    {
        /// <summary>
        /// حد اکثر تعداد سطر هایی که در هر جدول ذخیره می شود
        /// </summary>
        int MaxRowsPerTable = 120000;
        /// <summary>
        /// Appends every source row to the destination by value array, so both tables must have the
        /// same column order and compatible types; column names are not matched.
        /// </summary>
        private void AddTableToTable(DataTable dtSource, ref DataTable dtDistination)
        {
            foreach (DataRow r in dtSource.Rows)
            {
                dtDistination.Rows.Add(r.ItemArray);
            }
        }

        /// <summary>
        /// Brackets the name and doubles any closing bracket, so a name like "a]b" becomes "[a]]b]"
        /// and cannot end the identifier early in the TRUNCATE or DELETE text. A name the list gives
        /// already in brackets, such as "[LoanCenter-Personnel]", is not wrapped again.
        /// </summary>
        private static string QuoteTableName(string name)
        {
            if (name.StartsWith("[") && name.EndsWith("]")) return name;
            return "[" + name.Replace("]", "]]") + "]";
        }

        public bool RestoreBackup(string Path, ProgressBar pgs)
        {
            pgs.Value = 0;
            // The folder, the settings file, the table list and every data file are checked before
            // anything is deleted, so a missing file stops the restore while the database is still
            // untouched.
            if (!Directory.Exists(Path))
                throw new Exception("چنین پوشه ای وجود ندارد:"+Path);
            if (!File.Exists(Path + "\\BackupSetting.bak"))
                throw new Exception("چنین فایلی وجود ندارد:" + Path + "\\BackupSetting.bak");
       
            DataSet ds = DataPacker2.UnpackData(File.ReadAllBytes(Path + "\\BackupSetting.bak"));

            // For the systems named "LoanCash" and "Sandoogh" the backup's `SystemName` is not
            // compared, so those systems accept a backup made by any system.
            if (vars.systemName != "LoanCash" && vars.systemName!="Sandoogh")
                if (!ds.Tables["BackupSetting"].Rows[0]["SystemName"].ToString().Equals(vars.systemName))
                    throw new Exception("نسخه پشتیبان مربوط به صندوق نمی باشد");

            if (!File.Exists(Path + "\\BackupTablesName.bak"))
                throw new Exception("چنین فایلی وجود ندارد:" + Path + "\\BackupTablesName.bak");

            DataSet dsBackupTablesName = DataPacker2.UnpackData(File.ReadAllBytes(Path + "\\BackupTablesName.bak"));

           
            foreach (DataRow dr in dsBackupTablesName.Tables[0].Rows)
            {
                if (!File.Exists(Path + "\\" + dr["TableName"].ToString() + ".bak"))
                    throw new Exception("چنین فایلی وجود ندارد:" + Path + "\\" + dr["TableName"].ToString() + ".bak");

                // A table list with exactly two columns carries `OtherFileCount`. For a count of
                // n, the extra files `TableName1.bak` to `TableName(n-1).bak` must exist; with n =
                // 3 that is `TableName1.bak` and `TableName2.bak`, while n of 0 or 1 needs none.
                if (dsBackupTablesName.Tables[0].Columns.Count == 2)
                {
                    for (int i = 1; i < Convert.ToInt32(dr["OtherFileCount"].ToString()); i++)
                    {
                        if (!File.Exists(Path + "\\" + dr["TableName"].ToString() + i.ToString() + ".bak"))
                            throw new Exception("چنین فایلی وجود ندارد:" + Path + "\\" + dr["TableName"].ToString() + i.ToString() + ".bak");

                    }
                }
            }



            if (!File.Exists(Path + "\\MemberHeirDeductionsCodes.bak"))
            {
                throw new Exception("اطلاعات شما به دلیل قدیمی بودن فایل های پشتیبان قابل بازیابی نیست");
            }

            RepairBackupDataset(Path);



            pgs.Maximum = dsBackupTablesName.Tables[0].Rows.Count;
            try
            {   
                DBAccess db = commonFunction.getDB();
                db.KeepConnection =true;

                // `UseInternalTransaction` makes each batch commit or roll back on its own.
                // `BulkCopyTimeout` is in seconds, so one write may run up to six minutes.
                SqlBulkCopy cp = new SqlBulkCopy(SQLDB.SQL_SERVER_CONNECTION, SqlBulkCopyOptions.UseInternalTransaction);
                cp.BulkCopyTimeout = 360;
                // Tables are emptied from the last listed to the first, the reverse of the loading
                // order below.
                for (int idr = dsBackupTablesName.Tables[0].Rows.Count - 1; idr >= 0; idr--)
                {
                    pgs.Value++;
                    DataRow r = dsBackupTablesName.Tables[0].Rows[idr];
                    try
                    {
                        // TRUNCATE is refused by SQL Server in some cases, such as a table
                        // referenced by a foreign key. The catch falls back to a row-by-row
                        // DELETE, and only for a table that exists, so a listed table missing from
                        // the database is skipped instead of failing the restore.
                        db.ExecuteSQL("TRUNCATE TABLE " + QuoteTableName(r["TableName"].ToString()));

                    }
                    catch
                    {
                        try
                        {
                            if (ExistTable(r["TableName"].ToString()))
                                db.ExecuteSQL("DELETE FROM " + QuoteTableName(r["TableName"].ToString()));
                        }
                        catch (Exception ext)
                        {
                            throw new Exception("خطا در حذف اطلاعات:" + r["TableName"].ToString() + "==\n" + ext.Message);
                            
                        }
                    }

                }
                pgs.Value = 0;
                for (int indxDataRow = 0; indxDataRow < dsBackupTablesName.Tables[0].Rows.Count; indxDataRow++)
                {
                    pgs.Value++;
                    DataRow r = dsBackupTablesName.Tables[0].Rows[indxDataRow];

                    // `ds` is reused for each table's own file. The table is looked up inside it
                    // by the listed name, and a file without that table is skipped, leaving the
                    // already emptied table empty.
                    ds = DataPacker2.UnpackData(File.ReadAllBytes(Path + "\\" + r["TableName"].ToString() + ".bak"));

                    cp.DestinationTableName = r["TableName"].ToString();
                    DataTable tbl = ds.Tables[r["TableName"].ToString()];
                    if (tbl == null) continue;

                    if (dsBackupTablesName.Tables[0].Columns.Count == 2)
                    {

                        // Split tables are loaded as pass 1 from the main file, then pass i from
                        // file i-1. With `OtherFileCount` = 3 that writes `TableName.bak`,
                        // `TableName1.bak` and `TableName2.bak`, matching the files checked
                        // earlier.
                        if (Convert.ToInt32(r["OtherFileCount"].ToString()) > 1)
                        {
                            frmProgress fpg = new frmProgress();
                            fpg.progressBar1.Minimum = 0;
                            fpg.progressBar1.Maximum = Convert.ToInt32(r["OtherFileCount"].ToString());
                            fpg.label1.Text = "در حال ثبت اطلاعات جدول " + tbl.TableName;
                            fpg.Show();
                            fpg.TopLevel = true;

                            String thecolumnstext = "";
                            for (int i = 1; i <= Convert.ToInt32(r["OtherFileCount"].ToString()); i++)
                            {
                                if (i == 1)
                                {
                                    foreach (DataColumn c in tbl.Columns)
                                    {
                                        thecolumnstext = thecolumnstext + c.ColumnName + " " + Common.CF.GetDetailFromDatatype(c.DataType.Name) + ",";
                                    }


                                    // Mappings are rebuilt by column name for every file because
                                    // the same `SqlBulkCopy` instance is shared by all tables and
                                    // still holds the previous table's mappings.
                                    cp.DestinationTableName = tbl.TableName;
                                    cp.ColumnMappings.Clear();    
                                    foreach (DataColumn c in tbl.Columns)
                                    {
                                        cp.ColumnMappings.Add(c.ColumnName, c.ColumnName);
                                    }
                                   
                                    cp.WriteToServer(tbl);
                                    
                                }
                                else
                                {
                                    DataSet tmpds = DataPacker2.UnpackData(File.ReadAllBytes(Path + "\\" + r["TableName"].ToString() +  (i - 1).ToString()  + ".bak"));
                                    // The destination comes from the table name stored inside each
                                    // extra file, not from the list.
                                    cp.DestinationTableName = tmpds.Tables[0].TableName;
                                    cp.ColumnMappings.Clear();
                                    foreach (DataColumn c in tmpds.Tables[0].Columns)
                                    {
                                        cp.ColumnMappings.Add(c.ColumnName, c.ColumnName);
                                    }
                                    cp.WriteToServer(tmpds.Tables[0]);

                                }
                                fpg.progressBar1.Value++;
                                // `DoEvents` lets the progress window repaint between files, since
                                // the whole restore runs on the UI thread.
                                Application.DoEvents();
            
                               
                            }
                            fpg.Close();
                            // Moves straight to the next table, so the chunked fallback and the
                            // `db.Clear()` / `tbl.Dispose()` at the end of the loop do not run for
                            // split tables.
                            continue;

                        }
                   
                    }
                    cp.ColumnMappings.Clear();    
                    foreach (DataColumn c in tbl.Columns)
                    {
                        cp.ColumnMappings.Add(c.ColumnName, c.ColumnName);
                    }
               
                    try
                    {
                        // The whole table is sent as one write. Any failure falls into the chunked
                        // path below rather than stopping the restore.
                        cp.WriteToServer(tbl);                        
                        Application.DoEvents();
                    }
                    catch
                    {

                     
                        frmProgress fg = new frmProgress();
                       
                        fg.label1.Text = "در حال ثبت جدول " + cp.DestinationTableName;
                        fg.progressBar1.Value = 0;
                        fg.progressBar1.Maximum = tbl.Rows.Count + 2;
                        fg.TopLevel = true;
                        fg.TopMost = true;
                        fg.Show();
                        fg.Top -= fg.Height;
                        Application.DoEvents();
                        Application.DoEvents();

                        try
                        {                                                
                                
                            //Bulk Insert All Rows
                                try
                                {
                                    // The table is emptied again before the chunked load so rows
                                    // from the failed attempt cannot be written twice. If both
                                    // TRUNCATE and DELETE fail, the restore stops.
                                    db.ExecuteSQL("TRUNCATE TABLE " + QuoteTableName(r["TableName"].ToString()));
                                }
                                catch
                                {
                                    try
                                    {
                                        db.ExecuteSQL("DELETE FROM " + QuoteTableName(r["TableName"].ToString()));
                                    }
                                    catch (Exception ext)
                                    {
                                        throw new Exception("خطا در ثبت اطلاعات:" + r["TableName"].ToString() + "==\n" + ext.Message);

                                    }
                                }                                
                                bool Fined = false;
                                if (tbl.Rows.Count == 0) Fined = true;
                                // `to` is an inclusive end index, so each chunk holds `inc` + 1 =
                                // 30000 rows. For 70000 rows the chunks are 0–29999, 30000–59999
                                // and 60000–69999. After the last chunk `frm` becomes 70000, which
                                // ends the loop. An empty table sets `Fined` first and writes
                                // nothing.
                                int inc = 29999, frm = 0, to = frm + inc;
                                if (to >= tbl.Rows.Count) to = tbl.Rows.Count - 1;
                                // `d` copies only column names and types from `tbl`, so rows can
                                // be added by value array and the same name mappings still apply.
                                System.Data.DataTable d = new DataTable();                                                                                            
                                foreach (DataColumn c in tbl.Columns)
                                {
                                    d.Columns.Add(c.ColumnName, c.DataType);
                                }

                                while (!Fined)
                                {                                    
                                    d.Rows.Clear();
                                    for (int i = frm; i <= to; i++)
                                    {
                                        d.Rows.Add(tbl.Rows[i].ItemArray);
                                    }
                                    cp.WriteToServer(d);
                                    frm = to + 1;
                                    to = frm + inc;
                                    if (to >= tbl.Rows.Count) to = tbl.Rows.Count - 1;
                                    if (frm >= tbl.Rows.Count) Fined = true;
                                    // The progress maximum was set to the row count plus 2, so
                                    // `frm`, which never passes the row count, always stays in
                                    // range.
                                    fg.progressBar1.Value = frm;
                                }
                                d.Dispose();
                                d = null;


                                fg.Close();
                            
                            
                        }
                       
                        catch (Exception ext)
                        {
                            fg.Close();
                            throw new Exception("خطا در ثبت اطلاعات:" + r["TableName"].ToString() + "==\n" + ext.Message);

                        }
                    }
                    // Releases the shared `DBAccess` state after each table. The same instance is
                    // still used for the next table's emptying.
                    db.Clear();
                    tbl.Dispose();
                    tbl = null;

                }
                db.Clear();
                return true;
            }
            catch (Exception e)
            {
                throw e;
            }

        }



    }
}
