/*
 * Brings an existing SQL Server database up to the schema this program expects, with one repair
 * method per table or view. Each method works through the DBAccess object passed in and starts
 * with the same three reset calls. Before each CREATE or ADD it checks ExistTable, ExistColumn or
 * ExistView, so running it again skips objects that already exist. Statements that may fail on
 * some databases, such as dropping a constraint that may be absent, sit in empty catch blocks so
 * the method carries on. A few steps also move data: Member dates, LoanCenter-Personnel type codes
 * and vams fee fields, some of them gated by the stored database version.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;


namespace common
{
    partial class DatabaseUpdater
    {
       
        /// <summary>
        /// Updates the Member table: drops old foreign keys, widens or adds columns, ensures a
        /// unique constraint on PersonelCode and rewrites some MembershipStartDate values. It
        /// returns false only when adding that unique constraint throws; every step after that
        /// point is then skipped. An exception from a statement outside a try block is not caught
        /// here.
        /// </summary>
        private bool MemberRepair(DBAccess db)
        {
            string Table = "Member";
            // Every repair method begins with these three calls on the shared db before it issues
            // its own statements, so each method starts from the same db state whichever method
            // ran before it.
            db.RemoveCondition();
            db.ResetFieldCount();
            db.RemoveOrderBy();
            // The catch is empty so the method continues when the constraint does not exist, which
            // is the normal case on a database already updated.
            try
            {
                db.ExecuteSQL("ALTER TABLE " + Table + " DROP constraint FK_Member_DeductionsCode");
            }
            catch
            {

            }

       
            // This runs on every call, with no existence check, and makes RequestNum nullable as
            // nvarchar(50).
            db.ExecuteSQL("ALTER TABLE " + Table + " ALTER COLUMN RequestNum nvarchar(50) NULL ");
            
            // The three columns below are added without a default, so rows that already exist hold
            // NULL in them.
            if (!ExistColumn(Table, "SendToCenterState"))
            {
                db.ExecuteSQL("ALTER TABLE " + Table + " ADD SendToCenterState tinyint ");
            }

            if (!ExistColumn(Table, "SendToCenterDate"))
            {
                db.ExecuteSQL("ALTER TABLE " + Table + " ADD SendToCenterDate int ");
            }

            if (!ExistColumn(Table, "FromCenterDeliveryDate"))
            {
                db.ExecuteSQL("ALTER TABLE " + Table + " ADD FromCenterDeliveryDate int ");
            }
     
            // A missing MemberNum is added as nullable; an existing one is resized to
            // nvarchar(15). The resize is outside any try block, so it fails whenever a stored
            // value is longer than 15 characters.
            if (!ExistColumn(Table, "MemberNum"))
            {
                db.ExecuteSQL("ALTER TABLE " + Table + " ADD MemberNum nvarchar(15) NULL");
            }
            else
            {
                db.ExecuteSQL("ALTER TABLE " + Table + " ALTER COLUMN MemberNum nvarchar(15) ");
            }

            // The constraint is looked up by name in sys.key_constraints, so it is added only
            // once, however many times this method runs.
            db.SelectSql = "select * from sys.key_constraints where [name]=N'Member_PersonelCode_UNIQUE'";
            DataSet ds = db.GetDataSet();
            
            if (commonFunction.isDataSetEmpty(ds))
            {

                try
                {

                    // Adding the constraint fails if two Member rows share a PersonelCode. The
                    // method then returns false at once, and the account column changes, foreign
                    // key drops, AvordehAvalieh column and date rewrites below are not reached.
                    db.ExecuteSQL("ALTER TABLE Member ADD CONSTRAINT Member_PersonelCode_UNIQUE UNIQUE (PersonelCode)");
                }
                catch (Exception)
                {
                    return false;
                }
            }


            // Each column is altered to nullable bigint only when it exists, because ALTER COLUMN
            // on a missing column would throw outside a try block.
            if (ExistColumn(Table, "creditorAcountID"))
            {
                db.ExecuteSQL("ALTER TABLE " + Table + " ALTER COLUMN creditorAcountID bigint NULL ");
            }

            if (ExistColumn(Table, "DebtorAcountID"))
            {
                db.ExecuteSQL("ALTER TABLE " + Table + " ALTER COLUMN DebtorAcountID bigint NULL ");
            }

            // Both constraints on the account columns are dropped one at a time, each in its own
            // try, so a missing first constraint does not stop the drop of the second.
            try
            {
                db.ExecuteSQL("ALTER TABLE " + Table + " DROP constraint FK_Member_accounts");
            }
            catch
            {

            }

            try
            {
                db.ExecuteSQL("ALTER TABLE " + Table + " DROP constraint FK_Member_accounts1");
            }
            catch
            {

            }

            // The new column is set to 0 right after it is added, so older rows do not keep NULL
            // in it. Because the UPDATE is inside the same branch, later runs never reset values
            // already stored.
            if (ExistTable(Table))
            {
                if (!ExistColumn(Table, "AvordehAvalieh"))
                {
                    db.ExecuteSQL("ALTER TABLE " + Table + " ADD AvordehAvalieh bigint");
                    db.ExecuteSQL("UPDATE " + Table + " SET AvordehAvalieh=0");
                }
            }
            try
            {
                // Values strictly between 800000 and 999999 get 13000000 added; for example 880512
                // becomes 13880512. The results are at least 13800000, so the next update, which
                // only touches values below 13159999, leaves them alone.
                db.ExecuteSQL("update Member set MembershipStartDate= MembershipStartDate+13000000 "+
               "where MembershipStartDate<999999 and MembershipStartDate>800000");
            }
            catch
            {

            }

            try{
            // Values strictly between 13000000 and 13159999 have 13000000 taken off, are
            // multiplied by 100 and get 1 added. For example 13001388 becomes 1388 * 100 + 1 =
            // 138801.
            db.ExecuteSQL("update Member set MembershipStartDate= (MembershipStartDate-13000000) *100 +1 "+
               "where MembershipStartDate>13000000 and MembershipStartDate<13159999");
            }
            catch
            {

            }

            // Reaching this line means the unique constraint was either present already or was
            // added successfully.
            return true;
        }

        /// <summary>
        /// Creates the VamZamen table with its keys when it is missing, then adds any of five
        /// optional nvarchar columns that are absent. The table's composite key pairs a VamId with
        /// a ZamenPersonCode, so one Vams row can list several ZamenPersonCode values, each only
        /// once.
        /// </summary>
        private void VamZamenRepair(DBAccess db)
        {
            string Table = "VamZamen";
            db.RemoveCondition();
            db.ResetFieldCount();
            db.RemoveOrderBy();

            if (!ExistTable(Table))
            {
                // The clustered primary key on (VamId, ZamenPersonCode) rejects a second row with
                // the same pair.
                string sql = " CREATE TABLE [dbo].[VamZamen](" +
                    "	[VamId] [bigint] NOT NULL," +
                    "	[ZamenPersonCode] [varchar](10) COLLATE SQL_Latin1_General_CP1_CI_AS NOT NULL," +
                    
                 " CONSTRAINT [PK_VamZamen] PRIMARY KEY CLUSTERED " +
                 "(" +
                    "	[VamId] ASC," +
                    "	[ZamenPersonCode] ASC" +
                    ")WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]" +
                ") ON [PRIMARY] " ;

                db.ExecuteSQL(sql);
             

                // This foreign key needs a Personnel table with a PersonnelCode column, and
                // ZamenPersonCode values must match existing PersonnelCode values. It has no
                // cascade, so a referenced Personnel row cannot be deleted while VamZamen still
                // points to it.
                sql = " ALTER TABLE [dbo].[VamZamen]  WITH CHECK ADD  CONSTRAINT [FK_VamZamen_Personnel] FOREIGN KEY([ZamenPersonCode])" +
                    "REFERENCES [dbo].[Personnel] ([PersonnelCode]) ";
                db.ExecuteSQL(sql);

                // With ON DELETE CASCADE, deleting a Vams row removes its VamZamen rows as well;
                // ON UPDATE CASCADE carries a changed Vams ID into VamId.
                sql = " ALTER TABLE [dbo].[VamZamen]  WITH CHECK ADD  CONSTRAINT [FK_VamZamen_Vams] FOREIGN KEY([VamId])" +
                    "REFERENCES [dbo].[Vams] ([ID])" +
                    " ON UPDATE CASCADE" +
                    " ON DELETE CASCADE " ;
                    

                db.ExecuteSQL(sql);
            }

            db.RemoveCondition();
            
            // The following checks also run on a database where the table already existed, which
            // is how older VamZamen tables gain these columns. Each column is nullable, so
            // existing rows get NULL.
            if (!ExistColumn(Table, "ChequeSerialNo"))
            {
                db.ExecuteSQL("ALTER TABLE " + Table + " ADD ChequeSerialNo nvarchar(100) NULL ");

            }

            if (!ExistColumn(Table, "ChequeAmount"))
            {
                db.ExecuteSQL("ALTER TABLE " + Table + " ADD ChequeAmount nvarchar(100) NULL ");

            }
            if (!ExistColumn(Table, "SafteSerialNo"))
            {
                db.ExecuteSQL("ALTER TABLE " + Table + " ADD SafteSerialNo nvarchar(100) NULL ");

            }
            if (!ExistColumn(Table, "SafteAmount"))
            {
                db.ExecuteSQL("ALTER TABLE " + Table + " ADD SafteAmount nvarchar(100) NULL ");

            }
            if (!ExistColumn(Table, "Comment"))
            {
                db.ExecuteSQL("ALTER TABLE " + Table + " ADD Comment nvarchar(200) NULL ");

            }

           
        }

        /// <summary>
        /// Drops the DeductionsCode table whenever it exists, so after this runs the table is gone
        /// on every database. SQL Server refuses DROP TABLE while a foreign key still references
        /// the table, so any such constraint must be dropped first, as MemberRepair does with
        /// FK_Member_DeductionsCode.
        /// </summary>
        private void DeductionsCodeRepair(DBAccess db)
        {
            string Table = "DeductionsCode";
            db.RemoveCondition();
            db.ResetFieldCount();
            db.RemoveOrderBy();
          
            if (ExistTable(Table))
            {
                string sql = " Drop Table  " + Table;

                db.ExecuteSQL(sql);
            }
          
           


        }



        /// <summary>
        /// Creates VamRemainView only when no view of that name exists. An existing view is never
        /// altered, so a change to this SQL text does not reach databases that already have the
        /// view, unlike VamList and VamRequestList, which are altered on every run.
        /// </summary>
        private void VamRemainViewRepair(DBAccess db)
        {
            string View = "VamRemainView";
            db.RemoveCondition();
            db.ResetFieldCount();
            db.RemoveOrderBy();
            if (!ExistView(View))
            {
                // The view groups vams rows with loanstate 8 by memberId, giving a loan count and
                // the summed remainamount. It keeps a member when that sum differs from debtor
                // minus creditor over the docformals rows of the member's DebtorAcountID, or when
                // the sum is 0. For example, remaining 500 against 700 - 300 = 400 is kept. When
                // the member has no docformals rows the subquery yields NULL, the <> test is not
                // true, and the member is kept only if the sum is 0.
                string sql = "CREATE VIEW [dbo].[VamRemainView] " +
                    " AS "+

                    "select memberid, count(Id) as vamscount, sum(remainamount) As rem , "+ 
                    "    (select  sum(creditor) as debt from docformals where accountid in ("+
		            "		select DebtorAcountID from member where member.id = vams.memberid) ) as creditorAmount "+
	
                    "from vams "+
                    " where (loanstate = " + 8.ToString() + ")"+ 
                    " group by memberId "+
                    " having ("+
		            "		(sum(remainamount) <> (select  (sum(debtor)-sum(creditor)) as debt from docformals where accountid in ("+
		            "		select DebtorAcountID from member where member.id = vams.memberid) ))"+
		            "		)or(sum(remainamount)=0)" ;
                db.ExecuteSQL(sql);
                
            }
        }

        /// <summary>
        /// Creates Form3 when it is missing, then rebuilds its primary key so that it includes
        /// HeirRow, and adds five nullable columns. The primary key is dropped and added again on
        /// every run, including the run that has just created the table.
        /// </summary>
        private void Form3Repair(DBAccess db)
        {
            string Table = "Form3";
            db.RemoveCondition();
            db.ResetFieldCount();
            db.RemoveOrderBy();
            string sql;
            if (!ExistTable(Table))
            {

                // HeirRow is created nullable here; the steps below fill its NULLs and make it NOT
                // NULL before it can become part of the key.
                sql = "CREATE TABLE [dbo].[Form3](" +
                "	[PersonCode] [bigint] NOT NULL," +
                "	[KasrCode] [int] NOT NULL," +
                "	[ActionTypeId] [int] NOT NULL," +
                "	[ApplyDate] [int] NOT NULL," +
                "	[Amount] [bigint] NULL," +
                "	[AllAmount] [bigint] NULL," +
                "	[RemainAmount] [bigint] NULL," +
                "	[HeirRow] [int] NULL," +
                "	[IsBaz] [tinyint] NOT NULL," +
                "	[RegionCode] [bigint] NOT NULL," +
                "	[IsSend] [tinyint] NOT NULL, "+
              
            " CONSTRAINT [PK_Form3] PRIMARY KEY CLUSTERED " +
            "(" +
                "	[PersonCode] ASC," +
                "	[KasrCode] ASC" +
            ")WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]" +
        ") ON [PRIMARY] ";

                db.ExecuteSQL(sql);
                
            }
            try
            {
                // The old key on (PersonCode, KasrCode) has to go before a key with the same name
                // PK_Form3 can be added below. The catch covers a database where it is already
                // missing.
                db.ExecuteSQL("alter table " + Table + " drop CONSTRAINT PK_Form3");
            }
            catch
            {
            }



            try
            {
                // SQL Server does not allow a nullable column in a primary key. So NULL HeirRow
                // values are first set to -1, the column is then made NOT NULL, and only after
                // that is the key added. If any statement throws, for example because two rows
                // share the same PersonCode, HeirRow and KasrCode, the rest of this block is
                // skipped and Form3 stays without a primary key.
                db.ExecuteSQL("update " + Table + " set HeirRow=-1 where heirrow is null");
                db.ExecuteSQL("alter table form3 alter column heirrow [int] NOT NULL");
                sql = "alter table " + Table + " add  CONSTRAINT [PK_Form3] PRIMARY KEY CLUSTERED " +
                                    "(" +
                    "	[PersonCode] ASC," +
                                    "	[HeirRow] ASC," +
                                    "	[KasrCode] ASC" +
                                    ")";
                db.ExecuteSQL(sql);
            }
            catch
            {
            }



            // These columns are added as nullable, so rows that already exist get NULL in each of
            // them.
            if (!ExistColumn(Table, "VamNo"))
            {
                
                db.ExecuteSQL("ALTER TABLE " + Table + " ADD VamNo bigint NULL");
              
                
            }
  
            if (!ExistColumn(Table, "MonthNo"))
            {

                db.ExecuteSQL("ALTER TABLE " + Table + " ADD MonthNo tinyint NULL");


            }

            if (!ExistColumn(Table, "CreateDate"))
            {

                db.ExecuteSQL("ALTER TABLE " + Table + " ADD CreateDate int NULL");


            }

            if (!ExistColumn(Table, "CreateTime"))
            {

                db.ExecuteSQL("ALTER TABLE " + Table + " ADD CreateTime int NULL");


            }

            if (!ExistColumn(Table, "KarmozdMonth"))
            {

                db.ExecuteSQL("ALTER TABLE " + Table + " ADD KarmozdMonth int NULL");


            }


        }

        /// <summary>
        /// Creates Form3Behind only when it is missing and never changes it afterwards. Its ID
        /// column is NOT NULL and is not an identity column, so any code that inserts rows must
        /// supply unique ID values itself.
        /// </summary>
        private void Form3BehindRepair(DBAccess db)
        {
            string Table = "Form3Behind";
            db.RemoveCondition();
            db.ResetFieldCount();
            db.RemoveOrderBy();

            if (!ExistTable(Table))
            {

                string sql = "CREATE TABLE [dbo].[Form3Behind](" +
            "	[ID] [bigint] NOT NULL," +
            "	[PersonCode] [bigint] NOT NULL," +
            "	[KasrCode] [int] NOT NULL," +
            "	[ActionTypeId] [int] NOT NULL," +
            "	[ApplyDate] [int] NOT NULL," +
            "	[Amount] [bigint] NULL," +
            "	[AllAmount] [bigint] NULL," +
            "	[RemainAmount] [bigint] NULL," +
            "	[HeirRow] [int] NULL," +
            "	[docId] [bigint] NOT NULL," +
            "	[MonthNo] [tinyint] NOT NULL," +
            "	[Form3Operation] [tinyint] NOT NULL," +
            "	[IssueDate] [int] NULL," +
            "	[IssueTime] [int] NULL," +
            
         " CONSTRAINT [PK_Form3Behind] PRIMARY KEY CLUSTERED " +
         "(" +
            "	[ID] ASC" +
            ")WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]" +
        ") ON [PRIMARY] ";

                db.ExecuteSQL(sql);
                
            }
            
        }

        /// <summary>
        /// Adds two nullable int columns to LoanCenter if they are absent and tries to make Name a
        /// non-null nvarchar(150). Unlike most tables here, LoanCenter is not checked with
        /// ExistTable, so the column checks assume the table is present.
        /// </summary>
        private void LoanCenterRepair(DBAccess db)
        {
            string Table = "LoanCenter";
            db.RemoveCondition();
            db.ResetFieldCount();
            db.RemoveOrderBy();


            if (!ExistColumn(Table, "CertificateNumber"))
            {
                db.ExecuteSQL("ALTER TABLE " + Table + " ADD CertificateNumber int NULL");
            }

            if (!ExistColumn(Table, "CertificateNumber64"))
            {
                db.ExecuteSQL("ALTER TABLE " + Table + " ADD CertificateNumber64 int NULL");
            }
            // Altering Name to NOT NULL fails while any row holds NULL in it; the empty catch then
            // leaves the column unchanged and the method ends normally.
            try
            {
                db.ExecuteSQL("ALTER TABLE " + Table + " Alter Column Name nvarchar(150) NOT NULL");
            }
            catch
            {
            }
           
           
        }

        /// <summary>
        /// Creates SallaryPayment when it is missing, then adds docId. Because the column check
        /// sits outside the create branch, it also covers tables created before docId existed. ID
        /// is a plain NOT NULL bigint with no identity, so inserts must supply it.
        /// </summary>
        private void SallaryPaymentRepair(DBAccess db)
        {
            string Table = "SallaryPayment";
            db.RemoveCondition();
            db.ResetFieldCount();
            db.RemoveOrderBy();

            if (!ExistTable(Table))
            {
                string sql =
                "CREATE TABLE [dbo].[SallaryPayment](" +
                    "	[ID] [bigint] NOT NULL," +
                    "	[NameAndFamily] [nvarchar](50) COLLATE SQL_Latin1_General_CP1_CI_AS NOT NULL," +
                    "	[PersonCode] [bigint] NOT NULL," +
                    "	[IssueDate] [int] NOT NULL," +
                    "	[FiscalYearId] [int] NOT NULL," +
                    "	[Amount] [bigint] NOT NULL," +
                    "	[CooperatingType] [int] NOT NULL, " +

                 " CONSTRAINT [PK_SallaryPayment] PRIMARY KEY CLUSTERED " +
                 "(" +
                    "	[ID] ASC" +

                 ")WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]" +
             ") ON [PRIMARY] ";
                db.ExecuteSQL(sql);
            }
            // docId is added without NOT NULL or a default, so existing rows get NULL.
            if (!ExistColumn(Table, "docId"))
            {
                db.ExecuteSQL("ALTER TABLE " + Table + " ADD docId bigint");
            }

        }

        /// <summary>
        /// Creates SallaryFilesContents if it is missing. Unlike the other tables created in this
        /// class, it has no primary key, so the schema does not stop two identical rows from being
        /// stored.
        /// </summary>
        private void SallaryFilesContentsRepair(DBAccess db)
        {
            db.RemoveCondition();
            db.ResetFieldCount();
            db.RemoveOrderBy();
            string Table="SallaryFilesContents";
            db.SetTableName(Table);

            if (!ExistTable(Table))
            {
                string sql =
                "CREATE TABLE [dbo].[SallaryFilesContents](" +
                "	[FileYear] [smallint] NOT NULL," +
                "	[FileMonth] [tinyint] NOT NULL," +
                "	[PayDate] [int] NOT NULL," +
                "	[PersonCode] [int] NOT NULL," +
                "	[HeirRow] [tinyint] NOT NULL," +
                "	[KasrCode] [smallint] NOT NULL," +
                "	[Amount] [bigint] NOT NULL," +
                "	[AllAmount] [bigint] NOT NULL," +
            "	[RemainAmount] [bigint] NOT NULL " +
                ") ON [PRIMARY] ";
                db.ExecuteSQL(sql);

            }

        }

        /// <summary>
        /// Creates ChoosePersonsView only when it is missing. As with VamRemainView, an existing
        /// view is left as it is.
        /// </summary>
        private void ChoosePersonsViewRepair(DBAccess db)
        {
            string View = "ChoosePersonsView";
            db.RemoveCondition();
            db.ResetFieldCount();
            db.RemoveOrderBy();
            if (!ExistView(View))
            {
                // There is one row per Personnel row that has a matching ActiveRegions row; the
                // INNER JOIN drops personnel whose AreaCodeID matches no region. IsMember is 1
                // when any Member row for the person has a NULL MembershipEndDate. IsRepealMember
                // looks only at the single row TOP 1 returns. The member fields such as
                // CurrentMemberID and SuspendState come from separate TOP 1 subqueries without
                // ORDER BY, so with several Member rows per person the query does not fix which
                // row each value comes from.
                string sql = "CREATE VIEW [dbo].[ChoosePersonsView] " +
                    " AS " +
                    "	SELECT  p.PersonnelCode, p.PersonnelCode + ' - ' + p.LastName + ' ' + p.FirstName AS Title, p.FirstName, p.LastName," +
                    "                       p.BirthCertificate, p.FatherName, p.NetPayments,                       " +
                    "                       p.NetHokm, p.SumTotal, (CASE WHEN EXISTS                           " +
                    "                           (SELECT     p.PersonnelCode                              " +
                    "                               FROM         dbo.Member AS m                              " +
                    "                               WHERE     ((MembershipEndDate IS NULL) AND (m.PersonelCode = p.PersonnelCode))) THEN 1 ELSE 0 END) AS IsMember," +
                    "                         (CASE WHEN                           " +
                    "                           (SELECT     TOP 1 m.MembershipEndDate                              " +
                    "                               FROM         dbo.Member AS m                              " +
                    "                               WHERE     (m.PersonelCode = p.PersonnelCode)) IS NOT NULL THEN 1 ELSE 0 END) AS IsRepealMember," +
                    "                      p.Address, p.PhoneNum, p.Email, p.EmployeeTypeTitle,                        " +
                    "                        p.NationalCode, p.Sex, p.BirthDate, p.BirthPlace, p.SalaryDate, p.BankCode, p.BankName, p.AcountNum, p.AreaCodeID, p.OrganizationalUnitDesc," +
                    "                       CAST                           " +
                    "                           ((SELECT     TOP (1) ID                               " +
                    "                               FROM          dbo.Member AS m                               " +
                    "                               WHERE      (PersonelCode = p.PersonnelCode)) AS BIGINT) AS CurrentMemberID, CAST                           " +
                    "                           ((SELECT     TOP (1) SuspendOrder                               " +
                    "                               FROM          dbo.Member AS m2                               " +
                    "                               WHERE      (PersonelCode = p.PersonnelCode)) AS BIGINT) AS SuspendOrder, CAST                           " +
                    "                           ((SELECT     TOP (1) SuspendState                               " +
                    "                               FROM          dbo.Member AS m3                               " +
                    "                               WHERE      (PersonelCode = p.PersonnelCode)) AS INT) AS SuspendState, CAST                           " +
                    "                           ((SELECT     TOP (1) creditorAcountID                               " +
                    "                               FROM          dbo.Member AS m3                               " +
                    "                               WHERE      (PersonelCode = p.PersonnelCode)) AS BIGINT) AS creditorAcountID, CAST                           " +
                    "                           ((SELECT     TOP (1) DebtorAcountID                               " +
                    "                               FROM          dbo.Member AS m4                               " +
                    "                               WHERE      (PersonelCode = p.PersonnelCode)) AS BIGINT) AS DebtorAcountID, ar.DebtorAcountID AS RegionDebtorACID,                        " +
                    "                        ar.CreditorAccountID AS RegionCreditorACID, p.IsDead, ar.Code AS RegionCode " +
                    " FROM         dbo.Personnel AS p INNER JOIN                       " +
                    "                       dbo.ActiveRegions AS ar ON ar.ID = p.AreaCodeID";
                   
                db.ExecuteSQL(sql);
            }
        }

        /// <summary>
        /// Creates VamGhestRange with a clustered key on ID only when the table is missing.
        /// Existing tables are not changed.
        /// </summary>
        private void VamGhestRangeRepair(DBAccess db)
        {
            string Table = "VamGhestRange";
            db.RemoveCondition();
            db.ResetFieldCount();
            db.RemoveOrderBy();

            if (!ExistTable(Table))
            {
                string sql =
                " CREATE TABLE [dbo].[VamGhestRange](" +
                    "	[ID] [int] NOT NULL," +
                    "	[ToAmount] [bigint] NOT NULL," +
                    "	[GhestCount] [int] NOT NULL, " +

                 " CONSTRAINT [PK_VamGhestRange] PRIMARY KEY CLUSTERED " +
                 "(" +
                    "	[ID] ASC" +
                 ")WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]" +
             ") ON [PRIMARY] " ;
                db.ExecuteSQL(sql);
            }


        }

        /// <summary>
        /// Widens ActiveRegions.Title, adds two bank code columns, drops two account foreign keys,
        /// and then, depending on the LoanCenter ID, zeroes fee fields in vams.
        /// </summary>
        private void ActiveRegionRepair(DBAccess db)
        {
            string Table = "ActiveRegions";
            db.RemoveCondition();
            db.ResetFieldCount();
            db.RemoveOrderBy();


            // The catch leaves Title unchanged when the NOT NULL alter fails, for example when
            // some Title values are NULL.
            try
            {
                db.ExecuteSQL("ALTER TABLE " + Table + " Alter Column Title nvarchar(150) NOT NULL");
            }
            catch
            {
            }

            if (!ExistColumn(Table, "BankBranchCode"))
            {
                db.ExecuteSQL("ALTER TABLE " + Table + " ADD BankBranchCode int");
            }
            if (!ExistColumn(Table, "BankOrganizationCode"))
            {
                db.ExecuteSQL("ALTER TABLE " + Table + " ADD BankOrganizationCode int");
            }
            // Here the existence test is done in SQL with IF EXISTS on sys.foreign_keys, so no try
            // block is needed. The drop runs only when the named key belongs to dbo.ActiveRegions.
            db.ExecuteSQL("IF EXISTS (SELECT * FROM sys.foreign_keys WHERE object_id = OBJECT_ID(N'FK_ActiveRegions_accounts1') AND parent_object_id = OBJECT_ID(N'[dbo].[ActiveRegions]'))" +
"  BEGIN  " +
"ALTER TABLE dbo.ActiveRegions DROP CONSTRAINT FK_ActiveRegions_accounts1;"+
" END");
db.ExecuteSQL("IF EXISTS (SELECT * FROM sys.foreign_keys WHERE object_id = OBJECT_ID(N'FK_ActiveRegions_accounts') AND parent_object_id = OBJECT_ID(N'[dbo].[ActiveRegions]'))" +
"  BEGIN  " +
"ALTER TABLE dbo.ActiveRegions DROP CONSTRAINT FK_ActiveRegions_accounts;" +
" END");
// The db state is reset again before the switch to LoanCenter, so no condition or ordering set up
// for ActiveRegions carries over into the ID lookup.
db.RemoveCondition();
db.ResetFieldCount();
db.RemoveOrderBy();
db.SetTableName("LoanCenter");
long id = db.GetLong("ID");
LoanCenter.Regions lr = new LoanCenter.Regions();
// When the ID is not in lstKarmozdWayBankMarkazi, IndexOf returns -1 and the update below runs.
if (lr.lstKarmozdWayBankMarkazi.IndexOf(id) < 0)
{

   // The UPDATE has no WHERE clause, so it sets KarmozdDivision, PayMonth and KarmozdFee to 0 on
   // every vams row, and does so again on every run where the ID check passes.
   db.ExecuteSQL("update vams set KarmozdDivision=0,PayMonth=0,KarmozdFee=0 " );
  
}

        }

        /// <summary>
        /// Drops a foreign key on [LoanCenter-Personnel]. On databases whose version is below
        /// 13890604 it also renumbers CooperatingTypeID values and deletes some rows. The table
        /// name includes brackets because it contains a hyphen.
        /// </summary>
        private void LoanCenterPersonnelRepair(DBAccess db)
        {
            string Table = "[LoanCenter-Personnel]";
            db.RemoveCondition();
            db.ResetFieldCount();
            db.RemoveOrderBy();
            try
            {
                db.ExecuteSQL("ALTER TABLE " + Table + " DROP constraint [FK_LoanCenter-Personnel_CooperatingType]");
            }
            catch
            {
            }
            // The version test gates the whole data migration, so databases at or above 13890604
            // keep their CooperatingTypeID values unchanged.
            if (GetDatabaseVersion() < 13890604)
            {
                // The order of these three updates matters. Rows with 4 move to 3 before rows with
                // 64 move to 4. If the 64 update ran first, those rows would be caught by the 4
                // update and end up as 3.
                db.ExecuteSQL("UPDATE " + Table + " SET CooperatingTypeID=3 WHERE CooperatingTypeID=4");
                db.ExecuteSQL("UPDATE " + Table + " SET CooperatingTypeID=4 WHERE CooperatingTypeID=64");
                db.ExecuteSQL("UPDATE " + Table + " SET CooperatingTypeID=9 WHERE CooperatingTypeID=16");

                // Each of these three updates picks one PersonnelID that still has type 8, through
                // TOP 1 without ORDER BY, and moves that person's type 8 rows to 5, then 6, then
                // 7. Because each update changes the rows it matched, the next one picks a
                // different person, if any remain with type 8.
                db.ExecuteSQL("UPDATE " + Table + " SET CooperatingTypeID=5 WHERE (CooperatingTypeID=8) AND" +
                "(PersonnelID IN(SELECT TOP 1 PersonnelID FROM [LoanCenter-Personnel] WHERE CooperatingTypeID=8 ))");

                db.ExecuteSQL("UPDATE " + Table + " SET CooperatingTypeID=6 WHERE (CooperatingTypeID=8) AND" +
                "(PersonnelID IN(SELECT TOP 1 PersonnelID FROM [LoanCenter-Personnel] WHERE CooperatingTypeID=8 ))");
                db.ExecuteSQL("UPDATE " + Table + " SET CooperatingTypeID=7 WHERE (CooperatingTypeID=8) AND" +
                "(PersonnelID IN(SELECT TOP 1 PersonnelID FROM [LoanCenter-Personnel] WHERE CooperatingTypeID=8 ))");

                // For each type from 1 to 8 in turn, the rows with that type belonging to one
                // PersonnelID, chosen by TOP 1 among rows with that type, are deleted. If no row
                // has the type, the subquery is empty and nothing is deleted.
                db.ExecuteSQL("DELETE FROM [LoanCenter-Personnel] WHERE (CooperatingTypeID=1) AND" +
                "(PersonnelID IN(SELECT TOP 1 PersonnelID FROM [LoanCenter-Personnel] WHERE CooperatingTypeID=1 ))");
                db.ExecuteSQL("DELETE FROM [LoanCenter-Personnel] WHERE (CooperatingTypeID=2) AND" +
                "(PersonnelID IN(SELECT TOP 1 PersonnelID FROM [LoanCenter-Personnel] WHERE CooperatingTypeID=2 ))");
                db.ExecuteSQL("DELETE FROM [LoanCenter-Personnel] WHERE (CooperatingTypeID=3) AND" +
                "(PersonnelID IN(SELECT TOP 1 PersonnelID FROM [LoanCenter-Personnel] WHERE CooperatingTypeID=3 ))");
                db.ExecuteSQL("DELETE FROM [LoanCenter-Personnel] WHERE (CooperatingTypeID=4) AND" +
                "(PersonnelID IN(SELECT TOP 1 PersonnelID FROM [LoanCenter-Personnel] WHERE CooperatingTypeID=4 ))");
                db.ExecuteSQL("DELETE FROM [LoanCenter-Personnel] WHERE (CooperatingTypeID=5) AND" +
                "(PersonnelID IN(SELECT TOP 1 PersonnelID FROM [LoanCenter-Personnel] WHERE CooperatingTypeID=5 ))");
                db.ExecuteSQL("DELETE FROM [LoanCenter-Personnel] WHERE (CooperatingTypeID=6) AND" +
                "(PersonnelID IN(SELECT TOP 1 PersonnelID FROM [LoanCenter-Personnel] WHERE CooperatingTypeID=6 ))");
                db.ExecuteSQL("DELETE FROM [LoanCenter-Personnel] WHERE (CooperatingTypeID=7) AND" +
                "(PersonnelID IN(SELECT TOP 1 PersonnelID FROM [LoanCenter-Personnel] WHERE CooperatingTypeID=7 ))");
                db.ExecuteSQL("DELETE FROM [LoanCenter-Personnel] WHERE (CooperatingTypeID=8) AND" +
                "(PersonnelID IN(SELECT TOP 1 PersonnelID FROM [LoanCenter-Personnel] WHERE CooperatingTypeID=8 ))");
          
            }
          

          


        }

        /// <summary>
        /// Adds three bigint sum columns to SalaryFileDocs when they are missing. For older
        /// database versions it also deletes some LoanInterestParts rows.
        /// </summary>
        private void SalaryFileDocsRepair(DBAccess db)
        {
            string Table = "SalaryFileDocs";
            db.RemoveCondition();
            db.ResetFieldCount();
            db.RemoveOrderBy();

            if (!ExistColumn(Table, "GhestSum"))
            {
                db.ExecuteSQL("ALTER TABLE " + Table + " ADD GhestSum bigint");
            }
            if (!ExistColumn(Table, "PareSahamSum"))
            {
                db.ExecuteSQL("ALTER TABLE " + Table + " ADD PareSahamSum bigint");
            }

            // The first eight characters of Variables.dbVersion are read as a number, so a version
            // string shorter than eight characters or with non-digits there throws. For example
            // "1389061201" gives 13890612, which is at most 13890614, so the delete runs. It
            // removes rows with FiscalYearId 1 and monthNo 0 or 11.
            if (Convert.ToInt64(Variables.dbVersion.ToString().Substring(0, 8)) <= 13890614)
            {
                db.ExecuteSQL("DELETE FROM LoanInterestParts WHERE (FiscalYearId=1)AND((monthNo=0)or(monthNo=11))");
            }

            if (!ExistColumn(Table, "KarmozdSum"))
            {
                db.ExecuteSQL("ALTER TABLE " + Table + " ADD KarmozdSum bigint");
            }

            
        }

        /// <summary>
        /// Creates EventsLog only when it is missing. Every column is NOT NULL and ID is not an
        /// identity, so each insert must supply all nine values, including a unique ID.
        /// </summary>
        private void EventsLogRepair(DBAccess db)
        {
            string Table = "EventsLog";
            db.RemoveCondition();
            db.ResetFieldCount();
            db.RemoveOrderBy();

            if (!ExistTable(Table))
            {
                string sql =
                    "CREATE TABLE [dbo].[EventsLog](" +
                    "	[ID] [bigint] NOT NULL," +
                    "	[tableName] [nvarchar](50) COLLATE SQL_Latin1_General_CP1_CI_AS NOT NULL," +
                    "	[pkId] [bigint] NOT NULL," +
                    "	[Code] [bigint] NOT NULL," +
                    "	[title] [nvarchar](250) COLLATE SQL_Latin1_General_CP1_CI_AS NOT NULL," +
                    "	[issueDate] [int] NOT NULL," +
                    "	[issueTime] [int] NOT NULL," +
                    "	[operation] [tinyint] NOT NULL," +
                    "	[username] [nvarchar](50) COLLATE SQL_Latin1_General_CP1_CI_AS NOT NULL,"+

                 " CONSTRAINT [PK_EventsLog] PRIMARY KEY CLUSTERED " +
                 "(" +
                    "	[ID] ASC" +

                 ")WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]" +
                ") ON [PRIMARY] " ;
                db.ExecuteSQL(sql);
            }

        }


        /// <summary>
        /// Rebuilds the VamList view on every run, using CREATE when it is missing and ALTER
        /// otherwise. Databases therefore always end up with the definition below.
        /// </summary>
        private void VamList_View_Repair(DBAccess db)
        {
            string View = "VamList";
            db.RemoveCondition();
            db.ResetFieldCount();
            db.RemoveOrderBy();

            // The first branch lists loans of members, with HeirRow fixed at -1. The second lists
            // loans taken through Heir rows, with the name and account number taken from the heir.
            // Both branches must keep the same columns in the same order. VarizAmount is
            // PaymentAmount minus KarmozdAmount, so 1000000 - 20000 gives 980000. UNION, not UNION
            // ALL, drops rows that are identical in every column.
            string sql = 
            " (  SELECT     dbo.Personnel.PersonnelCode, dbo.Personnel.FirstName + ' ' + dbo.Personnel.LastName AS NameAndFamily, dbo.Personnel.OrganizationalUnitDesc,  " +
            "                       dbo.Personnel.AcountNum, dbo.ActiveRegions.Title AS RegionName, dbo.Vams.ID, dbo.Vams.MemberID, dbo.Vams.HeirId, dbo.Vams.ReqNum,  " +
            "                       dbo.Vams.RequestDate, dbo.Vams.RequestAmount, dbo.Vams.LoanState, dbo.Vams.OrderNumber, dbo.Vams.PaymentAmount, dbo.Vams.RemainAmount,  " +
            "                       dbo.Vams.GhestCode, dbo.Vams.GhestAmount, dbo.Vams.GhestCount, dbo.Vams.LastGhestYear, dbo.Vams.LastGhestMonth, dbo.Vams.LastGhestAmount,  " +
            "                       dbo.Vams.FinishDate, dbo.Vams.PayDate, dbo.ActiveRegions.Code AS RegionCode, dbo.ActiveRegions.ID AS RegionId,  " +
            "                       dbo.Vams.PaymentAmount - dbo.Vams.KarmozdAmount AS VarizAmount, -1 AS HeirRow  " +
            "  FROM         dbo.Vams INNER JOIN  " +
            "                       dbo.Member ON dbo.Vams.MemberID = dbo.Member.ID INNER JOIN  " +
            "                       dbo.Personnel ON dbo.Member.PersonelCode = dbo.Personnel.PersonnelCode INNER JOIN  " +
            "                       dbo.ActiveRegions ON dbo.Personnel.AreaCodeID = dbo.ActiveRegions.ID  )  " +
            "  UNION  " +
            "  (  SELECT     dbo.Personnel.PersonnelCode, dbo.Heir.FirstName + ' ' + dbo.Heir.LastName AS NameAndFamily, dbo.Personnel.OrganizationalUnitDesc,  " +
            "                        dbo.Heir.AccountNum AS AcountNum, dbo.ActiveRegions.Title AS RegionName, dbo.Vams.ID, dbo.Vams.MemberID, dbo.Vams.HeirID, dbo.Vams.ReqNum, dbo.Vams.RequestDate,  " +
            "                        dbo.Vams.RequestAmount, dbo.Vams.LoanState, dbo.Vams.OrderNumber, dbo.Vams.PaymentAmount, dbo.Vams.RemainAmount, dbo.Vams.GhestCode,  " +
            "                        dbo.Vams.GhestAmount, dbo.Vams.GhestCount, dbo.Vams.LastGhestYear, dbo.Vams.LastGhestMonth, dbo.Vams.LastGhestAmount, dbo.Vams.FinishDate,  " +
            "                        dbo.Vams.PayDate, dbo.ActiveRegions.Code AS RegionCode, dbo.ActiveRegions.ID AS RegionId,  " +
            "                        dbo.Vams.PaymentAmount - dbo.Vams.KarmozdAmount AS VarizAmount, Heir.HeirRow  " +
            "  FROM         dbo.Vams INNER JOIN  " +
            "                       dbo.Heir ON dbo.Vams.HeirID = dbo.Heir.ID INNER JOIN  " +
            "                       dbo.Personnel ON dbo.Heir.ParentPersonnelCode = dbo.Personnel.PersonnelCode INNER JOIN  " +
            "                                           dbo.ActiveRegions ON dbo.Personnel.AreaCodeID = dbo.ActiveRegions.ID  )  " ;

            // The same body text is reused for both statements, so CREATE and ALTER cannot drift
            // apart.
            if (!ExistView(View))
            {
                sql = "CREATE VIEW [dbo].[VamList] " +
                    " AS "+ sql;
                   
                db.ExecuteSQL(sql);
            }
            else {
                sql = "ALTER VIEW VamList " +
                    " AS " + sql;
                db.ExecuteSQL(sql);
            }
        }

        /// <summary>
        /// Rebuilds VamRequestList on every run, using CREATE or ALTER as needed, like VamList.
        /// </summary>
        private void VamRequestList_View_Repair(DBAccess db)
        {
            string View = "VamRequestList";
            db.RemoveCondition();
            db.ResetFieldCount();
            db.RemoveOrderBy();

            // Both branches start with Vams.*, so their column counts stay equal even when Vams
            // gains columns, but an ALTER is needed for new Vams columns to show in the view. The
            // two subqueries total debtor and creditor over the docFormals rows whose account is
            // linked to the member, or to the heir, through a KossooratCodes row whose Code equals
            // the loan's GhestCode. When no row matches, SUM gives NULL rather than 0.
            string sql =
            " (  SELECT     Vams.*, Personnel.PersonnelCode, Personnel.FirstName, Personnel.LastName,  "+
            "              Personnel.AreaCodeID, Personnel.AcountNum  AS AccountNum, -1 AS HeirRow,Member.MemberNum,   "+
            "   (select sum(debtor) from docFormals df inner join MemberAcountIDs  ma on df.accountId=ma.AccountID inner join KossooratCodes kc on ma.KossoratCodeID=kc.ID where ma.MemberId=Member.ID and kc.Code=vams.GhestCode  ) soorathesabdebt,   "+
            "   (select sum(creditor) from docFormals df inner join MemberAcountIDs  ma on df.accountId=ma.AccountID inner join KossooratCodes kc on ma.KossoratCodeID=kc.ID where ma.MemberId=Member.ID and kc.Code=vams.GhestCode  ) soorathesabcred   "+
            "              FROM         Vams INNER JOIN  "+
            "                                     Member ON Vams.MemberID = Member.ID INNER JOIN  "+
            "                                     Personnel ON Member.PersonelCode = Personnel.PersonnelCode  )  "+
            " UNION  "+
            " (  SELECT     Vams.*, Personnel.PersonnelCode, Heir.FirstName, Heir.LastName,   "+
            "               Personnel.AreaCodeID, Heir.AccountNum, Heir.HeirRow,Heir.HeirNum as MemberNum ,   "+
            "    (select sum(debtor) from docFormals df inner join HeirAcountIDs  ma on df.accountId=ma.AccountID inner join KossooratCodes kc on ma.KossoratCodeID=kc.ID where ma.HeirID=Heir.ID and kc.Code=vams.GhestCode  ) soorathesabdebt,  "+
            "   (select sum(creditor) from docFormals df inner join HeirAcountIDs  ma on df.accountId=ma.AccountID inner join KossooratCodes kc on ma.KossoratCodeID=kc.ID where ma.HeirID=Heir.ID and kc.Code=vams.GhestCode  ) soorathesabcred   "+
            "              FROM         Vams INNER JOIN  "+
            "                                     Heir ON Vams.HeirID = Heir.ID INNER JOIN  "+
            "                                     Personnel ON Heir.ParentPersonnelCode = Personnel.PersonnelCode  )  " ;


            // An existing view is altered rather than dropped and created again.
            if (!ExistView(View))
            {
                sql = "CREATE VIEW [dbo].[VamRequestList] " +
                    " AS " + sql;
                db.ExecuteSQL(sql);
            }
            else
            {
                sql = "ALTER VIEW VamRequestList " +
                    " AS " + sql;
                db.ExecuteSQL(sql);
            }
        }


    
    }
}
