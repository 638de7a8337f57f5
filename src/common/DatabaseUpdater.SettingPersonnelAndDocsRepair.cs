/*
 * Brings existing SQL Server tables up to the schema the program expects by running ALTER and
 * UPDATE statements through the DBAccess object passed to each method. Each repair method takes
 * its table name from TablesNames and clears state held on db. It then asks ExistColumn whether a
 * column is present before adding, renaming or dropping it, so those changes are skipped once
 * applied, while some ALTER COLUMN and UPDATE statements run on every call. New columns are
 * usually added nullable, filled by an UPDATE, and only then made NOT NULL. Steps that can fail on
 * some databases sit in try blocks whose exceptions are discarded, so the steps after them still
 * run.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;


namespace common
{
    internal partial class DatabaseUpdater
    {
        #region Database Repair
        /// <summary>
        /// Adds, renames and drops columns of the settings table one at a time, each guarded by
        /// ExistColumn, so the method can run again on a database that is partly or fully upgraded.
        /// Order matters in two places: the LoanFee block drops SarmayeZarib, and a later block
        /// adds it back, and the rename blocks near the end depend on which of the old and new
        /// account columns exist.
        /// </summary>
        private void SettingRepair(DBAccess db)
        {
            string tableName = TablesNames.Setting;

            // These three calls reset the filter, field count and ordering held on the shared db
            // object before raw SQL is sent through it. Every repair method in this class starts
            // with the same three calls.
            db.RemoveCondition();
            db.ResetFieldCount();
            db.RemoveOrderBy();

            // The new column is filled with GetNowDateLong turned into text and pasted into the
            // UPDATE, so every existing settings row gets the same numeric date value in an int
            // column.
            if (!ExistColumn(tableName, "LastBackupDate"))
            {
                db.ExecuteSQL("ALTER TABLE " + tableName + " ADD LastBackupDate int");
                db.ExecuteSQL("UPDATE " + tableName + " SET LastBackupDate=" + DateTimeManager.GetNowDateLong().ToString());
            }
            // The column is filled from Variables.dbVersion before the NOT NULL change. SQL Server
            // rejects ALTER COLUMN ... NOT NULL while any row still holds NULL, so the UPDATE has
            // to come first.
            if (!ExistColumn(tableName, "dbVersion"))
            {
                db.ExecuteSQL("ALTER TABLE " + tableName + " ADD dbVersion int");
                db.ExecuteSQL("UPDATE " + tableName + " SET dbVersion=" + Variables.dbVersion.ToString());
                db.ExecuteSQL("ALTER TABLE " + tableName + " ALTER COLUMN dbVersion int NOT NULL");
            }
            // On a database that lacks both SarmayeZarib and LoanFee, this block adds SarmayeZarib
            // with 3. The LoanFee block below then drops it, and the SarmayeZarib block after that
            // adds it again with 3, so the column ends up present either way.
            if (!ExistColumn(tableName, "SarmayeZarib"))
            {
                db.ExecuteSQL("ALTER TABLE " + tableName + " ADD SarmayeZarib float");
                db.ExecuteSQL("UPDATE " + tableName + " SET SarmayeZarib=3");
                db.ExecuteSQL("ALTER TABLE " + tableName + " ALTER COLUMN SarmayeZarib float NOT NULL");
            }

            // The title columns stay nullable. The N prefix makes the literal Unicode so the text
            // is stored unchanged in nvarchar.
            if (!ExistColumn(tableName, "DocTitle_MainFirstDoc"))
            {
                db.ExecuteSQL("ALTER TABLE " + tableName + " ADD DocTitle_MainFirstDoc nvarchar(200) ");
                db.ExecuteSQL("UPDATE " + tableName + " SET DocTitle_MainFirstDoc=N'انتقال مانده هاي سال قبل'");
            }
            if (!ExistColumn(tableName, "DocTitle_CloseFiscalYearDoc"))
            {
                db.ExecuteSQL("ALTER TABLE " + tableName + " ADD DocTitle_CloseFiscalYearDoc nvarchar(200) ");
                db.ExecuteSQL("UPDATE " + tableName + " SET DocTitle_CloseFiscalYearDoc=N'بستن سال مالي'");
            }
            // Flag columns such as this one and DisplayJozTitleAndAmount are filled but left
            // nullable, unlike the blocks that end with ALTER COLUMN ... NOT NULL.
            if (!ExistColumn(tableName, "KarmozdReduceFromVam"))
            {
                db.ExecuteSQL("ALTER TABLE " + tableName + " ADD KarmozdReduceFromVam tinyint ");
                db.ExecuteSQL("UPDATE " + tableName + " SET KarmozdReduceFromVam=1");
            }
            if (!ExistColumn(tableName, "DisplayJozTitleAndAmount"))
            {
                db.ExecuteSQL("ALTER TABLE " + tableName + " ADD DisplayJozTitleAndAmount tinyint ");
                db.ExecuteSQL("UPDATE " + tableName + " SET DisplayJozTitleAndAmount=0");
            }
            // These two account id columns get fixed starting values, 7 here and 10 below, while
            // most later account id columns start at -1.
            if (!ExistColumn(tableName, "TransferPreYearRemainAccountId"))
            {
                db.ExecuteSQL("ALTER TABLE " + tableName + " ADD TransferPreYearRemainAccountId bigint");
                db.ExecuteSQL("UPDATE " + tableName + " SET TransferPreYearRemainAccountId=7");
                db.ExecuteSQL("ALTER TABLE " + tableName + " ALTER COLUMN TransferPreYearRemainAccountId bigint NOT NULL");
            }
            if (!ExistColumn(tableName, "TransferKarmozdRemainAccountId"))
            {
                db.ExecuteSQL("ALTER TABLE " + tableName + " ADD TransferKarmozdRemainAccountId bigint");
                db.ExecuteSQL("UPDATE " + tableName + " SET TransferKarmozdRemainAccountId=10");
                db.ExecuteSQL("ALTER TABLE " + tableName + " ALTER COLUMN TransferKarmozdRemainAccountId bigint NOT NULL");
            }
            if (!ExistColumn(tableName, "IsEtebarat"))
            {
                db.ExecuteSQL("ALTER TABLE " + tableName + " ADD IsEtebarat tinyint");
                db.ExecuteSQL("UPDATE " + tableName + " SET IsEtebarat=1");
                db.ExecuteSQL("ALTER TABLE " + tableName + " ALTER COLUMN IsEtebarat tinyint NOT NULL");
            }
            // Same three-step pattern as above: add nullable, fill every row with -1, then forbid
            // NULL. It repeats for each account id column down to SoodeAnbashtehAccountId.
            if (!ExistColumn(tableName, "OperatorSalaryPaymentAccountId"))
            {
                db.ExecuteSQL("ALTER TABLE " + tableName + " ADD OperatorSalaryPaymentAccountId bigint");
                db.ExecuteSQL("UPDATE " + tableName + " SET OperatorSalaryPaymentAccountId=-1");
                db.ExecuteSQL("ALTER TABLE " + tableName + " ALTER COLUMN OperatorSalaryPaymentAccountId bigint NOT NULL");
            }
            if (!ExistColumn(tableName, "StuffOvertimePaymentAccountId"))
            {
                db.ExecuteSQL("ALTER TABLE " + tableName + " ADD StuffOvertimePaymentAccountId bigint");
                db.ExecuteSQL("UPDATE " + tableName + " SET StuffOvertimePaymentAccountId=-1");
                db.ExecuteSQL("ALTER TABLE " + tableName + " ALTER COLUMN StuffOvertimePaymentAccountId bigint NOT NULL");
            }
            if (!ExistColumn(tableName, "TransferCapitalRemainAccountId"))
            {
                db.ExecuteSQL("ALTER TABLE " + tableName + " ADD TransferCapitalRemainAccountId bigint");
                db.ExecuteSQL("UPDATE " + tableName + " SET TransferCapitalRemainAccountId=-1");
                db.ExecuteSQL("ALTER TABLE " + tableName + " ALTER COLUMN TransferCapitalRemainAccountId bigint NOT NULL");
            }
            if (!ExistColumn(tableName, "TransferLoanRemainAccountId"))
            {
                db.ExecuteSQL("ALTER TABLE " + tableName + " ADD TransferLoanRemainAccountId bigint");
                db.ExecuteSQL("UPDATE " + tableName + " SET TransferLoanRemainAccountId=-1");
                db.ExecuteSQL("ALTER TABLE " + tableName + " ALTER COLUMN TransferLoanRemainAccountId bigint NOT NULL");
            }

            if (!ExistColumn(tableName, "BedehkaranMotefaregheAccountId"))
            {
                db.ExecuteSQL("ALTER TABLE " + tableName + " ADD BedehkaranMotefaregheAccountId bigint");
                db.ExecuteSQL("UPDATE " + tableName + " SET BedehkaranMotefaregheAccountId=-1");
                db.ExecuteSQL("ALTER TABLE " + tableName + " ALTER COLUMN BedehkaranMotefaregheAccountId bigint NOT NULL");
            }
            if (!ExistColumn(tableName, "BestankaranMotefaregheAccountId"))
            {
                db.ExecuteSQL("ALTER TABLE " + tableName + " ADD BestankaranMotefaregheAccountId bigint");
                db.ExecuteSQL("UPDATE " + tableName + " SET BestankaranMotefaregheAccountId=-1");
                db.ExecuteSQL("ALTER TABLE " + tableName + " ALTER COLUMN BestankaranMotefaregheAccountId bigint NOT NULL");
            }

            if (!ExistColumn(tableName, "SoodeAnbashtehAccountId"))
            {
                db.ExecuteSQL("ALTER TABLE " + tableName + " ADD SoodeAnbashtehAccountId bigint");
                db.ExecuteSQL("UPDATE " + tableName + " SET SoodeAnbashtehAccountId=-1");
                db.ExecuteSQL("ALTER TABLE " + tableName + " ALTER COLUMN SoodeAnbashtehAccountId bigint NOT NULL");
            }
            // Existing rows start at 90. Later inserts must supply a value, because the column
            // becomes NOT NULL with no default.
            if (!ExistColumn(tableName, "MinWaiteAfterEsterdad"))
            {
                db.ExecuteSQL("ALTER TABLE " + tableName + " ADD MinWaiteAfterEsterdad int");
                db.ExecuteSQL("UPDATE " + tableName + " SET MinWaiteAfterEsterdad=90");
                db.ExecuteSQL("ALTER TABLE " + tableName + " ALTER COLUMN MinWaiteAfterEsterdad int NOT NULL");
            }

            if (!ExistColumn(tableName, "SarmayeZarib2"))
            {
                db.ExecuteSQL("ALTER TABLE " + tableName + " ADD SarmayeZarib2 float");
                db.ExecuteSQL("UPDATE " + tableName + " SET SarmayeZarib2=0");
                db.ExecuteSQL("ALTER TABLE " + tableName + " ALTER COLUMN SarmayeZarib2 float NOT NULL");
            }
            // PareSahamMin and LoanAmountMax follow the same add, fill, NOT NULL steps, with
            // starting values of 9999999 and 1.
            if (!ExistColumn(tableName, "PareSahamMin"))
            {
                db.ExecuteSQL("ALTER TABLE " + tableName + " ADD PareSahamMin bigint");
                db.ExecuteSQL("UPDATE " + tableName + " SET PareSahamMin=9999999");
                db.ExecuteSQL("ALTER TABLE " + tableName + " ALTER COLUMN PareSahamMin bigint NOT NULL");
            }
            if (!ExistColumn(tableName, "LoanAmountMax"))
            {
                db.ExecuteSQL("ALTER TABLE " + tableName + " ADD LoanAmountMax bigint");
                db.ExecuteSQL("UPDATE " + tableName + " SET LoanAmountMax=1");
                db.ExecuteSQL("ALTER TABLE " + tableName + " ALTER COLUMN LoanAmountMax bigint NOT NULL");
            }
            // This block runs only when LoanFee is missing. After adding LoanFee it also drops
            // SarmayeZarib, so the column's stored values are lost and replaced with 3 by the
            // block that follows.
            if (!ExistColumn(tableName, "LoanFee"))
            {
                db.ExecuteSQL("ALTER TABLE " + tableName + " ADD LoanFee float");
                db.ExecuteSQL("UPDATE " + tableName + " SET LoanFee=10");
                db.ExecuteSQL("ALTER TABLE " + tableName + " ALTER COLUMN LoanFee float NOT NULL");
                // The drop is wrapped so a failure, such as the column not being there, does not
                // stop the rest of the settings repair.
                try
                {
                    db.ExecuteSQL("ALTER TABLE " + tableName + " DROP COLUMN SarmayeZarib");
                }
                catch
                {
                }
            }

            // Same check and statements as the earlier SarmayeZarib block. It matters only after
            // the LoanFee block has just dropped the column, in which case every row is reset to
            // 3.
            if (!ExistColumn(tableName, "SarmayeZarib"))
            {
                db.ExecuteSQL("ALTER TABLE " + tableName + " ADD SarmayeZarib float");
                db.ExecuteSQL("UPDATE " + tableName + " SET SarmayeZarib=3");
                db.ExecuteSQL("ALTER TABLE " + tableName + " ALTER COLUMN SarmayeZarib float NOT NULL");
            }
            // This column and SayerManabeAccountId are filled with -1 but stay nullable, so later
            // inserts may leave them NULL.
            if (!ExistColumn(tableName, "TarafHesabKarmozeAccountId"))
            {
                db.ExecuteSQL("ALTER TABLE " + tableName + " ADD TarafHesabKarmozeAccountId bigint");
                db.ExecuteSQL("UPDATE " + tableName + " SET TarafHesabKarmozeAccountId=-1");
            }
            if (!ExistColumn(tableName, "SayerManabeAccountId"))
            {
                db.ExecuteSQL("ALTER TABLE " + tableName + " ADD SayerManabeAccountId bigint");
                db.ExecuteSQL("UPDATE " + tableName + " SET SayerManabeAccountId=-1");
            }
               
            if (!ExistColumn(tableName, "UseSingleVamType"))
            {
                db.ExecuteSQL("ALTER TABLE " + tableName + " ADD UseSingleVamType tinyint");
                db.ExecuteSQL("UPDATE " + tableName + " SET UseSingleVamType=1");
                db.ExecuteSQL("ALTER TABLE " + tableName + " ALTER COLUMN UseSingleVamType tinyint NOT NULL");
            }

            
            // LastDateUsed is declared NULL explicitly and then set to 0 on existing rows only.
            if (!ExistColumn(tableName, "LastDateUsed"))
            {
                db.ExecuteSQL("ALTER TABLE " + tableName + " ADD LastDateUsed int NULL");
                db.ExecuteSQL(" update " + tableName + " set LastDateUsed=0");
            }
            if (!ExistColumn(tableName, "NahveyeMohasebeyeKarmozd"))
            {
                // In SQL Server a DEFAULT on a newly added nullable column applies only to later
                // inserts and leaves existing rows NULL unless WITH VALUES is used. The UPDATE is
                // what gives existing rows 0.
                db.ExecuteSQL("ALTER TABLE " + tableName + " ADD NahveyeMohasebeyeKarmozd int default 0");
                db.ExecuteSQL(" update " + tableName + " set NahveyeMohasebeyeKarmozd=0");
            }

        
            if (!ExistColumn(tableName, "ReportTitleForEtebar"))
            {
                // As with NahveyeMohasebeyeKarmozd, the DEFAULT covers future inserts and the
                // UPDATE fills rows already in the table with the same text.
                db.ExecuteSQL("ALTER TABLE " + tableName + " ADD ReportTitleForEtebar nvarchar(200) default N'شرکت تعاونی اعتبار'");
                db.ExecuteSQL(" update " + tableName + " set ReportTitleForEtebar=N'شرکت تعاونی اعتبار'");
            }

            // Four cases. If only the old column exists, it is renamed and keeps its values. If
            // both exist, the old one is dropped and the new one is kept. If neither exists, the
            // new one is added and filled with -1. If only the new one exists, nothing runs.
            if (ExistColumn(tableName, "VamEnteghaliAccountId"))
            {
                // sp_RENAME gets the literal table name Setting rather than tableName, so this
                // step depends on TablesNames.Setting resolving to that same table.
                if (!ExistColumn(tableName, "BedehiNamoshakhasAccountId"))
                    db.ExecuteSQL(@"EXEC sp_RENAME 'Setting.VamEnteghaliAccountId','BedehiNamoshakhasAccountId','COLUMN'");
                else
                    db.ExecuteSQL("alter table " + tableName + " drop column VamEnteghaliAccountId");
            }
            else if (!ExistColumn(tableName, "BedehiNamoshakhasAccountId"))
            {
                db.ExecuteSQL(" ALTER TABLE " + tableName + " ADD BedehiNamoshakhasAccountId bigint ");
                db.ExecuteSQL(" update " + tableName + " set BedehiNamoshakhasAccountId=-1 ");
            }


            // Same four-way rename, drop or add logic as the block above, applied to the
            // SarmayeEnteghaliAccountId and SarmayeNamoshakhasAccountId pair.
            if (ExistColumn(tableName, "SarmayeEnteghaliAccountId"))
            {
                if (!ExistColumn(tableName, "SarmayeNamoshakhasAccountId"))
                    db.ExecuteSQL(@"EXEC sp_RENAME 'Setting.SarmayeEnteghaliAccountId','SarmayeNamoshakhasAccountId','COLUMN'");
                else
                    db.ExecuteSQL("alter table " + tableName + " drop column SarmayeEnteghaliAccountId");
            }
            else if (!ExistColumn(tableName, "SarmayeNamoshakhasAccountId"))
            {
                db.ExecuteSQL(" ALTER TABLE " + tableName + " ADD SarmayeNamoshakhasAccountId bigint ");
                db.ExecuteSQL(" update " + tableName + " set SarmayeNamoshakhasAccountId=-1 ");
            }

            // This UPDATE has no guard, so every call sets IsEtebarat to 1 on all rows and
            // replaces whatever value was stored.
            db.ExecuteSQL(" update " + tableName + " set IsEtebarat=1 ");


         

            // SahmAmount is decimal(19, 0), a whole-number column. SarmayeSabti and
            // SarmayeSabtiAlalHesab below use decimal(18, 0).
            if (!ExistColumn(tableName, "SahmAmount"))
            {
                db.ExecuteSQL(@" ALTER TABLE " + tableName + " ADD [SahmAmount] [decimal](19, 0) ");
                db.ExecuteSQL(" update " + tableName + " set SahmAmount=0 ");
            }           
            if (!ExistColumn(tableName, "RegistNumber"))
            {
                db.ExecuteSQL(@" ALTER TABLE " + tableName + " ADD [RegistNumber] nvarchar(255) ");
                db.ExecuteSQL(" update " + tableName + " set RegistNumber=N'شماره ثبت و تاریخ' ");
            }
            if (!ExistColumn(tableName, "UseVamNoorMemberNum"))
            {
                db.ExecuteSQL(@" ALTER TABLE " + tableName + " ADD [UseVamNoorMemberNum] tinyint ");
                db.ExecuteSQL(" update " + tableName + " set UseVamNoorMemberNum=0 ");
            }
            if (!ExistColumn(tableName, "SarmayeSabti"))
            {
                db.ExecuteSQL(@" ALTER TABLE " + tableName + " ADD [SarmayeSabti] decimal(18, 0) ");
                db.ExecuteSQL(" update " + tableName + " set SarmayeSabti=0 ");
            }
            if (!ExistColumn(tableName, "SarmayeSabtiAlalHesab"))
            {
                db.ExecuteSQL(@" ALTER TABLE " + tableName + " ADD [SarmayeSabtiAlalHesab] decimal(18, 0) ");
                db.ExecuteSQL(" update " + tableName + " set SarmayeSabtiAlalHesab=0 ");
            }
          
            // The SMS credential columns are filled with empty strings rather than left NULL, and
            // they stay nullable.
            if (!ExistColumn(tableName, "smsUserName"))
            {
                db.ExecuteSQL(@" ALTER TABLE " + tableName + " ADD [smsUserName] nvarchar(50) ");
                db.ExecuteSQL(" update " + tableName + " set smsUserName=N'' ");
            }
            if (!ExistColumn(tableName, "smsPass"))
            {
                db.ExecuteSQL(@" ALTER TABLE " + tableName + " ADD [smsPass] nvarchar(100) ");
                db.ExecuteSQL(" update " + tableName + " set smsPass=N'' ");
            }

            if (!ExistColumn(tableName, "DocNoMustBeshowInPrint"))
            {
                db.ExecuteSQL(@" ALTER TABLE " + tableName + " ADD [DocNoMustBeshowInPrint] tinyint ");
                db.ExecuteSQL(" update " + tableName + " set DocNoMustBeshowInPrint=1 ");
            }
            if (!ExistColumn(tableName, "ShowDocSameInput"))
            {
                db.ExecuteSQL(@" ALTER TABLE " + tableName + " ADD [ShowDocSameInput] tinyint ");
                db.ExecuteSQL(" update " + tableName + " set ShowDocSameInput=0 ");
            }

            // OstanURL is added with no fill, so existing rows hold NULL.
            if (!ExistColumn(tableName, "OstanURL"))
            {
                db.ExecuteSQL(@" ALTER TABLE " + tableName + " ADD [OstanURL] nvarchar(200) ");
            }

            if (!ExistColumn(tableName, "ReplaceAccNumWithHoghooghaccNum"))
            {
                db.ExecuteSQL(@" ALTER TABLE " + tableName + " ADD [ReplaceAccNumWithHoghooghaccNum] tinyint ");
                db.ExecuteSQL(" update " + tableName + " set ReplaceAccNumWithHoghooghaccNum=1 ");
            }  

            // Each of these drops runs only when ExistColumn finds the column, so a second run
            // does not try to drop a column that is already gone.
            if (ExistColumn(tableName, "MaxParesahmOnweb"))
            {
                db.ExecuteSQL(@" ALTER TABLE " + tableName + " drop column [MaxParesahmOnweb] ");
            }

            if (ExistColumn(tableName, "MaxAllPayVamOnweb"))
            {
                db.ExecuteSQL(@" ALTER TABLE " + tableName + " drop column [MaxAllPayVamOnweb] ");
            }
            if (ExistColumn(tableName, "FromDateMaxAllPayVamOnweb"))
            {
                db.ExecuteSQL(@" ALTER TABLE " + tableName + " drop column [FromDateMaxAllPayVamOnweb] ");
            } 
            if (ExistColumn(tableName, "ToDateMaxAllPayVamOnweb"))
            {
                db.ExecuteSQL(@" ALTER TABLE " + tableName + " drop column [ToDateMaxAllPayVamOnweb] ");
            }
            if (ExistColumn(tableName, "FromTimeMaxAllPayVamOnweb"))
            {
                db.ExecuteSQL(@" ALTER TABLE " + tableName + " drop column [FromTimeMaxAllPayVamOnweb] ");
            }
            if (ExistColumn(tableName, "ToTimeMaxAllPayVamOnweb"))
            {
                db.ExecuteSQL(@" ALTER TABLE " + tableName + " drop column [ToTimeMaxAllPayVamOnweb] ");
            }
            if (ExistColumn(tableName, "WaitingForRequestVam"))
            {
                db.ExecuteSQL(@" ALTER TABLE " + tableName + " drop column [WaitingForRequestVam] ");
            } 

            
            // Five more account id columns follow the add, fill with -1, NOT NULL pattern.
            if (!ExistColumn(tableName, "KholaseHesabSoodZianAccountId"))
            {
                db.ExecuteSQL("ALTER TABLE " + tableName + " ADD KholaseHesabSoodZianAccountId bigint");
                db.ExecuteSQL("UPDATE " + tableName + " SET KholaseHesabSoodZianAccountId=-1");
                db.ExecuteSQL("ALTER TABLE " + tableName + " ALTER COLUMN KholaseHesabSoodZianAccountId bigint NOT NULL");
            }
            if (!ExistColumn(tableName, "TarazEftetahiehAccountId"))
            {
                db.ExecuteSQL("ALTER TABLE " + tableName + " ADD TarazEftetahiehAccountId bigint");
                db.ExecuteSQL("UPDATE " + tableName + " SET TarazEftetahiehAccountId=-1");
                db.ExecuteSQL("ALTER TABLE " + tableName + " ALTER COLUMN TarazEftetahiehAccountId bigint NOT NULL");
            }
            if (!ExistColumn(tableName, "TarazEkhtetahiehAccountId"))
            {
                db.ExecuteSQL("ALTER TABLE " + tableName + " ADD TarazEkhtetahiehAccountId bigint");
                db.ExecuteSQL("UPDATE " + tableName + " SET TarazEkhtetahiehAccountId=-1");
                db.ExecuteSQL("ALTER TABLE " + tableName + " ALTER COLUMN TarazEkhtetahiehAccountId bigint NOT NULL");
            }
            if (!ExistColumn(tableName, "EntezamiAccountId"))
            {
                db.ExecuteSQL("ALTER TABLE " + tableName + " ADD EntezamiAccountId bigint");
                db.ExecuteSQL("UPDATE " + tableName + " SET EntezamiAccountId=-1");
                db.ExecuteSQL("ALTER TABLE " + tableName + " ALTER COLUMN EntezamiAccountId bigint NOT NULL");
            }
            if (!ExistColumn(tableName, "HazinehBelaAvazAccountId"))
            {
                db.ExecuteSQL("ALTER TABLE " + tableName + " ADD HazinehBelaAvazAccountId bigint");
                db.ExecuteSQL("UPDATE " + tableName + " SET HazinehBelaAvazAccountId=-1");
                db.ExecuteSQL("ALTER TABLE " + tableName + " ALTER COLUMN HazinehBelaAvazAccountId bigint NOT NULL");
            }
            // Like the other DEFAULT 0 columns, the default serves later inserts and the UPDATE
            // sets existing rows to 0.
            if (!ExistColumn(tableName, "NahveyeDaryaftKarmozd"))
            {
                db.ExecuteSQL("ALTER TABLE " + tableName + " ADD NahveyeDaryaftKarmozd int default 0");
                db.ExecuteSQL(" update " + tableName + " set NahveyeDaryaftKarmozd=0");
            }

            // The four Karmoze columns are bigint with DEFAULT 0 and stay nullable. Each is filled
            // with 0 on existing rows.
            if (!ExistColumn(tableName, "KarmozeTahaghoghNayafteAccountId"))
            {
                db.ExecuteSQL("ALTER TABLE " + tableName + " ADD KarmozeTahaghoghNayafteAccountId bigint default 0");
                db.ExecuteSQL(" update " + tableName + " set KarmozeTahaghoghNayafteAccountId=0");
            }

            if (!ExistColumn(tableName, "KarmozeTahaghoghNayafteSaleJari"))
            {
                db.ExecuteSQL("ALTER TABLE " + tableName + " ADD KarmozeTahaghoghNayafteSaleJari bigint default 0");
                db.ExecuteSQL(" update " + tableName + " set KarmozeTahaghoghNayafteSaleJari=0");
            }

            if (!ExistColumn(tableName, "KarmozeSaleJari"))
            {
                db.ExecuteSQL("ALTER TABLE " + tableName + " ADD KarmozeSaleJari bigint default 0");
                db.ExecuteSQL(" update " + tableName + " set KarmozeSaleJari=0");
            }

            if (!ExistColumn(tableName, "KarmozeSalhayeAti"))
            {
                db.ExecuteSQL("ALTER TABLE " + tableName + " ADD KarmozeSalhayeAti bigint default 0");
                db.ExecuteSQL(" update " + tableName + " set KarmozeSalhayeAti=0");
            }
        }
        /// <summary>
        /// Makes recieverName nullable with length 80 on every call. There is no ExistColumn check
        /// and no try block, so an error from ExecuteSQL here propagates to the caller.
        /// </summary>
        private void chequesRepair(DBAccess db)
        {
            string tableName = TablesNames.cheques;

            db.RemoveCondition();
            db.ResetFieldCount();
            db.RemoveOrderBy();

            db.ExecuteSQL("ALTER TABLE " + tableName + " ALTER COLUMN recieverName nvarchar(80) NULL");
        }
        /// <summary>
        /// Widens and tightens Personnel columns and moves PersonnelCode to bigint. Foreign keys
        /// and primary keys on the code columns are dropped first and recreated afterwards, because
        /// SQL Server will not change the type of a column that a key or constraint depends on.
        /// </summary>
        private void PersonnelRepair(DBAccess db)
        {
            string tableName = TablesNames.Personnel;

            db.RemoveCondition();
            db.ResetFieldCount();
            db.RemoveOrderBy();

            // The DEFAULT (0) covers later inserts, the UPDATE covers existing rows, and then NOT
            // NULL is applied. The same steps repeat for AreaCodeID_Old.
            if (!ExistColumn(tableName, "IsManuallyCreated"))
            {
                db.ExecuteSQL("ALTER TABLE " + tableName + " ADD IsManuallyCreated tinyint DEFAULT (0)");
                db.ExecuteSQL("UPDATE " + tableName + " SET IsManuallyCreated=0");
                db.ExecuteSQL("ALTER TABLE " + tableName + " ALTER COLUMN IsManuallyCreated tinyint NOT NULL");
            }

            if (!ExistColumn(tableName, "AreaCodeID_Old"))
            {
                db.ExecuteSQL("ALTER TABLE " + tableName + " ADD AreaCodeID_Old bigint DEFAULT (0)");
                db.ExecuteSQL("UPDATE " + tableName + " SET AreaCodeID_Old=0");
                db.ExecuteSQL("ALTER TABLE " + tableName + " ALTER COLUMN AreaCodeID_Old bigint NOT NULL");
            }

            // These ALTER COLUMN statements run on every call and are not caught. The NOT NULL
            // ones require that no existing row holds NULL in NationalCode, BirthCertificate,
            // EmployeeTypeID, OrganizationalUnitCode or BankCode.
            db.ExecuteSQL("ALTER TABLE " + tableName + " ALTER COLUMN BirthDate int NULL ");
            db.ExecuteSQL("ALTER TABLE " + tableName + " ALTER COLUMN BirthPlace nvarchar(50) NULL ");
            db.ExecuteSQL("ALTER TABLE " + tableName + " ALTER COLUMN NationalCode varchar(20) NOT NULL");
            db.ExecuteSQL("ALTER TABLE " + tableName + " ALTER COLUMN BirthCertificate varchar(20) NOT NULL");
            db.ExecuteSQL("ALTER TABLE " + tableName + " ALTER COLUMN EmployeeTypeID varchar(10) NOT NULL");

            db.ExecuteSQL("ALTER TABLE " + tableName + " ALTER COLUMN OrganizationalUnitCode varchar(20) NOT NULL");
            db.ExecuteSQL("ALTER TABLE " + tableName + " ALTER COLUMN BankCode varchar(20) NOT NULL");
            db.ExecuteSQL("ALTER TABLE " + tableName + " ALTER COLUMN BankName nvarchar(50) NULL");
            db.ExecuteSQL("ALTER TABLE " + tableName + " ALTER COLUMN AcountNum varchar(26)");

            // The foreign keys from other tables that point at Personnel are dropped first,
            // because SQL Server refuses to drop a primary key that foreign keys still reference.
            // Each drop is caught separately, so a missing constraint does not block the others.
            try
            {
                db.ExecuteSQL("ALTER TABLE PersonnelExtraInfo DROP constraint FK_PersonnelExtraInfo_Personnel");
            }
            catch
            {
            }

            try
            {
                db.ExecuteSQL("ALTER TABLE LoanSurety DROP constraint FK_LoanSurety_Personnel");

            }
            catch
            {
            }

            try
            {
                db.ExecuteSQL("ALTER TABLE [LoanCenter-Personnel] DROP constraint [FK_LoanCenter-Personnel_Personnel]");
            }
            catch
            {
            }

            try
            {
                db.ExecuteSQL("ALTER TABLE Member DROP constraint FK_Member_Personnel");
            }
            catch
            {
            }

            try
            {
                db.ExecuteSQL("ALTER TABLE VamZamen DROP constraint FK_VamZamen_Personnel");
            }
            catch
            {
            }

            // The primary key is dropped under the name PK_Personnel_1 and recreated further down
            // as PK_Personnel. On a database already upgraded, this drop fails quietly because no
            // constraint has the old name.
            try
            {
                db.ExecuteSQL("ALTER TABLE Personnel drop constraint PK_Personnel_1");
            }
            catch
            {
            }

            // Runs only after the key drops above, since a column inside a primary key cannot have
            // its type changed.
            try
            {
                db.ExecuteSQL("ALTER TABLE Personnel Alter Column PersonnelCode bigint NOT NULL");
            }
            catch
            {
            }

            // Recreates the clustered primary key on PersonnelCode. If a key with this name
            // already exists, the error is swallowed.
            try
            {
                db.ExecuteSQL("ALTER TABLE Personnel ADD CONSTRAINT [PK_Personnel] PRIMARY KEY CLUSTERED (PersonnelCode ASC)");
            }
            catch
            {
            }

            // Member.PersonelCode is set to bigint to match PersonnelCode. The foreign key added
            // at the end needs both sides to have the same type.
            try
            {
                db.ExecuteSQL("ALTER TABLE Member Alter Column PersonelCode bigint NOT NULL");
            }
            catch
            {
            }

            // The VamZamen primary key includes ZamenPersonCode, so it is dropped before that
            // column's type is changed and re-added just below.
            try
            {
                db.ExecuteSQL("ALTER TABLE VamZamen drop constraint PK_VamZamen");
            }
            catch
            {
            }

            try
            {
                db.ExecuteSQL("ALTER TABLE VamZamen Alter Column ZamenPersonCode bigint NOT NULL");
            }
            catch
            {
            }

            // Heir.ParentPersonnelCode is moved to bigint along with the other person-code
            // columns. No constraint on it is dropped or recreated here.
            try
            {
                db.ExecuteSQL("ALTER TABLE Heir Alter Column ParentPersonnelCode bigint NOT NULL");
            }
            catch
            {
            }

            // Recreates the composite key on VamId and ZamenPersonCode, after ZamenPersonCode has
            // been changed to bigint.
            try
            {
                db.ExecuteSQL("ALTER TABLE VamZamen ADD CONSTRAINT [PK_VamZamen] PRIMARY KEY CLUSTERED ([VamId] ASC, [ZamenPersonCode] ASC)");
            }
            catch
            {
            }

            // The foreign keys are added only after PK_Personnel exists and the referencing
            // columns are bigint. If either condition is not met, or the key already exists, the
            // failure is discarded.
            try
            {
                string cmd = " ALTER TABLE [dbo].[Member]  ADD  CONSTRAINT [FK_Member_Personnel] FOREIGN KEY([PersonelCode])  REFERENCES [dbo].[Personnel] ([PersonnelCode]) ";
                db.ExecuteSQL(cmd);
            }
            catch { }
            try
            {
                string cmd1 = " ALTER TABLE [dbo].[VamZamen]  ADD  CONSTRAINT [FK_VamZamen_Personnel] FOREIGN KEY([ZamenPersonCode])  REFERENCES [dbo].[Personnel] ([PersonnelCode]) ";
                db.ExecuteSQL(cmd1);
            }
            catch { }
        }
        /// <summary>
        /// Moves accountCode to bigint and adds three optional columns. It then uses a date check
        /// to decide whether to copy person names into account and document titles.
        /// </summary>
        private void AccountRepair(DBAccess db)
        {
            string tableName = TablesNames.accounts;

            db.RemoveCondition();
            db.ResetFieldCount();
            db.RemoveOrderBy();

            // The index named accountCode is dropped first, because SQL Server will not alter a
            // column an index depends on. If the index is absent, the error is ignored. It is not
            // recreated here.
            try
            {
                db.ExecuteSQL("DROP INDEX accountCode ON " + tableName);
            }
            catch
            { }
            db.ExecuteSQL("ALTER TABLE " + tableName + " ALTER COLUMN accountCode bigint NOT NULL");

            // accgroup, tabagheh and DaftarKolNum are added nullable with no fill, so existing
            // rows hold NULL.
            if (!ExistColumn(tableName, "accgroup"))
            {
                db.ExecuteSQL("ALTER TABLE " + tableName + " add accgroup int");
            }
            if (!ExistColumn(tableName, "tabagheh"))
            {
                db.ExecuteSQL("ALTER TABLE " + tableName + " add tabagheh int");
            }
            if (!ExistColumn(tableName, "DaftarKolNum"))
            {
                db.ExecuteSQL("ALTER TABLE " + tableName + " add DaftarKolNum bigint");
            }

            // Runs only while GetNowDateLong returns less than 14050101, and any SQL error is
            // swallowed.
            try
            {
                // UPDATE ... FROM joins each account to MemberAcountIDs and Personnel and sets its
                // title to FirstName, a space and LastName. It skips accounts whose title is empty
                // and people whose FirstName is empty. For example, FirstName Ali and LastName
                // Rezaei produce the title "Ali Rezaei".
                if (DateTimeManager.GetNowDateLong() < 14050101)
                    db.ExecuteSQL("update accounts set title =(p.FirstName + ' ' + p.LastName) from accounts a inner join MemberAcountIDs ma on a.accountId = ma.AccountID  inner join  Personnel p on p.PersonnelCode = ma.PersonelCode inner join accounts on accounts.accountId = a.accountId where a.title != '' and p.FirstName != '' ");
            }
            catch { }

            // Applies the same name copy to docFormals rows tied to those accounts, limited to
            // rows whose issueDate is at least 14040101. It has the same date check and the same
            // swallowed errors.
            try
            {
                if (DateTimeManager.GetNowDateLong() < 14050101)
                    db.ExecuteSQL("update docFormals set title =(p.FirstName + ' ' + p.LastName) from accounts a inner join MemberAcountIDs ma on a.accountId = ma.AccountID  inner join  Personnel p on p.PersonnelCode = ma.PersonelCode inner join docFormals on docFormals.accountId = a.accountId where a.title != '' and p.FirstName != '' and docFormals.issueDate >= 14040101");
            }
            catch { }
        }
        /// <summary>
        /// Adds three center-tracking columns and KarmozdMonth, all nullable with no fill. It also
        /// widens attachment to nvarchar(MAX) when that column exists, so a database without
        /// attachment is left unchanged.
        /// </summary>
        private void DocsRepair(DBAccess db)
        {
            string tableName = TablesNames.docs;

            db.RemoveCondition();
            db.ResetFieldCount();
            db.RemoveOrderBy();

            if (!ExistColumn(tableName, "SendToCenterState"))
            {
                db.ExecuteSQL("ALTER TABLE " + tableName + " ADD SendToCenterState tinyint ");
            }
            if (!ExistColumn(tableName, "SendToCenterDate"))
            {
                db.ExecuteSQL("ALTER TABLE " + tableName + " ADD SendToCenterDate int ");
            }
            if (!ExistColumn(tableName, "FromCenterDeliveryDate"))
            {
                db.ExecuteSQL("ALTER TABLE " + tableName + " ADD FromCenterDeliveryDate int ");
            }

            // This ALTER runs on every call that finds the column. Changing a column to the type
            // it already has is accepted, so repeated runs reach the same state.
            if (ExistColumn(tableName, "attachment"))
            {
                db.ExecuteSQL("alter table " + tableName + " alter column attachment nvarchar(MAX) ");
            }

            if (!ExistColumn(tableName, "KarmozdMonth"))
            {
                db.ExecuteSQL("ALTER TABLE " + tableName + " ADD KarmozdMonth int NULL");
            }
            
        }
        /// <summary>
        /// Uses the same steps as AccountRepair: drop the accountCode index if present, ignoring
        /// failure, then change accountCode to bigint NOT NULL. This ALTER is not caught, so it
        /// fails if any row holds NULL.
        /// </summary>
        private void DocRowsRepair(DBAccess db)
        {
            string tableName = TablesNames.docRows;

            db.RemoveCondition();
            db.ResetFieldCount();
            db.RemoveOrderBy();

            try
            {
                db.ExecuteSQL("DROP INDEX accountCode ON " + tableName);
            }
            catch
            { }

            db.ExecuteSQL("ALTER TABLE " + tableName + " ALTER COLUMN accountCode bigint NOT NULL");
        }
        /// <summary>
        /// Same index drop and bigint change, applied to the docMiddles table.
        /// </summary>
        private void DocMiddlesRepair(DBAccess db)
        {
            string tableName = TablesNames.docMiddles;

            db.RemoveCondition();
            db.ResetFieldCount();
            db.RemoveOrderBy();

            try
            {
                db.ExecuteSQL("DROP INDEX accountCode ON " + tableName);
            }
            catch
            { }

            db.ExecuteSQL("ALTER TABLE " + tableName + " ALTER COLUMN accountCode bigint NOT NULL");
        }
        /// <summary>
        /// Same index drop and bigint change as the other document tables. It also makes rowOrder
        /// NOT NULL, which requires every existing row to have a rowOrder value.
        /// </summary>
        private void DocFormalsRepair(DBAccess db)
        {
            string tableName = TablesNames.docFormals;

            db.RemoveCondition();
            db.ResetFieldCount();
            db.RemoveOrderBy();

            try
            {
                db.ExecuteSQL("DROP INDEX accountCode ON " + tableName);
            }
            catch
            { }

            db.ExecuteSQL("ALTER TABLE " + tableName + " ALTER COLUMN accountCode bigint NOT NULL");
            db.ExecuteSQL("ALTER TABLE " + tableName + " ALTER COLUMN rowOrder int NOT NULL");
        }
        /// <summary>
        /// Adds relatedId and ReqNum to the license table when they are missing. Both are left
        /// nullable with no starting values.
        /// </summary>
        private void LicenseRepair(DBAccess db)
        {
            string tableName = TablesNames.License;

            db.RemoveCondition();
            db.ResetFieldCount();
            db.RemoveOrderBy();


            if (!ExistColumn(tableName, "relatedId"))
            {
                db.ExecuteSQL("ALTER TABLE " + tableName + " ADD relatedId bigint");
            }

            if (!ExistColumn(tableName, "ReqNum"))
            {
                db.ExecuteSQL("ALTER TABLE " + tableName + " ADD ReqNum nvarchar(50)");
            }
        }
        #endregion
    }
}
