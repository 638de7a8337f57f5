using System;
using System.Data;

namespace common
{
    partial class DatabaseUpdater
    {
        /// <summary>
        /// Creates Heir (one row per heir of a personnel code, keyed by ID) when it is
        /// missing, adds every column the program reads or writes, and then makes the pair
        /// (ParentPersonnelCode, HeirRow) unique. Returns false when that constraint cannot be
        /// added because duplicate heirs exist; StartUpdate then runs RemoveDuplicateHeirs, which
        /// merges them and adds the constraint itself.
        /// </summary>
        private bool HeirRepair(DBAccess db)
        {
            string Table = "Heir";
            db.RemoveCondition();
            db.ResetFieldCount();
            db.RemoveOrderBy();

            if (!ExistTable(Table))
            {
                // ID is a plain bigint, not an identity: the callers take the next value with
                // GetProperValue("ID") and insert it themselves.
                string sql = "CREATE TABLE [dbo].[Heir](" +
                    "	[ID] [bigint] NOT NULL," +
                    "	[ParentPersonnelCode] [bigint] NOT NULL," +
                    "	[HeirRow] [int] NOT NULL," +
                    " CONSTRAINT [PK_Heir] PRIMARY KEY CLUSTERED " +
                    "(" +
                    "	[ID] ASC" +
                    ")WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]" +
                    ") ON [PRIMARY] ";
                db.ExecuteSQL(sql);
            }

            // The column checks run even when the table was created just above, so a new table and
            // an upgraded one end with the same columns. All of them allow NULL, so they can be
            // added to a table that already has rows.
            string[] columns = {
                "FirstName nvarchar(50)",
                "LastName nvarchar(50)",
                "Relation nvarchar(50)",
                "NetPay bigint",
                "AccountNum nvarchar(26)",
                "CreditorACID bigint",
                "DebtorACID bigint",
                "MembershipStartDate int",
                "MembershipEndDate int",
                "ShredShareAmount bigint",
                "ShredShareDate int",
                "DeductionsCodeID bigint",
                "SuspendState int",
                "SuspendOrder bigint",
                "HeirNum nvarchar(15)",
                "RequestNum nvarchar(50)",
                "PhoneNum nvarchar(100)",
                "Email nvarchar(100)",
                "Address nvarchar(250)",
                "AvordehAvalieh bigint",
                "SendToCenterState tinyint",
                "SendToCenterDate int"
            };
            foreach (string column in columns)
            {
                if (!ExistColumn(Table, column.Substring(0, column.IndexOf(' '))))
                    db.ExecuteSQL("ALTER TABLE " + Table + " ADD " + column);
            }

            // Same check as in MemberRepair: the constraint is looked up by name, so it is added
            // only once.
            db.SelectSql = "select * from sys.key_constraints where [name]=N'Heir_ParentPersonnelCode_HeirRow_UNIQUE'";
            DataSet ds = db.GetDataSet();
            db.Clear();
            if (commonFunction.isDataSetEmpty(ds))
            {
                try
                {
                    db.ExecuteSQL("ALTER TABLE Heir ADD CONSTRAINT Heir_ParentPersonnelCode_HeirRow_UNIQUE UNIQUE (ParentPersonnelCode, HeirRow)");
                }
                catch (Exception)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// EsterdadList is to Esterdads (capital refund requests) what VamList is to Vams: every
        /// refund with the person's name, unit, account number and region. Member refunds carry
        /// HeirRow -1, heir refunds the heir's row.
        /// </summary>
        private void EsterdadList_View_Repair(DBAccess db)
        {
            string View = "EsterdadList";
            db.RemoveCondition();
            db.ResetFieldCount();
            db.RemoveOrderBy();

            string sql =
            " (  SELECT     dbo.Personnel.PersonnelCode, dbo.Personnel.FirstName + ' ' + dbo.Personnel.LastName AS NameAndFamily, dbo.Personnel.OrganizationalUnitDesc,  " +
            "                       dbo.Personnel.AcountNum, dbo.ActiveRegions.Title AS RegionName, dbo.Esterdads.ID, dbo.Esterdads.MemberID, dbo.Esterdads.HeirId, dbo.Esterdads.ReqNum,  " +
            "                       dbo.Esterdads.RequestDate, dbo.Esterdads.EsterdadState, dbo.Esterdads.OrderNumber, dbo.Esterdads.PaymentAmount, dbo.Esterdads.PayDate,  " +
            "                       dbo.Esterdads.KasrCode, dbo.Esterdads.docId, dbo.ActiveRegions.Code AS RegionCode, dbo.ActiveRegions.ID AS RegionId, -1 AS HeirRow  " +
            "  FROM         dbo.Esterdads INNER JOIN  " +
            "                       dbo.Member ON dbo.Esterdads.MemberID = dbo.Member.ID INNER JOIN  " +
            "                       dbo.Personnel ON dbo.Member.PersonelCode = dbo.Personnel.PersonnelCode INNER JOIN  " +
            "                       dbo.ActiveRegions ON dbo.Personnel.AreaCodeID = dbo.ActiveRegions.ID  )  " +
            "  UNION  " +
            "  (  SELECT     dbo.Personnel.PersonnelCode, dbo.Heir.FirstName + ' ' + dbo.Heir.LastName AS NameAndFamily, dbo.Personnel.OrganizationalUnitDesc,  " +
            "                       dbo.Heir.AccountNum AS AcountNum, dbo.ActiveRegions.Title AS RegionName, dbo.Esterdads.ID, dbo.Esterdads.MemberID, dbo.Esterdads.HeirId, dbo.Esterdads.ReqNum,  " +
            "                       dbo.Esterdads.RequestDate, dbo.Esterdads.EsterdadState, dbo.Esterdads.OrderNumber, dbo.Esterdads.PaymentAmount, dbo.Esterdads.PayDate,  " +
            "                       dbo.Esterdads.KasrCode, dbo.Esterdads.docId, dbo.ActiveRegions.Code AS RegionCode, dbo.ActiveRegions.ID AS RegionId, dbo.Heir.HeirRow  " +
            "  FROM         dbo.Esterdads INNER JOIN  " +
            "                       dbo.Heir ON dbo.Esterdads.HeirId = dbo.Heir.ID INNER JOIN  " +
            "                       dbo.Personnel ON dbo.Heir.ParentPersonnelCode = dbo.Personnel.PersonnelCode INNER JOIN  " +
            "                       dbo.ActiveRegions ON dbo.Personnel.AreaCodeID = dbo.ActiveRegions.ID  )  ";

            if (!ExistView(View))
                db.ExecuteSQL("CREATE VIEW [dbo].[EsterdadList] " + " AS " + sql);
            else
                db.ExecuteSQL("ALTER VIEW EsterdadList " + " AS " + sql);
        }

        /// <summary>
        /// The refund requests that frmPayBackCapital, frmPickFromCapitalList,
        /// frmIncreaseMemberCapital and frmTahatorVamSepordeh read. They join it to MemberAcountIDs
        /// on MemberID, or to HeirAcountIDs on HeirID, and match KasrCode and AreaCodeID to
        /// KossooratCodes. MemberID is 0 on heir rows and HeirID 0 on member rows, because the
        /// grids convert both to numbers and take MemberID above zero to mean a member.
        /// ShredShareAmount is the person's share amount for the refund's deduction code. The
        /// Excel export of frmPayBackCapital removes or renames every column listed here.
        /// </summary>
        private void EsterdadRequestList_View_Repair(DBAccess db)
        {
            string View = "EsterdadRequestList";
            // A view can only be created over tables that exist, and MemberHeirDeductionsCodes
            // comes later in StartUpdate; on a new database it is created here first.
            if (!ExistTable("MemberHeirDeductionsCodes"))
                MemberDeductionsCodeRepair(db);
            db.RemoveCondition();
            db.ResetFieldCount();
            db.RemoveOrderBy();

            string sql =
            " (  SELECT     Esterdads.ID AS EsterdadId, Esterdads.MemberID, 0 AS HeirID, Member.creditorAcountID AS CredAccID, Esterdads.docId,  " +
            "              Esterdads.EsterdadState, Esterdads.OrderNumber,  " +
            "              isnull((select top 1 mhd.ShredShareAmount from MemberHeirDeductionsCodes mhd where mhd.memberID=Member.ID and mhd.DeductionsCodeID=Esterdads.KasrCode),0) AS ShredShareAmount,  " +
            "              Personnel.PersonnelCode, Personnel.FirstName, Personnel.LastName, Personnel.AreaCodeID, Personnel.AcountNum AS AccountNum,  " +
            "              Esterdads.PaymentAmount, -1 AS HeirRow, Esterdads.RequestDate, Esterdads.KasrCode, Member.MemberNum  " +
            "              FROM         Esterdads INNER JOIN  " +
            "                                     Member ON Esterdads.MemberID = Member.ID INNER JOIN  " +
            "                                     Personnel ON Member.PersonelCode = Personnel.PersonnelCode  )  " +
            " UNION  " +
            " (  SELECT     Esterdads.ID AS EsterdadId, 0 AS MemberID, Esterdads.HeirId AS HeirID, Heir.CreditorACID AS CredAccID, Esterdads.docId,  " +
            "              Esterdads.EsterdadState, Esterdads.OrderNumber,  " +
            "              isnull((select top 1 mhd.ShredShareAmount from MemberHeirDeductionsCodes mhd where mhd.HeirID=Heir.ID and mhd.DeductionsCodeID=Esterdads.KasrCode),0) AS ShredShareAmount,  " +
            "              Personnel.PersonnelCode, Heir.FirstName, Heir.LastName, Personnel.AreaCodeID, Heir.AccountNum,  " +
            "              Esterdads.PaymentAmount, Heir.HeirRow, Esterdads.RequestDate, Esterdads.KasrCode, Heir.HeirNum AS MemberNum  " +
            "              FROM         Esterdads INNER JOIN  " +
            "                                     Heir ON Esterdads.HeirId = Heir.ID INNER JOIN  " +
            "                                     Personnel ON Heir.ParentPersonnelCode = Personnel.PersonnelCode  )  ";

            if (!ExistView(View))
                db.ExecuteSQL("CREATE VIEW [dbo].[EsterdadRequestList] " + " AS " + sql);
            else
                db.ExecuteSQL("ALTER VIEW EsterdadRequestList " + " AS " + sql);
        }

        /// <summary>
        /// The loan remains moved into members' and heirs' accounts by the TransferLoanRemain
        /// vouchers (LoanCenterDocWorker.CreateDocTransferLoanRemain): each debit to a person's
        /// account, with its voucher. The one credit line of each voucher, on the transfer
        /// account, is not a person's remain and is left out.
        /// </summary>
        private void VamTransferRemain_View_Repair(DBAccess db)
        {
            string View = "VamTransferRemain";
            db.RemoveCondition();
            db.ResetFieldCount();
            db.RemoveOrderBy();

            string sql =
            " SELECT     docs.docId, docs.docNo, docs.fiscalYearId, docs.issueDate, docFormals.accountId, docFormals.debtor AS Amount  " +
            " FROM         docs INNER JOIN  " +
            "                      docRows ON docRows.docId = docs.docId INNER JOIN  " +
            "                      docMiddles ON docMiddles.docRowId = docRows.docRowId INNER JOIN  " +
            "                      docFormals ON docFormals.docMiddleId = docMiddles.docMiddleId  " +
            " WHERE     (docs.DocType = N'" + AccountingEngin.AccountingVariables.DocType_TransferLoanRemain + "') AND (docFormals.debtor > 0) ";

            if (!ExistView(View))
                db.ExecuteSQL("CREATE VIEW [dbo].[VamTransferRemain] " + " AS " + sql);
            else
                db.ExecuteSQL("ALTER VIEW VamTransferRemain " + " AS " + sql);
        }

        /// <summary>
        /// The capital remains moved into members' and heirs' accounts by the TransferCapitalRemain
        /// vouchers (LoanCenterDocWorker.CreateDocTransferCapitalRemain): each credit to a person's
        /// account, with its voucher. The one debit line on the transfer account is left out.
        /// </summary>
        private void CapitalTransferRemain_View_Repair(DBAccess db)
        {
            string View = "CapitalTransferRemain";
            db.RemoveCondition();
            db.ResetFieldCount();
            db.RemoveOrderBy();

            string sql =
            " SELECT     docs.docId, docs.docNo, docs.fiscalYearId, docs.issueDate, docFormals.accountId, docFormals.creditor AS Amount  " +
            " FROM         docs INNER JOIN  " +
            "                      docRows ON docRows.docId = docs.docId INNER JOIN  " +
            "                      docMiddles ON docMiddles.docRowId = docRows.docRowId INNER JOIN  " +
            "                      docFormals ON docFormals.docMiddleId = docMiddles.docMiddleId  " +
            " WHERE     (docs.DocType = N'" + AccountingEngin.AccountingVariables.DocType_TransferCapitalRemain + "') AND (docFormals.creditor > 0) ";

            if (!ExistView(View))
                db.ExecuteSQL("CREATE VIEW [dbo].[CapitalTransferRemain] " + " AS " + sql);
            else
                db.ExecuteSQL("ALTER VIEW CapitalTransferRemain " + " AS " + sql);
        }

        /// <summary>
        /// The banks of the bank files (Banks.LoadAllBanks, the bank combos of frmLoanPayed and
        /// frmReturnCapitalPayed). LoadAllBanks converts the three codes to numbers, so they are
        /// NOT NULL with 0 as default.
        /// </summary>
        private void BanksSettingRepair(DBAccess db)
        {
            string Table = "BanksSetting";
            db.RemoveCondition();
            db.ResetFieldCount();
            db.RemoveOrderBy();

            if (!ExistTable(Table))
            {
                string sql = "CREATE TABLE [dbo].[BanksSetting](" +
                    "	[ID] [bigint] NOT NULL," +
                    "	[Name] [nvarchar](100) NOT NULL," +
                    "	[OrganizationCode] [int] NOT NULL DEFAULT 0," +
                    "	[StageCode] [int] NOT NULL DEFAULT 0," +
                    "	[EmmployeeType] [nvarchar](50) NULL," +
                    "	[filialCode] [int] NOT NULL DEFAULT 0," +
                    " CONSTRAINT [PK_BanksSetting] PRIMARY KEY CLUSTERED " +
                    "(" +
                    "	[ID] ASC" +
                    ")WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]" +
                    ") ON [PRIMARY] ";
                db.ExecuteSQL(sql);
                // The banks the bank files are made for (LoanCenter.BanksType), so a new database can list them.
                string[] names = { "ملی", "صادرات", "ملت" };
                for (int i = 0; i < names.Length; i++)
                {
                    db.SetTableName(Table);
                    db.AddLong("ID", i + 1);
                    db.AddString("Name", names[i]);
                    db.Insert();
                    db.ResetFieldCount();
                }
            }
            else
            {
                // Existing rows get 0 in the added code columns.
                string[] columns = {
                    "OrganizationCode int NOT NULL DEFAULT 0",
                    "StageCode int NOT NULL DEFAULT 0",
                    "EmmployeeType nvarchar(50)",
                    "filialCode int NOT NULL DEFAULT 0"
                };
                foreach (string column in columns)
                {
                    if (!ExistColumn(Table, column.Substring(0, column.IndexOf(' '))))
                        db.ExecuteSQL("ALTER TABLE " + Table + " ADD " + column);
                }
            }
        }

        /// <summary>
        /// SendToCenter is one of the tables that CreateBackup and RestoreBackup copy, so it must
        /// exist. No code reads or writes its rows or names its columns; it gets a key and the two
        /// dates of a send that Member, Vams, Esterdads and docs also carry.
        /// </summary>
        private void SendToCenterRepair(DBAccess db)
        {
            string Table = "SendToCenter";
            db.RemoveCondition();
            db.ResetFieldCount();
            db.RemoveOrderBy();

            if (!ExistTable(Table))
            {
                string sql = "CREATE TABLE [dbo].[SendToCenter](" +
                    "	[ID] [bigint] NOT NULL," +
                    "	[SendToCenterDate] [int] NULL," +
                    "	[FromCenterDeliveryDate] [int] NULL," +
                    " CONSTRAINT [PK_SendToCenter] PRIMARY KEY CLUSTERED " +
                    "(" +
                    "	[ID] ASC" +
                    ")WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]" +
                    ") ON [PRIMARY] ";
                db.ExecuteSQL(sql);
            }
        }

        /// <summary>
        /// No stored procedure is named anywhere in the program: it creates none and calls none.
        /// So there is none to drop, and this step leaves the database as it is.
        /// </summary>
        private void DeleteStoreProcedures(DBAccess db)
        {
        }

        /// <summary>
        /// The split of each fiscal year's loan fee between the operators' salary (OperatorPart)
        /// and costs (CostPart), one row per year written by frmCreateNewFiscalYearDoc. monthNo is
        /// the month of older rows, which SalaryFileDocsRepair deletes on old databases.
        /// </summary>
        private void LoanInterestPartsRepair(DBAccess db)
        {
            string Table = "LoanInterestParts";
            db.RemoveCondition();
            db.ResetFieldCount();
            db.RemoveOrderBy();

            if (!ExistTable(Table))
            {
                string sql = "CREATE TABLE [dbo].[LoanInterestParts](" +
                    "	[fiscalYearId] [bigint] NOT NULL," +
                    "	[monthNo] [int] NULL," +
                    "	[OperatorPart] [bigint] NOT NULL," +
                    "	[CostPart] [bigint] NOT NULL" +
                    ") ON [PRIMARY] ";
                db.ExecuteSQL(sql);
            }
            else
            {
                string[] columns = { "monthNo int", "OperatorPart bigint", "CostPart bigint" };
                foreach (string column in columns)
                {
                    if (!ExistColumn(Table, column.Substring(0, column.IndexOf(' '))))
                        db.ExecuteSQL("ALTER TABLE " + Table + " ADD " + column);
                }
            }
        }

        /// <summary>
        /// The help topics that frmHelp lists by title. Created empty.
        /// </summary>
        private void HelpTitlesRepair(DBAccess db)
        {
            string Table = "helpTitles";
            db.RemoveCondition();
            db.ResetFieldCount();
            db.RemoveOrderBy();

            if (!ExistTable(Table))
            {
                string sql = "CREATE TABLE [dbo].[helpTitles](" +
                    "	[ID] [int] NOT NULL," +
                    "	[Title] [nvarchar](250) NOT NULL," +
                    " CONSTRAINT [PK_helpTitles] PRIMARY KEY CLUSTERED " +
                    "(" +
                    "	[ID] ASC" +
                    ")WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]" +
                    ") ON [PRIMARY] ";
                db.ExecuteSQL(sql);
            }
        }

        /// <summary>
        /// Which help topics belong to which form (by the form's Name), as frmHelp joins them.
        /// Created empty.
        /// </summary>
        private void HelpFormForwardRepair(DBAccess db)
        {
            string Table = "helpFormForward";
            db.RemoveCondition();
            db.ResetFieldCount();
            db.RemoveOrderBy();

            if (!ExistTable(Table))
            {
                string sql = "CREATE TABLE [dbo].[helpFormForward](" +
                    "	[FormName] [nvarchar](100) NOT NULL," +
                    "	[HelpTitleId] [int] NOT NULL," +
                    " CONSTRAINT [PK_helpFormForward] PRIMARY KEY CLUSTERED " +
                    "(" +
                    "	[FormName] ASC," +
                    "	[HelpTitleId] ASC" +
                    ")WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]" +
                    ") ON [PRIMARY] ";
                db.ExecuteSQL(sql);
            }
        }

        /// <summary>
        /// The text of each help topic, in lines ordered by RowOrder, as frmHelp shows it. Created
        /// empty.
        /// </summary>
        private void HelpContentRepair(DBAccess db)
        {
            string Table = "helpContent";
            db.RemoveCondition();
            db.ResetFieldCount();
            db.RemoveOrderBy();

            if (!ExistTable(Table))
            {
                string sql = "CREATE TABLE [dbo].[helpContent](" +
                    "	[HelpTitleId] [int] NOT NULL," +
                    "	[RowOrder] [int] NOT NULL," +
                    "	[Content] [nvarchar](max) NOT NULL," +
                    " CONSTRAINT [PK_helpContent] PRIMARY KEY CLUSTERED " +
                    "(" +
                    "	[HelpTitleId] ASC," +
                    "	[RowOrder] ASC" +
                    ")WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]" +
                    ") ON [PRIMARY] ";
                db.ExecuteSQL(sql);
            }
        }

        /// <summary>
        /// The amounts that a manual repayment voucher took off each loan's remain
        /// (frmSaveManualPayments), so DocWorker.DeleteDoc can add them back.
        /// </summary>
        private void ManuallyPaymentLoanRemainRepair(DBAccess db)
        {
            string Table = "ManuallyPaymentLoanRemain";
            db.RemoveCondition();
            db.ResetFieldCount();
            db.RemoveOrderBy();

            if (!ExistTable(Table))
            {
                string sql = "CREATE TABLE [dbo].[ManuallyPaymentLoanRemain](" +
                    "	[DocId] [bigint] NOT NULL," +
                    "	[VamId] [bigint] NOT NULL," +
                    "	[Amount] [bigint] NOT NULL" +
                    ") ON [PRIMARY] ";
                db.ExecuteSQL(sql);
            }
            else
            {
                string[] columns = { "DocId bigint", "VamId bigint", "Amount bigint" };
                foreach (string column in columns)
                {
                    if (!ExistColumn(Table, column.Substring(0, column.IndexOf(' '))))
                        db.ExecuteSQL("ALTER TABLE " + Table + " ADD " + column);
                }
            }
        }

        /// <summary>
        /// Links each cheque to the voucher line it was issued on (DocWorker.SaveDoc):
        /// RelatetedLevel tells whether RelatetedId is a docRows, docMiddles or docFormals id.
        /// </summary>
        private void ChequeDocRelationRepair(DBAccess db)
        {
            string Table = "ChequeDocRelation";
            db.RemoveCondition();
            db.ResetFieldCount();
            db.RemoveOrderBy();

            if (!ExistTable(Table))
            {
                string sql = "CREATE TABLE [dbo].[ChequeDocRelation](" +
                    "	[DocID] [bigint] NOT NULL," +
                    "	[RelatetedLevel] [int] NOT NULL," +
                    "	[RelatetedId] [bigint] NOT NULL," +
                    "	[ChequeId] [bigint] NOT NULL" +
                    ") ON [PRIMARY] ";
                db.ExecuteSQL(sql);
            }
            else
            {
                string[] columns = { "DocID bigint", "RelatetedLevel int", "RelatetedId bigint", "ChequeId bigint" };
                foreach (string column in columns)
                {
                    if (!ExistColumn(Table, column.Substring(0, column.IndexOf(' '))))
                        db.ExecuteSQL("ALTER TABLE " + Table + " ADD " + column);
                }
            }
        }

        /// <summary>
        /// Maps a region code (ActiveRegions.Code) to its province in StateCode, as
        /// Regions.GetRegionSazmanName looks it up. Created empty.
        /// </summary>
        private void AreaCodeRepair(DBAccess db)
        {
            string Table = "AreaCode";
            db.RemoveCondition();
            db.ResetFieldCount();
            db.RemoveOrderBy();

            if (!ExistTable(Table))
            {
                string sql = "CREATE TABLE [dbo].[AreaCode](" +
                    "	[AreaCodeID] [nvarchar](10) NOT NULL," +
                    "	[StateCodeID] [int] NOT NULL," +
                    " CONSTRAINT [PK_AreaCode] PRIMARY KEY CLUSTERED " +
                    "(" +
                    "	[AreaCodeID] ASC" +
                    ")WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]" +
                    ") ON [PRIMARY] ";
                db.ExecuteSQL(sql);
            }
        }

        /// <summary>
        /// The loan list that LoanManager.GetLoans/GetLoansAsDataTable, frmPayLoans and
        /// frmRequestList read for every fund except 2300, which reads VamRequestList. Their GROUP
        /// BY lists and the comment in frmPayLoans say the two views have the same columns, so the
        /// rows are built the same way: Vams.* with the member's or heir's name, region, account
        /// number, HeirRow (-1 for a member), membership number and the debit and credit sums of
        /// the account for the loan's deduction code.
        /// </summary>
        private void VamRequestList2_View_Repair(DBAccess db)
        {
            string View = "VamRequestList2";
            db.RemoveCondition();
            db.ResetFieldCount();
            db.RemoveOrderBy();

            string sql =
            " (  SELECT     Vams.*, Personnel.PersonnelCode, Personnel.FirstName, Personnel.LastName,  " +
            "              Personnel.AreaCodeID, Personnel.AcountNum  AS AccountNum, -1 AS HeirRow,Member.MemberNum,   " +
            "   (select sum(debtor) from docFormals df inner join MemberAcountIDs  ma on df.accountId=ma.AccountID inner join KossooratCodes kc on ma.KossoratCodeID=kc.ID where ma.MemberId=Member.ID and kc.Code=vams.GhestCode  ) soorathesabdebt,   " +
            "   (select sum(creditor) from docFormals df inner join MemberAcountIDs  ma on df.accountId=ma.AccountID inner join KossooratCodes kc on ma.KossoratCodeID=kc.ID where ma.MemberId=Member.ID and kc.Code=vams.GhestCode  ) soorathesabcred   " +
            "              FROM         Vams INNER JOIN  " +
            "                                     Member ON Vams.MemberID = Member.ID INNER JOIN  " +
            "                                     Personnel ON Member.PersonelCode = Personnel.PersonnelCode  )  " +
            " UNION  " +
            " (  SELECT     Vams.*, Personnel.PersonnelCode, Heir.FirstName, Heir.LastName,   " +
            "               Personnel.AreaCodeID, Heir.AccountNum, Heir.HeirRow,Heir.HeirNum as MemberNum ,   " +
            "    (select sum(debtor) from docFormals df inner join HeirAcountIDs  ma on df.accountId=ma.AccountID inner join KossooratCodes kc on ma.KossoratCodeID=kc.ID where ma.HeirID=Heir.ID and kc.Code=vams.GhestCode  ) soorathesabdebt,  " +
            "   (select sum(creditor) from docFormals df inner join HeirAcountIDs  ma on df.accountId=ma.AccountID inner join KossooratCodes kc on ma.KossoratCodeID=kc.ID where ma.HeirID=Heir.ID and kc.Code=vams.GhestCode  ) soorathesabcred   " +
            "              FROM         Vams INNER JOIN  " +
            "                                     Heir ON Vams.HeirID = Heir.ID INNER JOIN  " +
            "                                     Personnel ON Heir.ParentPersonnelCode = Personnel.PersonnelCode  )  ";

            if (!ExistView(View))
                db.ExecuteSQL("CREATE VIEW [dbo].[VamRequestList2] " + " AS " + sql);
            else
                db.ExecuteSQL("ALTER VIEW VamRequestList2 " + " AS " + sql);
        }
    }
}
