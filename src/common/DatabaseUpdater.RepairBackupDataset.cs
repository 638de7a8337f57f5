/*
 * Brings a folder of packed backup files up to the table layout the rest of the program expects,
 * one file at a time. For each file the method reads the bytes and unpacks them into a DataSet
 * with DataPacker2.UnpackData. Where ExistColumn returns false it adds the column with a default;
 * it also drops or renames columns. Only when something changed does it pack the DataSet with
 * DataPacker2.PackDataSet and write it back over the same file. One haveNew flag tracks the
 * current file and is reset before the next. Files go in a fixed order with no exception handling,
 * so a failure part way leaves earlier files already rewritten and later ones untouched.
 */
using System;
using System.IO;
using System.Data;

namespace common
{
    partial class DatabaseUpdater
    {
        /// <summary>
        /// Path is the folder holding the .bak files, and each file name is appended after a
        /// backslash. Every file read below must exist, or File.ReadAllBytes throws. Each must also
        /// hold a table with the matching name, because the table is looked up by name with no
        /// check. On a second run over repaired files, most tables need no change. The
        /// KossooratCodes pass still rewrites its file whenever that table has rows.
        /// </summary>
        public void RepairBackupDataset(string Path)
        {
            // Becomes true once any column of the current file is added, removed, renamed or
            // normalised, and decides whether that file is packed and written back.
            bool haveNew = false;

            // Setting is patched first. Its values are single settings held in row 0, so each
            // default below goes to Rows[0] only. The table must have at least one row, or that
            // indexing throws.
            DataSet bkDs = DataPacker2.UnpackData(File.ReadAllBytes(Path + "\\Setting.bak"));
            // Each block adds one column only when ExistColumn reports it absent, so a file that
            // already has it keeps its stored value. Type.GetType with these System names resolves
            // to the matching built-in type, for example System.Int32 to int.
            if (!ExistColumn(bkDs.Tables["Setting"], "LastDateUsed"))
            {
                bkDs.Tables["Setting"].Columns.Add("LastDateUsed", System.Type.GetType("System.Int32"));
                bkDs.Tables["Setting"].Rows[0]["LastDateUsed"] = 0;
                haveNew = true;
            }
            if (!ExistColumn(bkDs.Tables["Setting"], "NahveyeMohasebeyeKarmozd"))
            {
                bkDs.Tables["Setting"].Columns.Add("NahveyeMohasebeyeKarmozd", System.Type.GetType("System.Int32"));
                bkDs.Tables["Setting"].Rows[0]["NahveyeMohasebeyeKarmozd"] = 0;
                haveNew = true;
            }
            if (!ExistColumn(bkDs.Tables["Setting"], "NahveyeDaryaftKarmozd"))
            {
                bkDs.Tables["Setting"].Columns.Add("NahveyeDaryaftKarmozd", System.Type.GetType("System.Int32"));
                bkDs.Tables["Setting"].Rows[0]["NahveyeDaryaftKarmozd"] = 0;
                haveNew = true;
            }

            // The account id columns from here on start at -1. The settings above them start at 0.
            // The Vam and Sarmaye migrations below also fall back to -1 when no positive id is
            // known.
            if (!ExistColumn(bkDs.Tables["Setting"], "SoodeAnbashtehAccountId"))
            {
                bkDs.Tables["Setting"].Columns.Add("SoodeAnbashtehAccountId", System.Type.GetType("System.Int64"));
                bkDs.Tables["Setting"].Rows[0]["SoodeAnbashtehAccountId"] = -1;
                haveNew = true;
            }
            if (!ExistColumn(bkDs.Tables["Setting"], "BedehkaranMotefaregheAccountId"))
            {
                bkDs.Tables["Setting"].Columns.Add("BedehkaranMotefaregheAccountId", System.Type.GetType("System.Int64"));
                bkDs.Tables["Setting"].Rows[0]["BedehkaranMotefaregheAccountId"] = -1;
                haveNew = true;
            }
            if (!ExistColumn(bkDs.Tables["Setting"], "BestankaranMotefaregheAccountId"))
            {
                bkDs.Tables["Setting"].Columns.Add("BestankaranMotefaregheAccountId", System.Type.GetType("System.Int64"));
                bkDs.Tables["Setting"].Rows[0]["BestankaranMotefaregheAccountId"] = -1;
                haveNew = true;
            }
            // Unlike the neighbouring AccountId columns, this one is seeded with 0 rather than -1.
            if (!ExistColumn(bkDs.Tables["Setting"], "KarmozeTahaghoghNayafteAccountId"))
            {
                bkDs.Tables["Setting"].Columns.Add("KarmozeTahaghoghNayafteAccountId", System.Type.GetType("System.Int64"));
                bkDs.Tables["Setting"].Rows[0]["KarmozeTahaghoghNayafteAccountId"] = 0;
                haveNew = true;
            }
            if (!ExistColumn(bkDs.Tables["Setting"], "KarmozeSaleJari"))
            {
                bkDs.Tables["Setting"].Columns.Add("KarmozeSaleJari", System.Type.GetType("System.Int64"));
                bkDs.Tables["Setting"].Rows[0]["KarmozeSaleJari"] = 0;
                haveNew = true;
            }
            if (!ExistColumn(bkDs.Tables["Setting"], "KarmozeSalhayeAti"))
            {
                bkDs.Tables["Setting"].Columns.Add("KarmozeSalhayeAti", System.Type.GetType("System.Int64"));
                bkDs.Tables["Setting"].Rows[0]["KarmozeSalhayeAti"] = 0;
                haveNew = true;
            }
            if (!ExistColumn(bkDs.Tables["Setting"], "ReportTitleForEtebar"))
            {
                bkDs.Tables["Setting"].Columns.Add("ReportTitleForEtebar", System.Type.GetType("System.String"));
                bkDs.Tables["Setting"].Rows[0]["ReportTitleForEtebar"] = "";
                haveNew = true;
            }
            if (!ExistColumn(bkDs.Tables["Setting"], "LastBackupDate"))
            {
                bkDs.Tables["Setting"].Columns.Add("LastBackupDate", System.Type.GetType("System.Int32"));
                bkDs.Tables["Setting"].Rows[0]["LastBackupDate"] = 0;
                haveNew = true;
            }
            if (!ExistColumn(bkDs.Tables["Setting"], "SahmAmount"))
            {
                bkDs.Tables["Setting"].Columns.Add("SahmAmount", System.Type.GetType("System.Decimal"));
                bkDs.Tables["Setting"].Rows[0]["SahmAmount"] = 0;
                haveNew = true;
            }
            if (!ExistColumn(bkDs.Tables["Setting"], "RegistNumber"))
            {
                bkDs.Tables["Setting"].Columns.Add("RegistNumber", System.Type.GetType("System.String"));
                bkDs.Tables["Setting"].Rows[0]["RegistNumber"] = 0;
                haveNew = true;
            }
            if (!ExistColumn(bkDs.Tables["Setting"], "UseVamNoorMemberNum"))
            {
                bkDs.Tables["Setting"].Columns.Add("UseVamNoorMemberNum", System.Type.GetType("System.Int16"));
                bkDs.Tables["Setting"].Rows[0]["UseVamNoorMemberNum"] = 0;
                haveNew = true;
            }
            if (!ExistColumn(bkDs.Tables["Setting"], "SarmayeSabti"))
            {
                bkDs.Tables["Setting"].Columns.Add("SarmayeSabti", System.Type.GetType("System.Decimal"));
                bkDs.Tables["Setting"].Rows[0]["SarmayeSabti"] = 0;
                haveNew = true;
            }
            if (!ExistColumn(bkDs.Tables["Setting"], "SarmayeSabtiAlalHesab"))
            {
                bkDs.Tables["Setting"].Columns.Add("SarmayeSabtiAlalHesab", System.Type.GetType("System.Decimal"));
                bkDs.Tables["Setting"].Rows[0]["SarmayeSabtiAlalHesab"] = 0;
                haveNew = true;
            }
            // DocNoMustBeshowInPrint, ReplaceAccNumWithHoghooghaccNum, KarmozdReduceFromVam and
            // DisplayJozTitleAndAmount are seeded with 1 rather than 0, so files lacking them
            // start with value 1.
            if (!ExistColumn(bkDs.Tables["Setting"], "DocNoMustBeshowInPrint"))
            {
                bkDs.Tables["Setting"].Columns.Add("DocNoMustBeshowInPrint", System.Type.GetType("System.Int16"));
                bkDs.Tables["Setting"].Rows[0]["DocNoMustBeshowInPrint"] = 1;
                haveNew = true;
            }
            if (!ExistColumn(bkDs.Tables["Setting"], "ShowDocSameInput"))
            {
                bkDs.Tables["Setting"].Columns.Add("ShowDocSameInput", System.Type.GetType("System.Int16"));
                bkDs.Tables["Setting"].Rows[0]["ShowDocSameInput"] = 0;
                haveNew = true;
            }
            if (!ExistColumn(bkDs.Tables["Setting"], "OstanURL"))
            {
                bkDs.Tables["Setting"].Columns.Add("OstanURL", System.Type.GetType("System.String"));
                bkDs.Tables["Setting"].Rows[0]["OstanURL"] = "";
                haveNew = true;
            }
            if (!ExistColumn(bkDs.Tables["Setting"], "ReplaceAccNumWithHoghooghaccNum"))
            {
                bkDs.Tables["Setting"].Columns.Add("ReplaceAccNumWithHoghooghaccNum", System.Type.GetType("System.Int16"));
                bkDs.Tables["Setting"].Rows[0]["ReplaceAccNumWithHoghooghaccNum"] = 1;
                haveNew = true;
            }
            // The next seven blocks remove web-limit columns from Setting. Columns with the same
            // seven names are added per row to KossooratCodes at the end of the method. The values
            // stored here are dropped with each column and are not copied into KossooratCodes.
            if (ExistColumn(bkDs.Tables["Setting"], "MaxParesahmOnweb"))
            {
                bkDs.Tables["Setting"].Columns.Remove("MaxParesahmOnweb");
                haveNew = true;
            }
            if (ExistColumn(bkDs.Tables["Setting"], "MaxAllPayVamOnweb"))
            {
                bkDs.Tables["Setting"].Columns.Remove("MaxAllPayVamOnweb");
                haveNew = true;
            }
            if (ExistColumn(bkDs.Tables["Setting"], "FromDateMaxAllPayVamOnweb"))
            {
                bkDs.Tables["Setting"].Columns.Remove("FromDateMaxAllPayVamOnweb");
                haveNew = true;
            }
            if (ExistColumn(bkDs.Tables["Setting"], "ToDateMaxAllPayVamOnweb"))
            {
                bkDs.Tables["Setting"].Columns.Remove("ToDateMaxAllPayVamOnweb");
                haveNew = true;
            }
            if (ExistColumn(bkDs.Tables["Setting"], "FromTimeMaxAllPayVamOnweb"))
            {
                bkDs.Tables["Setting"].Columns.Remove("FromTimeMaxAllPayVamOnweb");
                haveNew = true;
            }
            if (ExistColumn(bkDs.Tables["Setting"], "ToTimeMaxAllPayVamOnweb"))
            {
                bkDs.Tables["Setting"].Columns.Remove("ToTimeMaxAllPayVamOnweb");
                haveNew = true;
            }
            if (ExistColumn(bkDs.Tables["Setting"], "WaitingForRequestVam"))
            {
                bkDs.Tables["Setting"].Columns.Remove("WaitingForRequestVam");
                haveNew = true;
            }
            if (!ExistColumn(bkDs.Tables["Setting"], "KarmozdReduceFromVam"))
            {
                bkDs.Tables["Setting"].Columns.Add("KarmozdReduceFromVam", System.Type.GetType("System.Int16"));
                bkDs.Tables["Setting"].Rows[0]["KarmozdReduceFromVam"] = 1;
                haveNew = true;
            }
            if (!ExistColumn(bkDs.Tables["Setting"], "DisplayJozTitleAndAmount"))
            {
                bkDs.Tables["Setting"].Columns.Add("DisplayJozTitleAndAmount", System.Type.GetType("System.Int16"));
                bkDs.Tables["Setting"].Rows[0]["DisplayJozTitleAndAmount"] = 1;
                haveNew = true;
            }
            if (!ExistColumn(bkDs.Tables["Setting"], "SarmayeZarib2"))
            {
                bkDs.Tables["Setting"].Columns.Add("SarmayeZarib2", System.Type.GetType("System.Single"));
                bkDs.Tables["Setting"].Rows[0]["SarmayeZarib2"] = 0;
                haveNew = true;
            }
            if (!ExistColumn(bkDs.Tables["Setting"], "smsUserName"))
            {
                bkDs.Tables["Setting"].Columns.Add("smsUserName", System.Type.GetType("System.String"));
                bkDs.Tables["Setting"].Rows[0]["smsUserName"] = "";
                haveNew = true;
            }
            if (!ExistColumn(bkDs.Tables["Setting"], "smsPass"))
            {
                bkDs.Tables["Setting"].Columns.Add("smsPass", System.Type.GetType("System.String"));
                bkDs.Tables["Setting"].Rows[0]["smsPass"] = "";
                haveNew = true;
            }

             // Moves VamEnteghaliAccountId to BedehiNamoshakhasAccountId. If only the old column
             // exists, its value is carried over. If both exist, the old column is dropped and the
             // new value kept. If the old one is absent, the new column is added with -1 when it
             // is missing too.
             if (ExistColumn(bkDs.Tables["Setting"], "VamEnteghaliAccountId"))
             {
                 if (!ExistColumn(bkDs.Tables["Setting"], "BedehiNamoshakhasAccountId"))
                 {
                     long accId = 0;
                     // The old value is read as text before the column is removed, because removal
                     // loses it. TryParse leaves accId at 0 for text that is not a whole number,
                     // such as the empty string a null cell gives. So a stored 125 becomes 125,
                     // while a null becomes 0 and then -1 below.
                     long.TryParse(bkDs.Tables["Setting"].Rows[0]["VamEnteghaliAccountId"].ToString(), out accId);
                     bkDs.Tables["Setting"].Columns.Remove("VamEnteghaliAccountId");
                     bkDs.Tables["Setting"].Columns.Add("BedehiNamoshakhasAccountId", Type.GetType("System.Int64"));
                     // Only positive ids are carried over. A parsed 0 or a negative value is
                     // normalised to -1.
                     if (accId > 0)
                         bkDs.Tables["Setting"].Rows[0]["BedehiNamoshakhasAccountId"] = accId;
                     else
                         bkDs.Tables["Setting"].Rows[0]["BedehiNamoshakhasAccountId"] = -1;
                     haveNew = true;
                 }
                 else
                 {
                     // The new column already holds its own value, so the old column is simply
                     // dropped without copying.
                     bkDs.Tables["Setting"].Columns.Remove("VamEnteghaliAccountId");
                     haveNew = true;
                 }
             }
             else
             {
                 // With neither column present, the new one starts at -1, the same value a
                 // migrated non-positive id gets.
                 if (!ExistColumn(bkDs.Tables["Setting"], "BedehiNamoshakhasAccountId"))
                 {
                     bkDs.Tables["Setting"].Columns.Add("BedehiNamoshakhasAccountId", Type.GetType("System.Int64"));
                     bkDs.Tables["Setting"].Rows[0]["BedehiNamoshakhasAccountId"] = -1;
                     haveNew = true;
                 }
             }

             // Same three-way move as above, from SarmayeEnteghaliAccountId to
             // SarmayeNamoshakhasAccountId. The old value is read before removal, and -1 replaces
             // a missing or non-positive id.
             if (ExistColumn(bkDs.Tables["Setting"], "SarmayeEnteghaliAccountId"))
             {
                 if (!ExistColumn(bkDs.Tables["Setting"], "SarmayeNamoshakhasAccountId"))
                 {
                     long accId = 0;
                     long.TryParse(bkDs.Tables["Setting"].Rows[0]["SarmayeEnteghaliAccountId"].ToString(), out accId);
                     bkDs.Tables["Setting"].Columns.Remove("SarmayeEnteghaliAccountId");
                     bkDs.Tables["Setting"].Columns.Add("SarmayeNamoshakhasAccountId", Type.GetType("System.Int64"));
                     if (accId > 0)
                         bkDs.Tables["Setting"].Rows[0]["SarmayeNamoshakhasAccountId"] = accId;
                     else
                         bkDs.Tables["Setting"].Rows[0]["SarmayeNamoshakhasAccountId"] = -1;
                     haveNew = true;
                 }
                 else
                 {
                     bkDs.Tables["Setting"].Columns.Remove("SarmayeEnteghaliAccountId");
                     haveNew = true;
                 }
             }
             else
             {
                 if (!ExistColumn(bkDs.Tables["Setting"], "SarmayeNamoshakhasAccountId"))
                 {
                     bkDs.Tables["Setting"].Columns.Add("SarmayeNamoshakhasAccountId", Type.GetType("System.Int64"));
                     bkDs.Tables["Setting"].Rows[0]["SarmayeNamoshakhasAccountId"] = -1;
                     haveNew = true;
                 }
             }
            // The remaining Setting account ids are plain new columns. Each is seeded with -1 in
            // row 0 when absent.
            if (!ExistColumn(bkDs.Tables["Setting"], "KholaseHesabSoodZianAccountId"))
            {
                bkDs.Tables["Setting"].Columns.Add("KholaseHesabSoodZianAccountId", Type.GetType("System.Int64"));
                bkDs.Tables["Setting"].Rows[0]["KholaseHesabSoodZianAccountId"] = -1;
                haveNew = true;
            }
            if (!ExistColumn(bkDs.Tables["Setting"], "TarazEftetahiehAccountId"))
            {
                bkDs.Tables["Setting"].Columns.Add("TarazEftetahiehAccountId", Type.GetType("System.Int64"));
                bkDs.Tables["Setting"].Rows[0]["TarazEftetahiehAccountId"] = -1;
                haveNew = true;
            }
            if (!ExistColumn(bkDs.Tables["Setting"], "TarazEkhtetahiehAccountId"))
            {
                bkDs.Tables["Setting"].Columns.Add("TarazEkhtetahiehAccountId", Type.GetType("System.Int64"));
                bkDs.Tables["Setting"].Rows[0]["TarazEkhtetahiehAccountId"] = -1;
                haveNew = true;
            }
            if (!ExistColumn(bkDs.Tables["Setting"], "EntezamiAccountId"))
            {
                bkDs.Tables["Setting"].Columns.Add("EntezamiAccountId", Type.GetType("System.Int64"));
                bkDs.Tables["Setting"].Rows[0]["EntezamiAccountId"] = -1;
                haveNew = true;
            }
            if (!ExistColumn(bkDs.Tables["Setting"], "HazinehBelaAvazAccountId"))
            {
                bkDs.Tables["Setting"].Columns.Add("HazinehBelaAvazAccountId", Type.GetType("System.Int64"));
                bkDs.Tables["Setting"].Rows[0]["HazinehBelaAvazAccountId"] = -1;
                haveNew = true;
            }
            // Setting.bak is overwritten in place only if a step above changed the DataSet.
            // Otherwise the file on disk is not touched.
            if (haveNew)
                File.WriteAllBytes(Path + "\\Setting.bak", DataPacker2.PackDataSet(bkDs));

            // Reset so the next file is rewritten only for its own changes, not for those made to
            // Setting.
            haveNew = false;

            // Personnel is treated as a multi-row table, so the new column is filled with 0 in
            // every row, not only row 0. An empty table just gains the column.
            bkDs = DataPacker2.UnpackData(File.ReadAllBytes(Path + "\\Personnel.bak"));
            if (!ExistColumn(bkDs.Tables["Personnel"], "AreaCodeID_Old"))
            {
                bkDs.Tables["Personnel"].Columns.Add("AreaCodeID_Old", System.Type.GetType("System.Int64"));
                foreach (DataRow dr in bkDs.Tables["Personnel"].Rows)
                {
                    dr["AreaCodeID_Old"] = 0;
                }
                haveNew = true;
            }
            if (haveNew)
                File.WriteAllBytes(Path + "\\Personnel.bak", DataPacker2.PackDataSet(bkDs));

            haveNew = false;

            // SahamForm gains three text columns. Each is set to the empty string in every
            // existing row, so none is left null.
            bkDs = DataPacker2.UnpackData(File.ReadAllBytes(Path + "\\SahamForm.bak"));
            if (!ExistColumn(bkDs.Tables["SahamForm"], "PhoneNum"))
            {
                bkDs.Tables["SahamForm"].Columns.Add("PhoneNum", System.Type.GetType("System.String"));
                foreach (DataRow dr in bkDs.Tables["SahamForm"].Rows)
                {
                    dr["PhoneNum"] = "";
                }
                haveNew = true;
            }
            if (!ExistColumn(bkDs.Tables["SahamForm"], "FirstName"))
            {
                bkDs.Tables["SahamForm"].Columns.Add("FirstName", System.Type.GetType("System.String"));
                foreach (DataRow dr in bkDs.Tables["SahamForm"].Rows)
                {
                    dr["FirstName"] = "";
                }
                haveNew = true;
            }
            if (!ExistColumn(bkDs.Tables["SahamForm"], "LastName"))
            {
                bkDs.Tables["SahamForm"].Columns.Add("LastName", System.Type.GetType("System.String"));
                foreach (DataRow dr in bkDs.Tables["SahamForm"].Rows)
                {
                    dr["LastName"] = "";
                }
                haveNew = true;
            }
            if (haveNew)
                File.WriteAllBytes(Path + "\\SahamForm.bak", DataPacker2.PackDataSet(bkDs));

            haveNew = false;

            // For Member only the first row receives 0. Any further rows keep the null a newly
            // added column gives existing rows when it has no default value. The Count check makes
            // an empty table safe, so it just gains the column.
            bkDs = DataPacker2.UnpackData(File.ReadAllBytes(Path + "\\Member.bak"));
            if (!ExistColumn(bkDs.Tables["Member"], "AvordehAvalieh"))
            {
                bkDs.Tables["Member"].Columns.Add("AvordehAvalieh", System.Type.GetType("System.Int64"));
                if (bkDs.Tables["Member"].Rows.Count > 0)
                    bkDs.Tables["Member"].Rows[0]["AvordehAvalieh"] = 0;
                haveNew = true;
            }
            if (haveNew)
                File.WriteAllBytes(Path + "\\Member.bak", DataPacker2.PackDataSet(bkDs));

            haveNew = false;
            
            // ChangeShredShare, RequestVam and FishPaid are handled alike. KasrCode is added with
            // 0 in the first row only, then MemberID is renamed to PersonelCode.
            bkDs = DataPacker2.UnpackData(File.ReadAllBytes(Path + "\\ChangeShredShare.bak"));
            if (!ExistColumn(bkDs.Tables["ChangeShredShare"], "KasrCode"))
            {
                bkDs.Tables["ChangeShredShare"].Columns.Add("KasrCode", System.Type.GetType("System.Int32"));
                if (bkDs.Tables["ChangeShredShare"].Rows.Count > 0)
                    bkDs.Tables["ChangeShredShare"].Rows[0]["KasrCode"] = 0;
                haveNew = true;
            }
            if (!ExistColumn(bkDs.Tables["ChangeShredShare"], "PersonelCode"))
            {
                // Renaming keeps the column's values and type. This step assumes MemberID exists
                // whenever PersonelCode does not. If neither exists, the name indexer returns null
                // and setting ColumnName throws.
                bkDs.Tables["ChangeShredShare"].Columns["MemberID"].ColumnName = "PersonelCode";
                haveNew = true;
            }
            if(haveNew)
                File.WriteAllBytes(Path + "\\ChangeShredShare.bak", DataPacker2.PackDataSet(bkDs));

            haveNew = false;

            // Same KasrCode and MemberID handling as ChangeShredShare, including the Count guard
            // before Rows[0].
            bkDs = DataPacker2.UnpackData(File.ReadAllBytes(Path + "\\RequestVam.bak"));
            if (!ExistColumn(bkDs.Tables["RequestVam"], "KasrCode"))
            {
                bkDs.Tables["RequestVam"].Columns.Add("KasrCode", System.Type.GetType("System.Int32"));
                if (bkDs.Tables["RequestVam"].Rows.Count > 0)
                    bkDs.Tables["RequestVam"].Rows[0]["KasrCode"] = 0;
                haveNew = true;
            }
            if (!ExistColumn(bkDs.Tables["RequestVam"], "PersonelCode"))
            {
                bkDs.Tables["RequestVam"].Columns["MemberID"].ColumnName = "PersonelCode";
                haveNew = true;
            }
            if (haveNew)
                File.WriteAllBytes(Path + "\\RequestVam.bak", DataPacker2.PackDataSet(bkDs));

            haveNew = false;

            // CancelMembership only needs the MemberID to PersonelCode rename; no KasrCode column
            // is added for this table.
            bkDs = DataPacker2.UnpackData(File.ReadAllBytes(Path + "\\CancelMembership.bak"));
            if (!ExistColumn(bkDs.Tables["CancelMembership"], "PersonelCode"))
            {
                bkDs.Tables["CancelMembership"].Columns["MemberID"].ColumnName = "PersonelCode";
                haveNew = true;
            }
            if (haveNew)
                File.WriteAllBytes(Path + "\\CancelMembership.bak", DataPacker2.PackDataSet(bkDs));

            haveNew = false;

            // The Count check guards Rows[0] on an empty table. When there are rows, only the
            // first gets KasrCode 0.
            bkDs = DataPacker2.UnpackData(File.ReadAllBytes(Path + "\\FishPaid.bak"));
            if (!ExistColumn(bkDs.Tables["FishPaid"], "KasrCode"))
            {
                bkDs.Tables["FishPaid"].Columns.Add("KasrCode", System.Type.GetType("System.Int32"));
                if(bkDs.Tables["FishPaid"].Rows.Count>0)
                    bkDs.Tables["FishPaid"].Rows[0]["KasrCode"] = 0;
                haveNew = true;
            }
            if (!ExistColumn(bkDs.Tables["FishPaid"], "PersonelCode"))
            {
                bkDs.Tables["FishPaid"].Columns["MemberID"].ColumnName = "PersonelCode";
                haveNew = true;
            }
            if (haveNew)
                File.WriteAllBytes(Path + "\\FishPaid.bak", DataPacker2.PackDataSet(bkDs));

            haveNew = false;

            // Heir gets AvordehAvalieh the same way as Member: the column is added and only the
            // first row, if any, is set to 0.
            bkDs = DataPacker2.UnpackData(File.ReadAllBytes(Path + "\\Heir.bak"));
            if (!ExistColumn(bkDs.Tables["Heir"], "AvordehAvalieh"))
            {
                bkDs.Tables["Heir"].Columns.Add("AvordehAvalieh", System.Type.GetType("System.Int64"));
                if (bkDs.Tables["Heir"].Rows.Count > 0)
                    bkDs.Tables["Heir"].Rows[0]["AvordehAvalieh"] = 0;
                haveNew = true;
            }
            if (haveNew)
                File.WriteAllBytes(Path + "\\Heir.bak", DataPacker2.PackDataSet(bkDs));

            haveNew = false;

            // Unlike the tables above, no value is written here. Every existing Esterdads row
            // holds null in the new KasrCode column.
            bkDs = DataPacker2.UnpackData(File.ReadAllBytes(Path + "\\Esterdads.bak"));
            if (!ExistColumn(bkDs.Tables["Esterdads"], "KasrCode"))
            {
                bkDs.Tables["Esterdads"].Columns.Add("KasrCode", System.Type.GetType("System.Int32"));
                haveNew = true;
            }
             if (haveNew)
                File.WriteAllBytes(Path + "\\Esterdads.bak", DataPacker2.PackDataSet(bkDs));

            haveNew = false;

            // Vams gains four columns without seeding any row. docIdDeactiveMeberOfRegion is typed
            // Decimal; YearMonth, VamSeri and BelaAvaz are integer types.
            bkDs = DataPacker2.UnpackData(File.ReadAllBytes(Path + "\\Vams.bak"));
            if (!ExistColumn(bkDs.Tables["Vams"], "docIdDeactiveMeberOfRegion"))
            {
                bkDs.Tables["Vams"].Columns.Add("docIdDeactiveMeberOfRegion", System.Type.GetType("System.Decimal"));
                haveNew = true;
            }
            if (!ExistColumn(bkDs.Tables["Vams"], "YearMonth"))
            {
                bkDs.Tables["Vams"].Columns.Add("YearMonth", System.Type.GetType("System.Int32"));
                haveNew = true;
            }
            if (!ExistColumn(bkDs.Tables["Vams"], "VamSeri"))
            {
                bkDs.Tables["Vams"].Columns.Add("VamSeri", System.Type.GetType("System.Int32"));
                haveNew = true;
            }
            if (!ExistColumn(bkDs.Tables["Vams"], "BelaAvaz"))
            {
                bkDs.Tables["Vams"].Columns.Add("BelaAvaz", System.Type.GetType("System.Int16"));
                haveNew = true;
            }
            if (haveNew)
                File.WriteAllBytes(Path + "\\Vams.bak", DataPacker2.PackDataSet(bkDs));
            
            haveNew = false;

            // Each Accounts column is filled with 0 in every row. The blocks are independent, so a
            // file missing only one column gains only that one.
            bkDs = DataPacker2.UnpackData(File.ReadAllBytes(Path + "\\Accounts.bak"));
            if (!ExistColumn(bkDs.Tables["Accounts"], "accgroup"))
            {
                bkDs.Tables["Accounts"].Columns.Add("accgroup", System.Type.GetType("System.Int32"));
                foreach (DataRow dr in bkDs.Tables["Accounts"].Rows)
                    dr["accgroup"] = 0;
                haveNew = true;
            }
            if (!ExistColumn(bkDs.Tables["Accounts"], "tabagheh"))
            {
                bkDs.Tables["Accounts"].Columns.Add("tabagheh", System.Type.GetType("System.Int32"));
                foreach (DataRow dr in bkDs.Tables["Accounts"].Rows)
                    dr["tabagheh"] = 0;
                haveNew = true;
            }
            if (!ExistColumn(bkDs.Tables["Accounts"], "DaftarKolNum"))
            {
                bkDs.Tables["Accounts"].Columns.Add("DaftarKolNum", System.Type.GetType("System.Int64"));
                foreach (DataRow dr in bkDs.Tables["Accounts"].Rows)
                    dr["DaftarKolNum"] = 0;
                haveNew = true;
            }
            if (haveNew)
                File.WriteAllBytes(Path + "\\Accounts.bak", DataPacker2.PackDataSet(bkDs));
            
            haveNew = false;
            
            // Conflict gets RegionCode set to 0 in every existing row.
            bkDs = DataPacker2.UnpackData(File.ReadAllBytes(Path + "\\Conflict.bak"));
            if (!ExistColumn(bkDs.Tables["Conflict"], "RegionCode"))
            {
                bkDs.Tables["Conflict"].Columns.Add("RegionCode", System.Type.GetType("System.Int64"));
                foreach (DataRow dr in bkDs.Tables["Conflict"].Rows)
                    dr["RegionCode"] = 0;
                haveNew = true;
            }
            if (haveNew)
                File.WriteAllBytes(Path + "\\Conflict.bak", DataPacker2.PackDataSet(bkDs));

            haveNew = false;

            // KossooratCodes holds per-row values, including the web-limit columns dropped from
            // Setting above. Each block either adds its column with a default in every row, or
            // walks all rows of an existing column and writes 0 to cells that are missing or zero.
            bkDs = DataPacker2.UnpackData(File.ReadAllBytes(Path + "\\KossooratCodes.bak"));
            if (!ExistColumn(bkDs.Tables["KossooratCodes"], "accountId"))
            {
                bkDs.Tables["KossooratCodes"].Columns.Add("accountId", System.Type.GetType("System.Int64"));
                foreach (DataRow dr in bkDs.Tables["KossooratCodes"].Rows)
                    dr["accountId"] = 0;
                haveNew = true;
            }
            // When PareSahamMinValue already exists, the else branch normalises it row by row. Its
            // text is parsed directly, without the character cleaning the later blocks use.
            if (!ExistColumn(bkDs.Tables["KossooratCodes"], "PareSahamMinValue"))
            {
                bkDs.Tables["KossooratCodes"].Columns.Add("PareSahamMinValue", System.Type.GetType("System.Int64"));
                foreach (DataRow dr in bkDs.Tables["KossooratCodes"].Rows)
                    dr["PareSahamMinValue"] = 0;
                haveNew = true;
            }
            else
            {
                foreach (DataRow dr in bkDs.Tables["KossooratCodes"].Rows)
                {
                    long value = 0;
                    // A cell whose text does not parse, such as a null, leaves value at 0 and is
                    // written as 0. A parsed non-zero value such as 250 is left as stored.
                    long.TryParse(dr["PareSahamMinValue"].ToString(), out value);
                    if (value == 0)
                        dr["PareSahamMinValue"] = 0;
                    // This is set for every row visited, whether or not the cell changed. So any
                    // KossooratCodes table with rows and this column is rewritten.
                    haveNew = true;
                }
            }

            if (!ExistColumn(bkDs.Tables["KossooratCodes"], "MaxParesahmOnweb"))
            {
                bkDs.Tables["KossooratCodes"].Columns.Add("MaxParesahmOnweb", System.Type.GetType("System.Int64"));
                foreach (DataRow dr in bkDs.Tables["KossooratCodes"].Rows)
                    dr["MaxParesahmOnweb"] = 0;
                haveNew = true;
            }
            else
            {
                // Same row-by-row normalisation, but the text first goes through
                // commonFunction.removeNonNumericChar before parsing. Only the parse result is
                // tested. A cell that parses to a non-zero number keeps its stored value, not the
                // cleaned text.
                foreach (DataRow dr in bkDs.Tables["KossooratCodes"].Rows)
                {
                    long value = 0;
                    // A failed parse writes 0 here. Because TryParse then leaves value at 0, the
                    // next test writes 0 again. A cell that parses to 0 is also written back as 0.
                    if (!long.TryParse(commonFunction.removeNonNumericChar(dr["MaxParesahmOnweb"].ToString()), out value))
                        dr["MaxParesahmOnweb"] = 0;
                    if (value == 0)
                        dr["MaxParesahmOnweb"] = 0;
                    haveNew = true;
                }
            }
            // MaxAllPayVamOnweb follows the same rules. A new Int64 column gets 0 in every row.
            // Existing cells that fail to parse after cleaning, or parse to 0, become 0.
            if (!ExistColumn(bkDs.Tables["KossooratCodes"], "MaxAllPayVamOnweb"))
            {
                bkDs.Tables["KossooratCodes"].Columns.Add("MaxAllPayVamOnweb", System.Type.GetType("System.Int64"));
                foreach (DataRow dr in bkDs.Tables["KossooratCodes"].Rows)
                    dr["MaxAllPayVamOnweb"] = 0;
                haveNew = true;
            }
            else
            {
                foreach (DataRow dr in bkDs.Tables["KossooratCodes"].Rows)
                {
                    long value = 0;
                    if (!long.TryParse(commonFunction.removeNonNumericChar(dr["MaxAllPayVamOnweb"].ToString()), out value))
                        dr["MaxAllPayVamOnweb"] = 0;
                    if (value == 0)
                        dr["MaxAllPayVamOnweb"] = 0;
                    haveNew = true;
                }
            }

            // The date and time limit columns are added as Int32, not Int64. Parsing still goes
            // through a long, and a zero or unparseable cell becomes 0.
            if (!ExistColumn(bkDs.Tables["KossooratCodes"], "FromDateMaxAllPayVamOnweb"))
            {
                bkDs.Tables["KossooratCodes"].Columns.Add("FromDateMaxAllPayVamOnweb", System.Type.GetType("System.Int32"));
                foreach (DataRow dr in bkDs.Tables["KossooratCodes"].Rows)
                    dr["FromDateMaxAllPayVamOnweb"] = 0;
                haveNew = true;
            }
            else
            {

                foreach (DataRow dr in bkDs.Tables["KossooratCodes"].Rows)
                {
                    long value = 0;
                    if (!long.TryParse(commonFunction.removeNonNumericChar(dr["FromDateMaxAllPayVamOnweb"].ToString()), out value))
                        dr["FromDateMaxAllPayVamOnweb"] = 0;
                    if (value == 0)
                        dr["FromDateMaxAllPayVamOnweb"] = 0;
                    haveNew = true;
                }
            }

            // ToDateMaxAllPayVamOnweb mirrors the From date block: 0 for every row of a new
            // column, and 0 for existing cells that do not parse or are zero.
            if (!ExistColumn(bkDs.Tables["KossooratCodes"], "ToDateMaxAllPayVamOnweb"))
            {
                bkDs.Tables["KossooratCodes"].Columns.Add("ToDateMaxAllPayVamOnweb", System.Type.GetType("System.Int32"));
                foreach (DataRow dr in bkDs.Tables["KossooratCodes"].Rows)
                    dr["ToDateMaxAllPayVamOnweb"] = 0;
                haveNew = true;
            }
            else
            {
                foreach (DataRow dr in bkDs.Tables["KossooratCodes"].Rows)
                {
                    long value = 0;
                    if (!long.TryParse(commonFunction.removeNonNumericChar(dr["ToDateMaxAllPayVamOnweb"].ToString()), out value))
                        dr["ToDateMaxAllPayVamOnweb"] = 0;
                    if (value == 0)
                        dr["ToDateMaxAllPayVamOnweb"] = 0;
                    haveNew = true;
                }
            }

            // FromTimeMaxAllPayVamOnweb uses the same Int32 column type and the same zero fallback
            // as the date columns.
            if (!ExistColumn(bkDs.Tables["KossooratCodes"], "FromTimeMaxAllPayVamOnweb"))
            {
                bkDs.Tables["KossooratCodes"].Columns.Add("FromTimeMaxAllPayVamOnweb", System.Type.GetType("System.Int32"));
                foreach (DataRow dr in bkDs.Tables["KossooratCodes"].Rows)
                    dr["FromTimeMaxAllPayVamOnweb"] = 0;
                haveNew = true;
            }
            else
            {
                foreach (DataRow dr in bkDs.Tables["KossooratCodes"].Rows)
                {
                    long value = 0;
                    if (!long.TryParse(commonFunction.removeNonNumericChar(dr["FromTimeMaxAllPayVamOnweb"].ToString()), out value))
                        dr["FromTimeMaxAllPayVamOnweb"] = 0;
                    if (value == 0)
                        dr["FromTimeMaxAllPayVamOnweb"] = 0;
                    haveNew = true;
                }
            }

            // ToTimeMaxAllPayVamOnweb closes the four range columns. Each of the four is checked
            // and filled separately, so a file may gain any subset of them.
            if (!ExistColumn(bkDs.Tables["KossooratCodes"], "ToTimeMaxAllPayVamOnweb"))
            {
                bkDs.Tables["KossooratCodes"].Columns.Add("ToTimeMaxAllPayVamOnweb", System.Type.GetType("System.Int32"));
                foreach (DataRow dr in bkDs.Tables["KossooratCodes"].Rows)
                    dr["ToTimeMaxAllPayVamOnweb"] = 0;
                haveNew = true;
            }
            else
            {
                foreach (DataRow dr in bkDs.Tables["KossooratCodes"].Rows)
                {
                    long value = 0;
                    if (!long.TryParse(commonFunction.removeNonNumericChar(dr["ToTimeMaxAllPayVamOnweb"].ToString()), out value))
                        dr["ToTimeMaxAllPayVamOnweb"] = 0;
                    if (value == 0)
                        dr["ToTimeMaxAllPayVamOnweb"] = 0;
                    haveNew = true;
                }
            }

            // WaitingForRequestVam is added as Int32 with 0 in every row. When it exists, cells
            // that fail to parse or parse to 0 are written as 0.
            if (!ExistColumn(bkDs.Tables["KossooratCodes"], "WaitingForRequestVam"))
            {
                bkDs.Tables["KossooratCodes"].Columns.Add("WaitingForRequestVam", System.Type.GetType("System.Int32"));
                foreach (DataRow dr in bkDs.Tables["KossooratCodes"].Rows)
                    dr["WaitingForRequestVam"] = 0;
                haveNew = true;
            }
            else
            {
                foreach (DataRow dr in bkDs.Tables["KossooratCodes"].Rows)
                {
                    long value = 0;
                    if (!long.TryParse(commonFunction.removeNonNumericChar(dr["WaitingForRequestVam"].ToString()), out value))
                        dr["WaitingForRequestVam"] = 0;
                    if (value == 0)
                        dr["WaitingForRequestVam"] = 0;
                    haveNew = true;
                }

            }

            // CanSendThisKasrCode defaults to 1 rather than 0. This holds both for a new column in
            // every row and for an existing cell whose cleaned text does not parse.
            if (!ExistColumn(bkDs.Tables["KossooratCodes"], "CanSendThisKasrCode"))
            {
                bkDs.Tables["KossooratCodes"].Columns.Add("CanSendThisKasrCode", System.Type.GetType("System.Int32"));
                foreach (DataRow dr in bkDs.Tables["KossooratCodes"].Rows)
                    dr["CanSendThisKasrCode"] = 1;
                haveNew = true;
            }
            else
            {
                foreach (DataRow dr in bkDs.Tables["KossooratCodes"].Rows)
                {
                    long value = 0;
                    // The else makes the cases exclusive. An unparseable cell becomes 1, a parsed
                    // 0 is written back as 0, and any other number, such as 1, is left as stored.
                    if (!long.TryParse(commonFunction.removeNonNumericChar(dr["CanSendThisKasrCode"].ToString()), out value))
                        dr["CanSendThisKasrCode"] = 1;
                    else if (value == 0)
                        dr["CanSendThisKasrCode"] = 0;
                    haveNew = true;
                }

            }
            // KossooratCodes.bak is handled last. Reaching this point means every earlier file was
            // read and, where changed, already written.
            if(haveNew)
                File.WriteAllBytes(Path + "\\KossooratCodes.bak", DataPacker2.PackDataSet(bkDs));
        }
    }
}
