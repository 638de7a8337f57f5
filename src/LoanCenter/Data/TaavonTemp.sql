-- Template database Taavon: the tables the program uses that DatabaseUpdater alters but never creates.
-- Columns that DatabaseUpdater adds itself (ALTER TABLE ... ADD) are left to it; StartUpdate brings the rest.
-- No rows: a new database has no fund (LoanCenter) row.

-- Accounting
CREATE TABLE fiscalYears (
    fiscalYearId bigint NOT NULL,
    title nvarchar(100) NULL,
    startDate int NULL,
    endDate int NULL,
    CONSTRAINT PK_fiscalYears PRIMARY KEY (fiscalYearId)
);

CREATE TABLE orgFiscalYears (
    orgId bigint NOT NULL,
    fiscalYearId bigint NOT NULL,
    isClosed tinyint NULL,
    is_updating_done tinyint NULL,
    debtorSum decimal(18, 0) NULL,
    creditorSum decimal(18, 0) NULL,
    debtorRemain decimal(18, 0) NULL,
    creditorRemain decimal(18, 0) NULL,
    CONSTRAINT PK_orgFiscalYears PRIMARY KEY (orgId, fiscalYearId)
);

CREATE TABLE orgs (
    orgId bigint NOT NULL,
    title nvarchar(250) NULL,
    CONSTRAINT PK_orgs PRIMARY KEY (orgId)
);

CREATE TABLE accounts (
    accountId bigint NOT NULL,
    orgId bigint NULL,
    parentId bigint NULL,
    accountCode bigint NOT NULL,
    accountLevel int NULL,
    title nvarchar(250) NULL,
    isInbalance tinyint NULL,
    isActive tinyint NULL,
    haschild tinyint NULL,
    isBankAccount tinyint NULL,
    accountBase int NULL,
    accountType int NULL,
    isCost tinyint NULL,
    isRevenue tinyint NULL,
    isPermanent tinyint NULL,
    isSystemic tinyint NULL,
    bankAccountNo nvarchar(50) NULL,
    bankAccountName nvarchar(100) NULL,
    bankAccountBranch nvarchar(100) NULL,
    CONSTRAINT PK_accounts PRIMARY KEY (accountId)
);

CREATE TABLE docs (
    docId bigint NOT NULL,
    docNo bigint NULL,
    orgId bigint NULL,
    fiscalYearId bigint NULL,
    issueDate int NULL,
    title nvarchar(250) NULL,
    debtorSum decimal(18, 0) NULL,
    creditorSum decimal(18, 0) NULL,
    isFinalized tinyint NULL,
    isManual tinyint NULL,
    DocType nvarchar(100) NULL,
    signer1 nvarchar(100) NULL,
    signer2 nvarchar(100) NULL,
    signer3 nvarchar(100) NULL,
    signer4 nvarchar(100) NULL,
    signer5 nvarchar(100) NULL,
    attachment nvarchar(max) NULL,
    CONSTRAINT PK_docs PRIMARY KEY (docId)
);

CREATE TABLE docRows (
    docRowId bigint NOT NULL,
    docId bigint NULL,
    orgId bigint NULL,
    issueDate int NULL,
    accountId bigint NULL,
    accountCode bigint NOT NULL,
    title nvarchar(250) NULL,
    debtor decimal(18, 0) NULL,
    creditor decimal(18, 0) NULL,
    isDebtor smallint NULL,
    rowOrder int NULL,
    dailyPageNo int NULL,
    dailyRowIndex int NULL,
    chequeId bigint NULL,
    fishNo nvarchar(50) NULL,
    CONSTRAINT PK_docRows PRIMARY KEY (docRowId)
);

CREATE TABLE docMiddles (
    docMiddleId bigint NOT NULL,
    docRowId bigint NULL,
    orgId bigint NULL,
    issueDate int NULL,
    accountId bigint NULL,
    accountCode bigint NOT NULL,
    title nvarchar(250) NULL,
    debtor decimal(18, 0) NULL,
    creditor decimal(18, 0) NULL,
    isDebtor smallint NULL,
    rowOrder int NULL,
    dailyPageNo int NULL,
    dailyRowIndex int NULL,
    chequeId bigint NULL,
    fishNo nvarchar(50) NULL,
    CONSTRAINT PK_docMiddles PRIMARY KEY (docMiddleId)
);

CREATE TABLE docFormals (
    docFormalId bigint NOT NULL,
    docMiddleId bigint NULL,
    orgId bigint NULL,
    issueDate int NULL,
    accountId bigint NULL,
    accountCode bigint NOT NULL,
    title nvarchar(250) NULL,
    debtor decimal(18, 0) NULL,
    creditor decimal(18, 0) NULL,
    isDebtor smallint NULL,
    rowOrder int NOT NULL,
    dailyPageNo int NULL,
    dailyRowIndex int NULL,
    chequeId bigint NULL,
    fishNo nvarchar(50) NULL,
    CONSTRAINT PK_docFormals PRIMARY KEY (docFormalId)
);

CREATE TABLE docDetails (
    docDetailId bigint NOT NULL,
    docId bigint NULL,
    parentLevel int NULL,
    relationId bigint NULL,
    title nvarchar(250) NULL,
    billNo nvarchar(50) NULL,
    amount decimal(18, 0) NULL,
    isDebtor tinyint NULL,
    rowOrder int NULL,
    CONSTRAINT PK_docDetails PRIMARY KEY (docDetailId)
);

CREATE TABLE docAttachments (
    docAttachmentId bigint NOT NULL,
    docId bigint NULL,
    fileName nvarchar(250) NULL,
    CONSTRAINT PK_docAttachments PRIMARY KEY (docAttachmentId)
);

CREATE TABLE docTitles (
    ID bigint NOT NULL,
    title nvarchar(250) NULL,
    CONSTRAINT PK_docTitles PRIMARY KEY (ID)
);

CREATE TABLE docErrorHelps (
    ID bigint NOT NULL,
    title nvarchar(250) NULL,
    CONSTRAINT PK_docErrorHelps PRIMARY KEY (ID)
);

CREATE TABLE signers (
    ID bigint NOT NULL,
    title nvarchar(250) NULL,
    CONSTRAINT PK_signers PRIMARY KEY (ID)
);

CREATE TABLE chequeBooks (
    chequeBookId bigint NOT NULL,
    orgId bigint NULL,
    bankAccountId bigint NULL,
    title nvarchar(250) NULL,
    startSerialNo bigint NULL,
    endSerialNo bigint NULL,
    isActive int NULL,
    CONSTRAINT PK_chequeBooks PRIMARY KEY (chequeBookId)
);

CREATE TABLE cheques (
    chequeId bigint NOT NULL,
    orgId bigint NULL,
    chequeBookId bigint NULL,
    bankAccountId bigint NULL,
    serialNo bigint NULL,
    amount decimal(18, 0) NULL,
    issueDate int NULL,
    receiveDate int NULL,
    sessionID bigint NULL,
    signer1 nvarchar(100) NULL,
    signer2 nvarchar(100) NULL,
    signer3 nvarchar(100) NULL,
    signer4 nvarchar(100) NULL,
    signer5 nvarchar(100) NULL,
    recieverName nvarchar(80) NULL,
    recieverBankNo nvarchar(50) NULL,
    recieverBankName nvarchar(100) NULL,
    recieverBankBranch nvarchar(100) NULL,
    CONSTRAINT PK_cheques PRIMARY KEY (chequeId)
);

CREATE TABLE ebtalcheques (
    orgId bigint NULL,
    serialNo bigint NULL
);

-- The fund, its licences and board members
CREATE TABLE LoanCenter (
    ID bigint NOT NULL,
    Code bigint NULL,
    Name nvarchar(150) NOT NULL,
    CONSTRAINT PK_LoanCenter PRIMARY KEY (ID)
);

CREATE TABLE Setting (
    fiscalYearId bigint NULL,
    InterestCoefficient float NULL,
    LoanIntrestRevenueAccountId bigint NULL
);

-- The one settings row: SettingRepair adds its columns, and the program only ever updates it.
INSERT INTO Setting (fiscalYearId, InterestCoefficient) VALUES (NULL, 10);

CREATE TABLE LicenceType (
    ID bigint NOT NULL,
    Title nvarchar(150) NULL,
    CONSTRAINT PK_LicenceType PRIMARY KEY (ID)
);

CREATE TABLE License (
    ID bigint NOT NULL,
    LoanCenterID bigint NULL,
    LicenseTypeID bigint NULL,
    LicenseNum nvarchar(50) NULL,
    UserCode nvarchar(50) NULL,
    [Date] int NULL,
    CONSTRAINT PK_License PRIMARY KEY (ID)
);

CREATE TABLE CooperatingType (
    ID int NOT NULL,
    title nvarchar(50) NULL,
    CONSTRAINT PK_CooperatingType PRIMARY KEY (ID)
);

CREATE TABLE [LoanCenter-Personnel] (
    ID bigint NOT NULL,
    LoanCenterID bigint NULL,
    PersonnelID nvarchar(20) NULL,
    CooperatingTypeID int NULL,
    CooperationStartDate int NULL,
    DesignateNo nvarchar(50) NULL,
    ISSignatureOwner bit NULL,
    CONSTRAINT [PK_LoanCenter-Personnel] PRIMARY KEY (ID)
);

-- Regions, personnel and members
CREATE TABLE StateCode (
    StateCodeID int NOT NULL,
    Title nvarchar(100) NULL,
    CONSTRAINT PK_StateCode PRIMARY KEY (StateCodeID)
);

CREATE TABLE ActiveRegions (
    ID bigint NOT NULL,
    Code varchar(10) NULL,
    Title nvarchar(150) NOT NULL,
    ParentRegion bigint NULL,
    IsBase bit NULL,
    IsActive bit NULL,
    IsRetired bit NULL,
    DebtorAcountID bigint NULL,
    CreditorAccountID bigint NULL,
    CurentYear int NULL,
    CurentMonth int NULL,
    ActivityStep int NULL,
    BankType int NULL,
    CONSTRAINT PK_ActiveRegions PRIMARY KEY (ID)
);

CREATE TABLE Personnel (
    PersonnelCode bigint NOT NULL,
    NationalCode varchar(20) NOT NULL,
    FirstName nvarchar(50) NULL,
    LastName nvarchar(50) NULL,
    FatherName nvarchar(50) NULL,
    BirthCertificate varchar(20) NOT NULL,
    PlaceOfIssue nvarchar(50) NULL,
    BirthDate int NULL,
    BirthPlace nvarchar(50) NULL,
    Sex int NULL,
    EmployeeTypeID varchar(10) NOT NULL,
    EmployeeTypeTitle nvarchar(100) NULL,
    PayStatuse int NULL,
    NetPayments bigint NULL,
    NetHokm bigint NULL,
    SumTotal bigint NULL,
    SalaryDate int NULL,
    AreaCodeID bigint NULL,
    OrganizationalUnitCode varchar(20) NOT NULL,
    OrganizationalUnitDesc nvarchar(150) NULL,
    BankCode varchar(20) NOT NULL,
    BankName nvarchar(50) NULL,
    AcountNum varchar(26) NULL,
    Address nvarchar(250) NULL,
    PhoneNum nvarchar(100) NULL,
    Email nvarchar(100) NULL,
    IsDead tinyint NULL,
    CONSTRAINT PK_Personnel PRIMARY KEY (PersonnelCode)
);

CREATE TABLE Member (
    ID bigint NOT NULL,
    PersonelCode bigint NOT NULL,
    RequestNum nvarchar(50) NULL,
    MembershipStartDate int NULL,
    MembershipEndDate int NULL,
    DeductionsCodeID bigint NULL,
    ShredShareAmount bigint NULL,
    ShredShareDate int NULL,
    SuspendState int NULL,
    SuspendOrder bigint NULL,
    creditorAcountID bigint NULL,
    DebtorAcountID bigint NULL,
    CONSTRAINT PK_Member PRIMARY KEY (ID)
);

CREATE TABLE ToSend (
    ID bigint NOT NULL,
    MemberID bigint NULL,
    CONSTRAINT PK_ToSend PRIMARY KEY (ID)
);

-- Payroll files and Form 4
CREATE TABLE SalaryFileDocs (
    orgId bigint NULL,
    RegionID bigint NULL,
    docYear int NULL,
    docMonth int NULL,
    docId bigint NULL,
    IsFirst tinyint NULL
);

CREATE TABLE Form4 (
    PersonCode bigint NOT NULL,
    HeirRow int NULL,
    Amount bigint NULL,
    IsBaz tinyint NULL,
    RegionCode bigint NULL,
    IsSend tinyint NULL
);

CREATE TABLE ActionType (
    CodeID int NOT NULL,
    Description nvarchar(100) NULL,
    CONSTRAINT PK_ActionType PRIMARY KEY (CodeID)
);

-- The Form 3 actions (Common.Form3ActionType): Form 3 rows are read back joined to these.
INSERT INTO ActionType (CodeID, Description) VALUES (1, N'ايجاد');
INSERT INTO ActionType (CodeID, Description) VALUES (2, N'ويرايش');
INSERT INTO ActionType (CodeID, Description) VALUES (3, N'حذف');

-- Created by DatabaseUpdater only in ways that need these tables to be there already:
-- frmLogin drops Menus (no try) before MenusRepair creates it again; KossooratCodesRepair reads the old
-- DeductionsCode table, which DeductionsCodeRepair then drops; EsterdadRepair fills Esterdads from
-- MemberAcountIDs long before MemberAcountIDsRepair; VamZamenRepair's CREATE branch cannot run
-- (it adds FK_VamZamen_Vams twice), so VamZamen must exist and only gets its later columns.
CREATE TABLE Menus (
    GroupKey nvarchar(100) NOT NULL,
    MenuKey nvarchar(100) NOT NULL,
    Title nvarchar(250) NOT NULL,
    ToolTipText nvarchar(250) NOT NULL,
    RowOrder int NOT NULL,
    IsExplorerMenu tinyint NULL,
    CONSTRAINT PK_Menus PRIMARY KEY (MenuKey)
);

CREATE TABLE DeductionsCode (
    ID bigint NOT NULL,
    RegionID bigint NULL,
    LoanCode int NULL,
    MemberShipCode int NULL,
    CONSTRAINT PK_DeductionsCode PRIMARY KEY (ID)
);

CREATE TABLE MemberAcountIDs (
    ID bigint IDENTITY(1,1) NOT NULL,
    PersonelCode bigint NOT NULL,
    MemberId bigint NOT NULL,
    AccountID bigint NOT NULL,
    KossoratCodeID int NOT NULL,
    CONSTRAINT PK_MemberAcountIDs PRIMARY KEY (ID)
);

CREATE TABLE VamZamen (
    VamId bigint NOT NULL,
    ZamenPersonCode bigint NOT NULL,
    CONSTRAINT PK_VamZamen PRIMARY KEY (VamId, ZamenPersonCode)
);
