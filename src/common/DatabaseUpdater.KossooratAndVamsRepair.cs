/*
 * Brings database tables to an expected schema and seed data: each repair method creates its table
 * when it is missing, adds missing columns, and backfills or reseeds rows. Every method works
 * through the one DBAccess passed in, which carries condition, field and order-by state from call
 * to call, so most methods clear that state first. Most steps are guarded by ExistTable or
 * ExistColumn checks so a second run skips them. Some steps run on every call: the Conflict table
 * rebuild, the CooperatingType reseed and the memberId nullability changes. VamsRepair also sets
 * the shared LoanManager.LoanFee and AppSetting.SandooghType from the Setting table, and shows a
 * progress form while it numbers loans.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using common;
using LoanCenter;

namespace common
{
    partial class DatabaseUpdater
    {
         /// <summary>
         /// Ensures the Conflict table and its RegionCode and KasrCode columns exist, then rebuilds
         /// the table into a fresh copy on every call so that all columns sit in the declared order
         /// and the ID identity starts again from 1.
         /// </summary>
         private void ConflictRepair(DBAccess db )
        {
            string tableName = "Conflict";
             // The shared db object may still hold a condition, field list or order-by from an
             // earlier repair; clearing them keeps them out of the statements below.
             db.RemoveCondition();
             db.ResetFieldCount();
             db.RemoveOrderBy();
             if (!ExistTable(tableName))
             {
                 string sql = @"CREATE TABLE [dbo].[Conflict](
	                        [PersonnelCode] [varchar](10) NOT NULL,
                            [KasrCode] [int] ,
	                        [ConflicType] [nvarchar](50) NOT NULL,
	                        [CurrentValue] [bigint] NOT NULL,
	                        [NewValue] [bigint] NOT NULL,
	                        [ID] [bigint] IDENTITY(1,1) NOT NULL,
	                        [RegionCode] [bigint] NULL, PRIMARY KEY CLUSTERED 
                        (
	                        [ID] ASC
                        )
                        ) ON [PRIMARY]";
                 db.ExecuteSQL(sql);
             }

             // Tables created by older schemas may lack these columns, and the copy into Conflict2
             // below names both, so they must exist before it runs.
             if( !ExistColumn( tableName, "RegionCode" ) )
             {
                 db.ExecuteSQL( "ALTER TABLE " + tableName + " ADD RegionCode bigint" );
             }

             if( !ExistColumn( tableName, "KasrCode" ) )
             {
                 db.ExecuteSQL( "ALTER TABLE " + tableName + " ADD KasrCode int" );
             }

            // Conflict2 gets the same definition as Conflict; its rows are filled from Conflict,
            // which is then dropped, and Conflict2 is renamed to take its place.
            db.ExecuteSQL(@"CREATE TABLE [dbo].[Conflict2](
	                        [PersonnelCode] [varchar](10) NOT NULL,
                            [KasrCode] [int] ,
	                        [ConflicType] [nvarchar](50) NOT NULL,
	                        [CurrentValue] [bigint] NOT NULL,
	                        [NewValue] [bigint] NOT NULL,
	                        [ID] [bigint] IDENTITY(1,1) NOT NULL,
	                        [RegionCode] [bigint] NULL, PRIMARY KEY CLUSTERED 
                        (
	                        [ID] ASC
                        )
                        ) ON [PRIMARY]");

            // ID is left out of the column list, so the IDENTITY column of Conflict2 numbers the
            // copied rows afresh from 1. Nothing is copied when Conflict has no rows.
            db.ExecuteSQL(@"IF EXISTS ( SELECT  *
                                    FROM    dbo.[Conflict] ) 
                            INSERT  INTO dbo.[Conflict2] ([PersonnelCode],[KasrCode],[ConflicType],[CurrentValue],[NewValue],[RegionCode] )
                                                    SELECT  [PersonnelCode],[KasrCode],[ConflicType],[CurrentValue],[NewValue],[RegionCode]
                                                     FROM    dbo.Conflict TABLOCKX");

            // The drop is guarded by a lookup in INFORMATION_SCHEMA.TABLES so it only runs when a
            // base table named Conflict exists; the rename below needs that name to be free.
            db.ExecuteSQL(@" IF EXISTS ( SELECT 1 FROM INFORMATION_SCHEMA.TABLES 
                                   WHERE TABLE_TYPE='BASE TABLE' 
                                   AND TABLE_NAME='Conflict' ) 
                        DROP TABLE dbo.Conflict");

            db.ExecuteSQL(" Exec sp_rename 'Conflict2', 'Conflict'");
        }

        /// <summary>
        /// Creates OrganizationUnit only when it is missing; an existing table is left unchanged.
        /// </summary>
        private void OrganizationUnitRepair(DBAccess db)
        {
            string tableName = "OrganizationUnit";
            db.RemoveCondition();
            db.ResetFieldCount();
            db.RemoveOrderBy();
            if (!ExistTable(tableName))
            {
                string sql = @"CREATE TABLE [dbo].[OrganizationUnit](
	                            [OuCode] [bigint] NULL,
	                            [OuTitle] [nvarchar](150) NULL) ON [PRIMARY]";
                db.ExecuteSQL(sql);
                // The named default constraint makes OuCode 0 on inserts that omit it, even though
                // the column itself allows NULL.
                sql = @"ALTER TABLE [dbo].[OrganizationUnit] ADD  CONSTRAINT [DF_OrganizationUnit_OuCode]  DEFAULT ((0)) FOR [OuCode]";
                db.ExecuteSQL(sql);
            }
        }

        /// <summary>
        /// Clears the CooperatingType lookup table and reseeds it on every call, so the nine rows
        /// with IDs 1 to 9 and their fixed titles are restored whatever was stored before.
        /// </summary>
        private void CooperatingTypeRepair(DBAccess db)
        {
            string tableName = "CooperatingType";
            db.RemoveCondition();
            db.ResetFieldCount();
            db.RemoveOrderBy();

            db.SetTableName(tableName);
            // The conditions were cleared just above, so no filter left over from an earlier
            // repair on the shared db object applies to this Delete.
            db.Delete( );

            // The N prefix marks each title as a Unicode literal, so the non-Latin text keeps its
            // characters when stored.
            db.ExecuteSQL("INSERT INTO  " + tableName + " ([ID] ,[title]) VALUES (1  ,N'رئيس هيت مديره'  ) ");
            db.ExecuteSQL("INSERT INTO  " + tableName + " ([ID] ,[title]) VALUES (2  ,N'مدير عامل'  ) ");
            db.ExecuteSQL("INSERT INTO  " + tableName + " ([ID] ,[title]) VALUES (3  ,N'خزانه دار'  ) ");
            db.ExecuteSQL("INSERT INTO  " + tableName + " ([ID] ,[title]) VALUES (4  ,N'بازرس'  ) ");
            db.ExecuteSQL("INSERT INTO  " + tableName + " ([ID] ,[title]) VALUES (5  ,N'عضو انتخابي 1'  ) ");
            db.ExecuteSQL("INSERT INTO  " + tableName + " ([ID] ,[title]) VALUES (6  ,N'عضو انتخابي 2'  ) ");
            db.ExecuteSQL("INSERT INTO  " + tableName + " ([ID] ,[title]) VALUES (7  ,N'عضو انتخابي 3'  ) ");
            db.ExecuteSQL("INSERT INTO  " + tableName + " ([ID] ,[title]) VALUES (8  ,N'عضو انتخابي 4'  ) ");
            db.ExecuteSQL("INSERT INTO  " + tableName + " ([ID] ,[title]) VALUES (9  ,N'عوامل اجرائي'  ) ");
        }

        /// <summary>
        /// Creates KossooratCodes, seeding it from the DeductionsCode table the first time, then
        /// ensures each later column exists with its default, and finally points member deduction
        /// codes at a valid code for their region.
        /// </summary>
        private void KossooratCodesRepair(DBAccess db)
        {
            string tableName = "KossooratCodes";
            db.RemoveCondition();
            db.ResetFieldCount();
            db.RemoveOrderBy();

            try
            {
                // Dropping the member foreign key may fail, for example when the constraint does
                // not exist; the empty catch lets the repair go on in that case.
                db.ExecuteSQL("ALTER TABLE Member DROP constraint FK_Member_DeductionsCode");
            }catch
            {}
            
            string sql;
            if (!ExistTable(tableName))
            {
                // The new table has no IDENTITY column, and its Comment column uses a Latin
                // collation.
                sql = @"CREATE TABLE [dbo].[KossooratCodes](
  	[ID] [int]  NOT NULL,
  	[Code] [int] NOT NULL,
  	[accountId] [bigint] NOT NULL,
  	[IsGhest] [tinyint] NOT NULL,
  	[RegionId] [bigint] NOT NULL,
  	[Comment] [nvarchar](100) COLLATE SQL_Latin1_General_CP1_CI_AS NOT NULL,
   CONSTRAINT [PK_KossooratCodes] PRIMARY KEY CLUSTERED 
  (
  	[ID] ASC
  )
  ) ON [PRIMARY] ";
                db.ExecuteSQL(sql);
                
                // DeductionsCode is read in full, and the table name is then switched back so the
                // Insert calls below write into KossooratCodes.
                db.SetTableName( "DeductionsCode" );

                DataSet DeductionsCodeDS = db.GetDataSet();

                db.SetTableName( tableName );
                if (!commonFunction.isDataSetEmpty(DeductionsCodeDS))
                {
                    // The two lists hold the codes already inserted, one list for loan codes and
                    // one for membership codes, so each code is written once per run.
                    List<long> movosatlco = new List<long>();
                    List<long> azayean = new List<long>();

                    // Each DeductionsCode row can yield two KossooratCodes rows: its LoanCode with
                    // IsGhest 1 and its MemberShipCode with IsGhest 0. Only positive codes are
                    // used, and accountId and Comment start as 0 and empty.
                    foreach ( DataRow dr in DeductionsCodeDS.Tables[0].Rows )
                    {
                        // The check against the list spans all regions. With rows (LoanCode 5,
                        // region 10) and then (LoanCode 5, region 20), only one row is inserted:
                        // Code 5 with RegionId 10.
                        if( movosatlco.IndexOf( Convert.ToInt64( dr[ "LoanCode" ].ToString() ) ) == -1 )
                        {
                            if( Convert.ToInt64( dr[ "LoanCode" ].ToString() ) > 0 )
                            {
                                movosatlco.Add( Convert.ToInt64( dr[ "LoanCode" ].ToString() ) );
                                // ResetFieldCount clears the field list filled for the previous
                                // Insert, so each row carries only its own five fields.
                                db.ResetFieldCount();
                                db.AddLong( "Code", Convert.ToInt64( dr[ "LoanCode" ].ToString() ) );
                                db.AddLong( "IsGhest", 1 );
                                db.AddLong( "accountId", 0 );
                                db.AddLong( "RegionId", Convert.ToInt64( dr[ "RegionID" ].ToString() ) );
                                db.AddString( "Comment", "" );
                                db.Insert();
                            }
                        }
                        if (azayean.IndexOf(Convert.ToInt64(dr["MemberShipCode"].ToString())) == -1)
                        {
                            if (Convert.ToInt64(dr["MemberShipCode"].ToString()) > 0)
                            { 
                                azayean.Add(Convert.ToInt64(dr["MemberShipCode"].ToString()));
                                db.ResetFieldCount();
                                db.AddLong("Code", Convert.ToInt64(dr["MemberShipCode"].ToString()));
                                db.AddLong("IsGhest", 0);
                                db.AddLong("accountId", 0);
                                db.AddLong("RegionId", Convert.ToInt64(dr["RegionID"].ToString()));
                                db.AddString("Comment", "");
                                db.Insert();
                            }
                        }
                    }

                }

            }

            // Each column step follows one pattern. A missing column is added as NOT NULL with a
            // default, and WITH VALUES writes that default into existing rows. When the column
            // already exists, any NULLs in it are set to the same default.
            if( !ExistColumn( tableName, "accountId" ) )
            {
                db.ExecuteSQL( "ALTER TABLE " + tableName + " ADD accountId bigint Not NULL DEFAULT 0 WITH VALUES" );
            }

            if( !ExistColumn( tableName, "PareSahamMinValue" ) )
            {
                db.ExecuteSQL( "ALTER TABLE " + tableName + " ADD PareSahamMinValue bigint Not NULL DEFAULT 0 WITH VALUES" );
            }
            else
            {
                db.ExecuteSQL( "update " + tableName + " set PareSahamMinValue=0 where PareSahamMinValue is null" );
            }

            if( !ExistColumn( tableName, "MaxParesahmOnweb" ) )
            {
                db.ExecuteSQL("ALTER TABLE " + tableName + " ADD MaxParesahmOnweb bigint Not NULL DEFAULT 0 WITH VALUES");
            }
            else
            {
                db.ExecuteSQL("update " + tableName + " set MaxParesahmOnweb=0 where MaxParesahmOnweb is null");
            }

        

            if (!ExistColumn(tableName, "MaxAllPayVamOnweb"))
            {
                db.ExecuteSQL("ALTER TABLE " + tableName + " ADD MaxAllPayVamOnweb bigint Not NULL DEFAULT 0 WITH VALUES");
            }
            else
            {
                db.ExecuteSQL("update " + tableName + " set MaxAllPayVamOnweb=0 where MaxAllPayVamOnweb is null");
            }

          

            if (!ExistColumn(tableName, "FromDateMaxAllPayVamOnweb"))
            {
                db.ExecuteSQL("ALTER TABLE " + tableName + " ADD FromDateMaxAllPayVamOnweb int Not NULL DEFAULT 0 WITH VALUES");
            }
            else
            {
                db.ExecuteSQL("update " + tableName + " set FromDateMaxAllPayVamOnweb=0 where FromDateMaxAllPayVamOnweb is null");
            }

            

            if (!ExistColumn(tableName, "ToDateMaxAllPayVamOnweb"))
            {
                db.ExecuteSQL("ALTER TABLE " + tableName + " ADD ToDateMaxAllPayVamOnweb int Not NULL DEFAULT 0 WITH VALUES");
            }
            else
            {
                db.ExecuteSQL("update " + tableName + " set ToDateMaxAllPayVamOnweb=0 where ToDateMaxAllPayVamOnweb is null");
            }



            if (!ExistColumn(tableName, "FromTimeMaxAllPayVamOnweb"))
            {
                db.ExecuteSQL("ALTER TABLE " + tableName + " ADD FromTimeMaxAllPayVamOnweb int Not NULL DEFAULT 0 WITH VALUES");
            }
            else
            {
                db.ExecuteSQL("update " + tableName + " set FromTimeMaxAllPayVamOnweb=0 where FromTimeMaxAllPayVamOnweb is null");
            }

            if (!ExistColumn(tableName, "ToTimeMaxAllPayVamOnweb"))
            {
                db.ExecuteSQL("ALTER TABLE " + tableName + " ADD ToTimeMaxAllPayVamOnweb int Not NULL DEFAULT 0 WITH VALUES");
            }
            else
            {
                db.ExecuteSQL("update " + tableName + " set ToTimeMaxAllPayVamOnweb=0 where ToTimeMaxAllPayVamOnweb is null");
            }


            if (!ExistColumn(tableName, "WaitingForRequestVam"))
            {
                db.ExecuteSQL("ALTER TABLE " + tableName + " ADD WaitingForRequestVam int Not NULL DEFAULT 0 WITH VALUES");
            }
            else
            {
                db.ExecuteSQL("update " + tableName + " set WaitingForRequestVam=0 where WaitingForRequestVam is null");
            }

            // Unlike the columns above, which default to 0, CanSendThisKasrCode defaults to 1,
            // both when it is added and when NULLs are filled.
            if (!ExistColumn(tableName, "CanSendThisKasrCode"))
            {
                db.ExecuteSQL("ALTER TABLE " + tableName + " ADD CanSendThisKasrCode int Not NULL DEFAULT 1 WITH VALUES");
            }
            else
            {
                db.ExecuteSQL("update " + tableName + " set CanSendThisKasrCode=1 where CanSendThisKasrCode is null");
            }

            try
            {
              // For each member whose DeductionsCodeID is not an IsGhest 0 code of the region
              // given by its Personnel AreaCodeID, the column is set to the first such code
              // returned. When the region has no such code, the subquery yields NULL, and NOT IN
              // over an empty set is true, so NULL is written. Any error is swallowed by the empty
              // catch.
              sql = @"update member set DeductionsCodeID=(select top(1)[Code] from KossooratCodes where (isghest=0)and(regionid in (select AreaCodeID from Personnel where PersonnelCode=Member.PersonelCode)))  where DeductionsCodeID not in (select [Code] from KossooratCodes where (isghest=0)and(regionid in (select AreaCodeID from Personnel where PersonnelCode=Member.PersonelCode)) )";
              db.ExecuteSQL(sql);
            }
            catch{
            }
        }

         /// <summary>
         /// Creates VamsAmountTypes when it is missing; an existing table is left as it is.
         /// </summary>
         private void VamAmountTypesRepair(DBAccess db)
         {
             db.RemoveCondition();
             db.ResetFieldCount();
             db.RemoveOrderBy();
             string tableName = "VamsAmountTypes";
             db.SetTableName( tableName );

             

             if (!ExistTable(tableName))
             {
                 string sql = @" CREATE TABLE [dbo].[VamsAmountTypes](
  	[ID] [int] NOT NULL,
  	[Title] [nvarchar](150) NOT NULL,
  	[VamAmount] [bigint] NOT NULL,
  	[MinCapital] [bigint] NOT NULL,
  	[GhestCount] [int] NOT NULL,
   CONSTRAINT [PK_VamAmountTypes] PRIMARY KEY CLUSTERED 
  (
  	[ID] ASC
  )WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]
  ) ON [PRIMARY] ";
                 db.ExecuteSQL(sql);
             }
         }

         /// <summary>
         /// Creates DaftarElectronicSetting when it is missing. An existing table without an ID
         /// column gets one as its new primary key.
         /// </summary>
         private void DaftarElectronicSettingRepair(DBAccess db)
         {
             db.RemoveCondition();
             db.ResetFieldCount();
             db.RemoveOrderBy();
             string tableName = "DaftarElectronicSetting";
             db.SetTableName(  tableName );

             
             if (!ExistTable( tableName ))
             {
                 string sql = @" CREATE TABLE [dbo].[DaftarElectronicSetting](
  [ID] [bigint] NOT NULL,
  [fiscalYearId] [bigint] NOT NULL,
  [ToDate] [bigint] NOT NULL,
  [FinalRowIndex] [bigint] NOT NULL,
  CONSTRAINT[PK_DaftarElectronicSetting] PRIMARY KEY CLUSTERED
(
  [ID] ASC
)WITH(PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON[PRIMARY]
) ON[PRIMARY] ";
                 db.ExecuteSQL( sql );
             }
             else
             {
                 if( !ExistColumn( tableName, "ID" ) )
                 {
                     // The order is needed. The ID column must exist before the key can name it,
                     // and the old PK_DaftarElectronicSetting must be dropped before a constraint
                     // of the same name is added again. IDENTITY fills ID for the existing rows.
                     db.ExecuteSQL( "ALTER TABLE " + tableName + " ADD ID bigint IDENTITY" );
                     db.ExecuteSQL( "ALTER TABLE " + tableName + " DROP CONSTRAINT PK_DaftarElectronicSetting" );
                     db.ExecuteSQL( "ALTER TABLE " + tableName + " ADD CONSTRAINT PK_DaftarElectronicSetting PRIMARY KEY (ID)" );
                 }
                 
                

             }
            
             
         }


        /// <summary>
        /// Brings the Vams loan table up to date: it creates the table and its Member foreign key,
        /// adds missing columns with backfills, gives loans a VamNumber, removes some finished
        /// rows, installs the VamSeri trigger, and rewrites RequestDate and PayDate values that
        /// fall in a fixed range.
        /// </summary>
        private void VamsRepair(DBAccess db)
        {
            db.RemoveCondition();
            db.ResetFieldCount();
            db.RemoveOrderBy();
            // The loan fee coefficient and the fund type are read from Setting into shared static
            // state before the KarmozdAmount backfill below, which depends on both. Other code
            // reading these values sees them from here on.
            db.SetTableName("Setting");
            Common.LoanManager.LoanFee = ( float )db.GetDouble( "InterestCoefficient" );
            AppSetting.SandooghType = ( SandooghTypes )db.GetInt( "IsEtebarat" ); 

            string tableName = "Vams";
            string sql;
            if (!ExistTable(tableName))
            {
                sql = @" CREATE TABLE [dbo].[Vams](
  	[ID] [bigint] NOT NULL,
  	[MemberID] [bigint] NOT NULL,
  	[ReqNum] [nvarchar](50) COLLATE SQL_Latin1_General_CP1_CI_AS NOT NULL,
  	[RequestDate] [int] NOT NULL,
  	[RequestAmount] [bigint] NOT NULL,
  	[LoanState] [int] NOT NULL,
  	[OrderNumber] [bigint] NOT NULL,
  	[PaymentAmount] [bigint] NOT NULL,
    
    [RemainAmount]  [bigint] NOT NULL,
  	[GhestCode] [int] NOT NULL,
  	[GhestAmount] [bigint] NOT NULL,
  	[GhestCount] [int] NOT NULL,
  	[LastGhestYear] [int] NOT NULL,
  	[LastGhestMonth] [int] NOT NULL,
  	[LastGhestAmount] [bigint] NOT NULL,
  	[FinishDate] [int] NOT NULL,
  	[YearMonth] [int] ,
  	[VamSeri] [int]  ,
   CONSTRAINT [PK_Vams] PRIMARY KEY CLUSTERED 
  (
  	[ID] ASC
  )WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]
  ) ON [PRIMARY] ";
                db.ExecuteSQL(sql);

                // ON UPDATE CASCADE carries a change to Member.ID into Vams.MemberID.
                sql = @" ALTER TABLE [dbo].[Vams]  WITH CHECK ADD  CONSTRAINT [FK_Vams_Member] FOREIGN KEY([MemberID])
  REFERENCES [dbo].[Member] ([ID])
  ON UPDATE CASCADE ";
                db.ExecuteSQL(sql);

  
            }

            // ExistTable may have changed the state of db, so the condition and order-by are
            // cleared again before the column checks.
            db.RemoveCondition();
            db.RemoveOrderBy();
            if( !ExistColumn( tableName, "PayDate" ) )
            {
                // PayDate is added as nullable, filled from RequestDate, and only then made NOT
                // NULL. Altering it to NOT NULL while rows still hold NULL would fail.
                db.ExecuteSQL( "ALTER TABLE " + tableName + " ADD PayDate int " );
                db.ExecuteSQL( "UPDATE " + tableName + " SET PayDate=RequestDate" );
                db.ExecuteSQL( "ALTER TABLE " + tableName + " ALTER COLUMN PayDate int NOT NULL" );
            }

            if( !ExistColumn( tableName, "KarmozdWayBankMarkazi" ) )
            {
                db.ExecuteSQL( "ALTER TABLE " + tableName + " ADD KarmozdWayBankMarkazi tinyint default 0 WITH VALUES" );
            }

            if( !ExistColumn( tableName, "PayMonth" ) )
            {
                db.ExecuteSQL( "ALTER TABLE " + tableName + " ADD PayMonth tinyint default 0 WITH VALUES" );
            }
            if( !ExistColumn( tableName, "PayYear" ) )
            {
                db.ExecuteSQL( "ALTER TABLE " + tableName + " ADD PayYear int default 0 WITH VALUES" );
            }
            
            if( !ExistColumn( tableName, "KarmozdFee" ) )
            {
                db.ExecuteSQL( "ALTER TABLE " + tableName + " ADD KarmozdFee float" );
            }

            if( !ExistColumn( tableName, "KarmozdDivision" ) )
            {
                db.ExecuteSQL( "ALTER TABLE " + tableName + " ADD KarmozdDivision tinyint" );
            }

            if( !ExistColumn( tableName, "KarmozdDocId" ) )
            {
                db.ExecuteSQL( "ALTER TABLE " + tableName + " ADD KarmozdDocId bigint" );
            }
            if (!ExistColumn(tableName, "LastKarmozd"))
            {
                db.ExecuteSQL("ALTER TABLE " + tableName + " ADD LastKarmozd bigint default 0 WITH VALUES");
            }
            if( !ExistColumn( tableName, "VamSeri" ) )
            {
                db.ExecuteSQL( "ALTER TABLE " + tableName + " ADD VamSeri int " );
            }

            if( !ExistColumn( tableName, "VamAmountTypeID" ) )
            {
                db.ExecuteSQL( "ALTER TABLE " + tableName + " ADD VamAmountTypeID int " );
            }


            if( !ExistColumn( tableName, "YearMonth" ) )
            {
                db.ExecuteSQL( "ALTER TABLE " + tableName + " ADD YearMonth int " );
            }
            
            
            
            
            if( !ExistColumn( tableName, "TransferToCapitalAmount" ) )
            {
                db.ExecuteSQL( "ALTER TABLE " + tableName + " ADD TransferToCapitalAmount bigint " );
            }
            
            
            
            // KarmozdAmount is added as nullable, computed for every existing row, and then made
            // NOT NULL, following the same order as PayDate.
            if( !ExistColumn( tableName, "KarmozdAmount" ) )
            {
                db.ExecuteSQL( "ALTER TABLE " + tableName + " ADD KarmozdAmount bigint " );
                
                if( AppSetting.SandooghType == SandooghTypes.Etebar )
                {
                    // For the Etebar fund type the fee is spread over the installments. With
                    // PaymentAmount 1200000, LoanFee 0.04 and GhestCount 11, the value is
                    // 1200000*0.04*12/24 = 24000. InvariantCulture makes the fee text use a dot,
                    // as SQL expects.
                    db.ExecuteSQL( "UPDATE " + tableName + " SET KarmozdAmount=((PaymentAmount*"
                                        + Common.LoanManager.LoanFee.ToString( System.Globalization.CultureInfo.InvariantCulture ) + "*(GhestCount+1))/24)" );
                }
                else
                {
                    // For any other fund type the fee is a flat share of the payment. The same
                    // loan gives 1200000*0.04 = 48000.
                    db.ExecuteSQL( "UPDATE " + tableName + " SET KarmozdAmount=(PaymentAmount*"
                                    + Common.LoanManager.LoanFee.ToString( System.Globalization.CultureInfo.InvariantCulture ) + ")" );
                }
                db.ExecuteSQL( "ALTER TABLE " + tableName + " ALTER COLUMN KarmozdAmount bigint NOT NULL" );
            }
            if( !ExistColumn( tableName, "KarmozdSalhayeAti" ) )
            {
                db.ExecuteSQL( "ALTER TABLE " + tableName + " ADD KarmozdSalhayeAti bigint not null default 0 " );
            }

            if( !ExistColumn( tableName, "SendToCenterState" ) )
            {
                db.ExecuteSQL( "ALTER TABLE " + tableName + " ADD SendToCenterState tinyint " );
            }

            if( !ExistColumn( tableName, "SendToCenterDate" ) )
            {
                db.ExecuteSQL( "ALTER TABLE " + tableName + " ADD SendToCenterDate int " );
            }

            if( !ExistColumn( tableName, "FromCenterDeliveryDate" ) )
            {
                db.ExecuteSQL( "ALTER TABLE " + tableName + " ADD FromCenterDeliveryDate int " );
            }

            if( !ExistColumn( tableName, "docId" ) )
            {
                db.ExecuteSQL( "ALTER TABLE " + tableName + " ADD docId int " );
            }

            if( !ExistColumn( tableName, "ParentVamId" ) )
            {
                db.ExecuteSQL( "ALTER TABLE " + tableName + " ADD ParentVamId bigint " );
            }

            if( !ExistColumn( tableName, "BelaAvaz" ) )
            {
                db.ExecuteSQL( "ALTER TABLE " + tableName + " ADD BelaAvaz tinyint " );
            }
            // memberId is made nullable on every call, whether or not it already is.
            db.ExecuteSQL( "ALTER TABLE " + tableName + " ALTER COLUMN memberId bigint NULL" );

            if( !ExistColumn( tableName, "HeirId" ) )
            {
                db.ExecuteSQL( "ALTER TABLE " + tableName + " ADD HeirId bigint " );
            }


            // A newly added VamNumber column is set to 0 everywhere, so the query below finds no
            // numbered loan and numbering starts.
            if( !ExistColumn( tableName, "VamNumber" ) )
            {
                db.ExecuteSQL( "ALTER TABLE " + tableName + " ADD VamNumber bigint " );
                db.ExecuteSQL( "Update " + tableName + " set VamNumber=0" );
            }

            // VamNumber != 0 does not match NULL. Loans are numbered from scratch only when no
            // loan holds a non-zero number.
            sql = "select * from vams where VamNumber!=0";
            db.RemoveCondition();
            db.RemoveOrderBy();
            db.SelectSql = sql;
            DataSet DSVam = db.GetDataSet();
            if( commonFunction.isDataSetEmpty( DSVam ) )
            {
                // Loans are read in RequestDate order so that the sequence within each year
                // follows request dates.
                sql = "select * from vams order by RequestDate";
                db.RemoveCondition();
                db.RemoveOrderBy();
                db.SelectSql = sql;
                DSVam = db.GetDataSet();
                if( !commonFunction.isDataSetEmpty( DSVam ) )
                {
                    frmProgress pForm = new frmProgress();
                    pForm.label1.Text = "در حال اصلاح شماره وام ...";
                    pForm.TopLevel = true;
                    pForm.progressBar1.Value = 0;
                    pForm.progressBar1.Maximum = DSVam.Tables[ 0 ].Rows.Count;
                    pForm.Show();

                    // The first four characters of RequestDate are taken as the year. The counter
                    // restarts at 1 when the year changes, and the number is year*100000 +
                    // counter. Loans with years 1395, 1395 and 1396 get 139500001, 139500002 and
                    // 139600001. A year that does not parse counts as 0.
                    int seri = 1;
                    int curYear = 0;
                    long vamnumber = 0;
                    foreach( DataRow dr in DSVam.Tables[ 0 ].Rows )
                    {
                        int iyear = 0;
                        Int32.TryParse( dr[ "RequestDate" ].ToString().Substring( 0, 4 ), out iyear );
                        if(iyear!=curYear)
                        {
                            seri = 1;
                            curYear = iyear;
                        }
                        vamnumber = iyear * 100000 + seri;
                        seri++;
                        db.ExecuteSQL( "update " + tableName + " set VamNumber=" + vamnumber.ToString()
                                    + " where ID=" + dr[ "ID" ].ToString() );

                        // DoEvents lets the progress form repaint during the loop, which runs on
                        // the calling thread.
                        pForm.progressBar1.Value++;
                        Application.DoEvents();

                    }
                    pForm.Close();
                }
            }

            // Loans that still have no number after the pass above, such as rows that were NULL
            // while others were numbered, get one from LoanManager.CalculateVamNumber. It is given
            // the whole RequestDate, or 0 when that does not parse.
            sql = "select * from vams where VamNumber is null";
            db.RemoveCondition();
            db.RemoveOrderBy();
            db.SelectSql = sql;
            DSVam = db.GetDataSet();
            if( !commonFunction.isDataSetEmpty( DSVam ) )
            {
                frmProgress pForm = new frmProgress();
                pForm.label1.Text = "در حال اصلاح شماره وام ...";
                pForm.TopLevel = true;
                pForm.progressBar1.Value = 0;
                pForm.progressBar1.Maximum = DSVam.Tables[ 0 ].Rows.Count;
                pForm.Show();
                foreach( DataRow dr in DSVam.Tables[ 0 ].Rows )
                {
                    long vamnumber = 0;
                    Int64.TryParse(dr["RequestDate"].ToString(),out vamnumber);
                    vamnumber = Common.LoanManager.CalculateVamNumber( vamnumber );
                    db.ExecuteSQL( "update " + tableName + " set VamNumber=" + vamnumber.ToString()
                                + " where ID=" + dr[ "ID" ].ToString() );

                    pForm.progressBar1.Value++;
                    Application.DoEvents();

                }
                pForm.Close();
            }
            

            // Adding the Heir foreign key fails when it already exists or when the data breaks it;
            // the empty catch lets the repair continue either way.
            try
            {


                sql = " ALTER TABLE [dbo].[Vams]  WITH CHECK ADD  CONSTRAINT [FK_Vams_Heir] FOREIGN KEY([HeirId])  REFERENCES [dbo].[Heir] ([ID])  ON UPDATE CASCADE ";
                db.ExecuteSQL( sql );
            }
            catch
            {
            }

            // Rows with a zero PaymentAmount whose state is FinalPaid are deleted on every call.
            db.ExecuteSQL( "DELETE FROM " + tableName + " WHERE (PaymentAmount=0) AND(LoanState="
            + ( int )Common.LoanManager.LoanStates.FinalPaid + ") " );

            if( !ExistColumn( tableName, "docIdDeactiveMeberOfRegion" ) )
            {
                db.ExecuteSQL( "ALTER TABLE " + tableName + " ADD docIdDeactiveMeberOfRegion decimal(19, 0) " );
            }

            /////////////////////////// add seri vam trigger 
            
            db.Clear();
            // The sysobjects lookup by name and type 'TR' keeps the trigger from being created a
            // second time.
            db.SelectSql = "select * from sysobjects where Name='seriVamInsert'and type='TR'";
            DataSet ds = db.GetDataSet();
            if( commonFunction.isDataSetEmpty( ds ) )
            {

                db.Clear();
                // After an insert into Vams, the trigger reads the new row's ID and member, and
                // sets the row's VamSeri to one more than the highest VamSeri among that member's
                // loans, or to 1 when the highest is NULL.
                db.ExecuteSQL("CREATE TRIGGER dbo.seriVamInsert ON  dbo.Vams AFTER  INSERT AS BEGIN SET NOCOUNT ON; declare @MaxVamSeri int; declare @ID bigint;	declare @Memberid bigint; set @ID=(select vams.ID from vams,inserted where vams.ID=inserted.ID); set @Memberid=(select vams.MemberID from vams where vams.ID=@ID); set @MaxVamSeri=(select Max(VamSeri) from Vams where MemberID=@Memberid ); if (@MaxVamSeri is null) begin  update vams set VamSeri=1 where ID=@ID; end else begin update vams set VamSeri=@MaxVamSeri+1 where ID=@ID;	end END ");
            }

            // Values strictly between 13000000 and 13159999 lose the 13000000 offset, are shifted
            // two digits left, and get 1 appended. For example, 13139512 becomes 13951201, which
            // lies outside the range.
            db.ExecuteSQL( "update Vams set RequestDate=(RequestDate-13000000) *100 +1 where RequestDate>13000000 and RequestDate<13159999" );
            db.ExecuteSQL( "update Vams set paydate = (paydate - 13000000) * 100 + 1 where paydate > 13000000 and paydate < 13159999" );

            // These run after the two rewrites above and add 13000000 to any value still inside
            // the same range.
            db.ExecuteSQL( "update Vams set RequestDate= RequestDate+13000000 where RequestDate>13000000 and RequestDate<13159999" );
            db.ExecuteSQL( "update Vams set paydate= paydate+13000000 where paydate>13000000 and paydate<13159999" );


        }

        /// <summary>
        /// Creates the Esterdads table and seeds it once from accounting documents and member
        /// balances. It then ensures KasrCode and HeirId exist, makes memberId nullable, and tries
        /// to add the Heir foreign key.
        /// </summary>
        private void EsterdadRepair(DBAccess db)
        {
            db.RemoveCondition();
            db.ResetFieldCount();
            db.RemoveOrderBy();


            string tableName = "Esterdads";
            if (!ExistTable(tableName))
            {
                string sql = @" CREATE TABLE [dbo].[Esterdads](
  	[ID] [bigint] NOT NULL,
  	[MemberID] [bigint] NOT NULL,
  	[ReqNum] [nvarchar](50) COLLATE SQL_Latin1_General_CP1_CI_AS NOT NULL,
  	[RequestDate] [int] NOT NULL,
  	[EsterdadState] [int] NOT NULL,
  	[OrderNumber] [bigint] NOT NULL,
  	[PaymentAmount] [bigint] NOT NULL,
  	[PayDate] [int] NOT NULL,
  	[SendToCenterState] [tinyint] NULL,
  	[SendToCenterDate] [int] NULL,
  	[FromCenterDeliveryDate] [int] NULL,
  	[docId] [int] NULL,
  	[KasrCode] [int] NULL,
   CONSTRAINT [PK_Esterdads] PRIMARY KEY CLUSTERED 
  (
  	[ID] ASC
  )WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]
  ) ON [PRIMARY] ";
                db.ExecuteSQL( sql );

                sql = @" ALTER TABLE [dbo].[Esterdads]  WITH CHECK ADD  CONSTRAINT [FK_Esterdads_Member] FOREIGN KEY([MemberID])
  REFERENCES [dbo].[Member] ([ID])
  ON UPDATE CASCADE ";
                db.ExecuteSQL( sql );

                // One row is seeded for each ReturnCapital document line that reaches a member
                // through MemberAcountIDs and an IsGhest 0 KossooratCodes entry. The row uses the
                // member's ID as both ID and MemberID, the debtor amount as PaymentAmount, the
                // issue date for both dates, and the FinalPaid state.
                sql = @" INSERT INTO Esterdads
  ([ID],[MemberID],[ReqNum],[RequestDate],[EsterdadState],[OrderNumber],[PaymentAmount],[PayDate], [docId],[KasrCode])
  (
  	SELECT     Member.ID,Member.ID, N'', docs.issueDate, " + ( ( int )Common.LoanManager.LoanStates.FinalPaid ).ToString()
                + @"	  		,Member.SuspendOrder,docFormals.debtor,docs.issueDate, docs.docId,kc.Code	  	FROM         docRows INNER JOIN 	  		docs ON docRows.docId = docs.docId INNER JOIN 	  		docMiddles ON docRows.docRowId = docMiddles.docRowId INNER JOIN 	  		docFormals ON docMiddles.docMiddleId = docFormals.docMiddleId INNER JOIN 	  MemberAcountIDs ma on docFormals.accountId=ma.AccountID inner join 	  KossooratCodes kc on ma.KossoratCodeID=kc.ID inner join 	  Member ON  Member.id=ma.MemberId   	WHERE     (docs.DocType = N'ReturnCapital') and kc.IsGhest=0 )";
                db.ExecuteSQL( sql );


                // A row is also seeded for each member whose SuspendState is neither Free nor the
                // FinalPaid value. Its amount is the sum of creditor minus debtor over the
                // member's IsGhest 0 accounts, or 0 through ISNULL when there is none, and both
                // dates are today's date from GetNowDateLong.
                sql = @"INSERT INTO Esterdads
     ([ID],[MemberID],[ReqNum],[RequestDate],[EsterdadState],[OrderNumber],[PaymentAmount],[PayDate])
     (
  	SELECT     Member.ID,Member.ID, N'', " + DateTimeManager.GetNowDateLong().ToString()
               + @", Member.SuspendState"
               + @"	  		,Member.SuspendOrder, ISNULL((SELECT SUM(docFormals.creditor-docformals.debtor) FROM docformals inner join MemberAcountIDs ma on docformals.accountId=ma.AccountID inner join
        KossooratCodes kc on ma.KossoratCodeID=kc.ID
     WHERE (kc.IsGhest=0 and Member.id=ma.MemberId)),0) AS Amount  , " + DateTimeManager.GetNowDateLong().ToString()
                + @"	  	FROM  Member  	WHERE     ((Member.SuspendState<>" + (((int)Common.MemberStates.Free).ToString())
               + @")AND(Member.SuspendState<>" + ((int)Common.LoanManager.LoanStates.FinalPaid).ToString() + @"))     )";
                db.ExecuteSQL( sql );

                
            }
            else
            {
                // Tables created before KasrCode was part of the definition get the column here; a
                // newly created table already has it.
                if( !ExistColumn( tableName, "KasrCode" ) )
                {
                    db.ExecuteSQL( "ALTER TABLE " + tableName + " ADD KasrCode int " );
                }
            }

            // As in Vams, memberId is made nullable on every call.
            db.ExecuteSQL( "ALTER TABLE " + tableName + " ALTER COLUMN memberId bigint NULL" );

            if( !ExistColumn( tableName, "HeirId" ) )
            {
                db.ExecuteSQL( "ALTER TABLE " + tableName + " ADD HeirId bigint " );
            }

            // Adding FK_Esterdads_Heir fails when it already exists or when the data breaks it;
            // the empty catch ignores that failure.
            try
            {
                string sql = " ALTER TABLE " + tableName + "  WITH CHECK ADD  CONSTRAINT [FK_Esterdads_Heir] FOREIGN KEY([HeirId])  REFERENCES [dbo].[Heir] ([ID])  ON UPDATE CASCADE ";
                db.ExecuteSQL( sql );
            }
            catch
            {
            }

        }


    }
}
