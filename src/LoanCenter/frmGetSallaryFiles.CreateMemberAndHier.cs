/*
 * Turns comma-separated salary and deduction files into DataTables, then uses them to write
 * members, heirs, accounting accounts and deduction balances through one DataAccess object.
 * converttodatatable picks column types from the field count of the first line. SortDataTable
 * names the key columns and orders rows by personnel code and heir row, and CreateHier's search of
 * dtKosoorat relies on that ascending order. The DataAccess object keeps its table name, field
 * list and condition between calls, so each database step clears them first and sets only what it
 * needs. CreateMember and CreateHier also read form-level state: dtKosoorat, PareSahamCodes,
 * RegionKossooratCodes, SendRegion and ReplaceAccNumWithHoghooghaccNum.
 */
using System;
using System.IO;
using System.Data;
using System.Windows.Forms;

using DataAccess= common.DBAccess;
using AccountingEngin;



namespace LoanCenter
{
    public partial class frmGetSallaryFiles : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        /// <summary>
        /// Returns the form to its state before a file is chosen, with the selection flag cleared,
        /// "-" in each of the three file labels, an empty comment label and the progress bars and
        /// their label hidden.
        /// </summary>
        void ClearForm()
        {
            IsFileSelected = false;

            lblFileName1.Text = "-";
            lblFileName2.Text = "-";
            lblFileName3.Text = "-";

            lblComment.Text = "";

            pgs1.Visible = false;
            pgs2.Visible = false;
            lblPgs.Visible = false;
        }
#region Get txt file


        /// <summary>
        /// Reads every line of sr into a new table with one column per comma-separated field. The
        /// first line fixes the column count and types and is also stored as the first data row, so
        /// the file is read as having no header line. Each line is assigned through ItemArray,
        /// which converts each string to its column's type.
        /// </summary>
        private DataTable converttodatatable(StreamReader sr)
        {
            DataTable dt = new DataTable();

            String line = sr.ReadLine();
            char coma = ',';


            // The layout comes from this first split only. 25 fields give an Int64 first column,
            // 13 fields also make field 11 Int32, 10 fields make field 1 Int32, and any other
            // count gives all string columns.
            string[] split = line.Split(new char[] { coma });
            if (split.Length == 0) return dt;

            for (int i = 0; i < split.Length; i++)
            {
                DataColumn dc = new DataColumn();


                if (split.Length == 25)
                {
                    if (i == 0)
                        dc.DataType = typeof(Int64);
                    else
                        dc.DataType = typeof(string);

                }
                else if (split.Length == 13)
                {

                    // Field 11 of a 13-field line is the heir row that SortDataTable later sorts
                    // on, so typing it Int32 makes that sort numeric.
                    if (i == 0) //شماره پرسنلی
                        dc.DataType = typeof(Int64);
                    else if (i == 11) // رنبه
                        dc.DataType = typeof(Int32);
                    else
                        dc.DataType = typeof(string);
                }
                else if (split.Length == 10)
                {
                    // In the 10-field layout the heir row is field 1 instead of field 11.
                    if (i == 0) //شماره پرسنلی
                        dc.DataType = typeof(Int64);
                    else if (i == 1) // رنبه
                        dc.DataType = typeof(Int32);
                    else
                        dc.DataType = typeof(string);
                }
                else
                    dc.DataType = typeof(string);


                dt.Columns.Add(dc);
            }

            do
            {
                DataRow dRow = dt.NewRow();

                // A blank heir row cannot convert to Int32, so in the 13-field layout it is stored
                // as 0.
                if (split.Length == 13)
                    if (split[11].Trim() == "") split[11] = "0";

                // A line with more fields than the first one makes this assignment throw
                // ArgumentException, as does text that does not convert to a typed column; fewer
                // fields leave the remaining columns unset.
                dRow.ItemArray = split;
                dt.Rows.Add(dRow);

                // The row is added before the end test, so the last line of the stream is stored
                // before the loop stops.
                if (sr.EndOfStream) break;

                line = sr.ReadLine();

                split = line.Split(new char[] { coma });
            } while (split.Length != 0);
            return dt;
        }
#endregion

        #region Sort
        /// <summary>
        /// Renames the key columns of dt in place according to its column count, then returns a
        /// sorted copy made through a DataView. A table of any other width keeps its default column
        /// names and is returned as an unsorted copy.
        /// </summary>
        private DataTable SortDataTable(DataTable dt)
        {
            if (dt.Columns.Count == 25)
            {
                dt.Columns[0].ColumnName = "PersonelCode";
            }

            if (dt.Columns.Count == 13)
            {
                dt.Columns[0].ColumnName = "PersonelCode";
                dt.Columns[1].ColumnName = "KasrCode";
                dt.Columns[11].ColumnName = "HeirRow";
            }
            if (dt.Columns.Count == 10)
            {
                dt.Columns[0].ColumnName = "PersonelCode";
                dt.Columns[1].ColumnName = "HeirRow";
            }


            DataView dv = new DataView(dt);

            if (dt.Columns.Count == 25)
            {
                dv.Sort = "PersonelCode ASC";
            }

            // With the typed columns from converttodatatable the sort is numeric, so personnel
            // code 9 comes before 10, and rows of one person are then ordered by heir row.
            if (dt.Columns.Count == 13 || dt.Columns.Count == 10)
            {
                dv.Sort = "PersonelCode ASC , HeirRow ASC";
            }

            // ToTable copies the rows into a new table in the view's order; dt keeps its own row
            // order but carries the renamed columns.
            DataTable dest = dv.ToTable();

            return dest;
        }

        #endregion

        /// <summary>
        /// Reads the whole file at fn into a table of 25 string columns, col1 to col25, with one
        /// row per line, no header skipped and no type conversion. A line with more than 25 fields
        /// makes the ItemArray assignment throw, and a line with fewer leaves the rest of its row
        /// empty.
        /// </summary>
        private DataTable ConvertXX(string fn)
        {
            string[] lines = System.IO.File.ReadAllLines(fn);

            DataTable dt = new DataTable();

            for (int i = 1; i <= 25; i++)
            {
                dt.Columns.Add("col" + i.ToString());
            }

            foreach (string line in lines)
            {
                string[] split = line.Split(new char[] { ',' });
                DataRow dr = dt.NewRow();
                dr.ItemArray = split;
                dt.Rows.Add(dr);
            }
            return dt;
        }


        /// <summary>
        ///  add new member to database
        /// </summary>
        private bool CreateMember(DataAccess db, DataRow dr, DataRow Row, long memId, AllMemberClass memberclass, int index,
            ref Int64 AccId, long nextPersonCode, ref int lastIndex)
        {
            // Without a salary row nothing is inserted, and false tells the caller that no member
            // was created; every other path returns true or throws.
            if (Row == null)
                return false;

            Int64 shredShare = 0;

            // The start date defaults to now unless column 5 has a value. A value shorter than 8
            // characters is a yymmdd date and gets the century "13" in front, as the loan dates do.
            String MembershipStartDate = DateTimeManager.GetNowDateLong().ToString();

            if (dr[5] != null)
                if (!dr[5].ToString().Equals(""))
                    MembershipStartDate = dr[5].ToString();

            if (MembershipStartDate.Length < 8)
                MembershipStartDate = "13" + MembershipStartDate;

            // The personnel code comes from column 0 of Row, while the start date above is read
            // from column 5 of dr.
            Int64 psCode = Convert.ToInt64(Row[0].ToString());
            // A negative result means no deduction row was found, and the member then keeps the
            // first entry of PareSahamCodes as its deduction code with a share of 0; lastIndex is
            // passed on by reference.
            int jj = FindTakedRow(psCode, nextPersonCode, 0, ref lastIndex);
            Int64 kasrCode = PareSahamCodes[0];

            if (jj >= 0)
            {
                // TryParse leaves a share of 0 when column 7 is blank or not a number, but column
                // 1, the deduction code, must parse or Convert.ToInt64 throws.
                long.TryParse(dtKosoorat.Rows[jj][7].ToString(), out shredShare);
                kasrCode = Convert.ToInt64(dtKosoorat.Rows[jj][1].ToString());
            }

            // db still holds the table, fields and condition of its previous use, so they are
            // cleared before the Member insert.
            db.RemoveCondition();
            db.ResetFieldCount();

            //  Add new member to the database
            db.SetTableName("Member");
            db.AddLong("ID", memId);
            db.AddLong("PersonelCode", Convert.ToInt64(Row[0].ToString()));
            db.AddString("RequestNum", "خودکار");

            db.AddLong("ShredShareAmount", shredShare);

            // Non-digit characters are stripped before conversion, so a date written with
            // separators becomes a plain number; the share date below gets the same number.
            MembershipStartDate = common.commonFunction.removeNonNumericChar(MembershipStartDate);
            db.AddLong("MembershipStartDate", Convert.ToInt64(MembershipStartDate));

            db.AddLong("DeductionsCodeID", kasrCode);
            db.AddLong("ShredShareDate", Convert.ToInt64(MembershipStartDate));
            db.AddInteger("SuspendState", 1); // فاقد حساب
            db.AddInteger("SuspendOrder", 0); // فاقد حساب

            db.Insert();

            // Add heir1 = بازنشسته data
            MemberHeirAccountsClass heirAccClass = new MemberHeirAccountsClass();
            heirAccClass.memberId = memId;
            heirAccClass.personCode = Convert.ToInt64(Row[0].ToString());

            // The account id returned here goes back to the caller through AccId; heirAccClass
            // carries the new member id and personnel code into that call.
            AccId = CreateMemberAccounId(db, dr, Row, memberclass, index, "member", 0, heirAccClass);

            if (jj >= 0)
            {
                // shredShare is reused here. It held column 7 for the Member row and now takes
                // column 4, which is written as RemainAmount, while column 7 goes to
                // ShredShareAmount.
                shredShare = 0;
                if (dtKosoorat.Rows[jj][4] != null)
                    long.TryParse(dtKosoorat.Rows[jj][4].ToString(), out shredShare);

                Int64 shareAmount = 0;
                if (dtKosoorat.Rows[jj][7] != null)
                    long.TryParse(dtKosoorat.Rows[jj][7].ToString(), out shareAmount);

                db.RemoveCondition();
                db.ResetFieldCount();
                db.SetTableName("MemberHeirDeductionsCodes");
                db.SetCondition("(memberID=" + memId + ")AND(DeductionsCodeID=" + kasrCode + ")");
                // With exactly one balance row for this member and code, that row is updated under
                // the condition still set. With none, the condition is cleared and a row is
                // inserted. With two or more, nothing is written. Either write happens only if one
                // of the two amounts is above 0, so amounts of 0 and 0 write nothing.
                if (db.GetCount() == 1)
                {
                    if (shredShare > 0 || shareAmount > 0)
                    {

                        db.AddLong("RemainAmount", shredShare);
                        db.AddLong("ShredShareAmount", shareAmount);
                        db.Update();
                    }
                }
                else if (!(db.GetCount() > 0))
                {
                    db.RemoveCondition();
                    if (shredShare > 0 || shareAmount > 0)
                    {
                        db.AddLong("RemainAmount", shredShare);
                        db.AddLong("DeductionsCodeID", kasrCode);
                        db.AddLong("memberID", memId);
                        db.AddLong("ShredShareAmount", shareAmount);
                        db.Insert();
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// add new heir if isNew == true, else update exists heir
        /// </summary>
        private bool CreateHier(DataAccess db, DataRow dr, int KossoratFoundedIndex, 
            ref long heirId, bool isNew, bool AccountMustBeCreate, ref long createDebtAccId)
        {
            // Starts at -1 so the caller can tell that no debtor account was made or reused; it is
            // set only where an account is created or found below.
            createDebtAccId = -1;
            Int64 oldShredShare = 0;
            Int64 dbtAmt = 0;
             
            // This is the heir's default date when no deduction row supplies one: the current date
            // number with its first two characters removed, so 8 characters become 6.
            string oldshredshareDate = DateTimeManager.GetNowDateLong().ToString().Substring(2);
            Int64 parPsCode = Convert.ToInt64(dr[0].ToString());

            // The first entry of PareSahamCodes is the default code. The deduction rows below can
            // replace it, and it becomes 0 when no deduction row was found.
            Int64 kasrCode = PareSahamCodes[0];


            if (KossoratFoundedIndex >= 0)
            {
                // بدست آوردن رکوردهای ما بین
                // در این بین رکورد مفروض را می بایست ما بیابیم
                // چون رکوردهای کسورات روی هم وارد شده اند در هر یک از رکوردها اطلاعات تعدادی ورثه می باشد
                // بنابر آنچه گفته شد یک محدوده از ما قبل و ما بعد از رکورد پیدا شده را بدست می آوریم و در آن می گردیم

                int minIdx = KossoratFoundedIndex - 10;
                // The window runs ten rows either side of the found index, clamped to the table.
                // For example, index 3 in a 100-row table searches rows 0 to 13, and rows of the
                // same heir farther away are not seen.
                if (minIdx < 0) minIdx = 0;

                int maxIdx = KossoratFoundedIndex + 10;
                if (maxIdx >= dtKosoorat.Rows.Count) maxIdx = dtKosoorat.Rows.Count - 1;

                bool sahmExist = false;
                bool abghat = false;


                for (int L = minIdx; L <= maxIdx; L++)
                {
                    // dtKosoorat is taken as sorted by ascending personnel code, so once a row's
                    // code is above this heir's code no later row can match and the search stops.
                    if (Convert.ToInt64(dtKosoorat.Rows[L][0].ToString()) > Convert.ToInt64(dr[0].ToString()))
                        break;

                    // Codes are compared as text here, while the break test above compares them as
                    // numbers.
                    if (!dtKosoorat.Rows[L][0].ToString().Equals(dr[0].ToString()))
                        continue;


                    // Column 11 of a deduction row is its heir row; only rows for this heir are
                    // used.
                    if (dtKosoorat.Rows[L][11].ToString().Trim().Equals(dr[1].ToString()))
                    {
                        // A code listed in PareSahamCodes supplies the share (column 7), the debt
                        // (column 4) and the deduction code; any other code supplies only the date
                        // from column 5. A later matching row of the same kind overwrites the
                        // earlier values until both kinds have been seen.
                        if (PareSahamCodes.IndexOf(Convert.ToInt64(dtKosoorat.Rows[L][1].ToString())) >= 0)
                        {
                            oldShredShare = 0;
                            long.TryParse(dtKosoorat.Rows[L][7].ToString(), out oldShredShare);

                            dbtAmt = 0;
                            long.TryParse(dtKosoorat.Rows[L][4].ToString(), out dbtAmt);

                            kasrCode = Convert.ToInt64(dtKosoorat.Rows[L][1].ToString());
                            sahmExist = true;
                        }
                        else
                        {
                            abghat = true;

                            // The date is read from column 5 of the deduction row, and only when
                            // that column holds one.
                            if (dtKosoorat.Rows[L][5] != null)
                                if (!dtKosoorat.Rows[L][5].ToString().Equals(""))
                                    oldshredshareDate = dtKosoorat.Rows[L][5].ToString();
                        }
                        // The search ends once both kinds have been seen; on two bools, & gives
                        // the same result as && here.
                        if (sahmExist & abghat)
                            break;
                    }
                }
            }
            else  //NEW
            {
                // Without a deduction row the heir gets date 0 and no amounts. kasrCode 0 then
                // skips the region-code check, account creation and the deduction-code fields of
                // the modify branch.
                oldshredshareDate = "0";
                oldShredShare = 0;
                dbtAmt = 0;
                kasrCode = 0;
            }
            int kosharInfoIndex = -1;

            if (kasrCode > 0)
            {
                // The code must be defined for the sending region. Because int.Parse is used, a
                // kasrCode beyond the Int32 range throws OverflowException.
                kosharInfoIndex = RegionKossooratCodes.FindIndex(
                    a => a.Code ==
                    int.Parse(kasrCode.ToString()) &&
                    a.RegionId == long.Parse(SendRegion.ID.ToString()));

                // An undefined code, or a region entry with accountId 0 or less, stops the import
                // with ArgumentException before this heir is written.
                if (kosharInfoIndex < 0)
                    throw new System.ArgumentException(
                        "در فایل کسورات کدهای کسری موجودند که در منطقه تعریف نشده اند");

                if (RegionKossooratCodes[kosharInfoIndex].accountId <= 0)
                    throw new System.ArgumentException(
                       "حساب مربوط به برخی کدهای کسری تعریف نشده اند");
            }
            Int64 heirFirstname;
            Int64 newAccountID;

            // A failed Heir or debtor account insert is thrown on to the import, so no account is
            // made for a missing heir and no heir is linked to a missing account. Failures of the
            // account link inserts are counted in errorNumber and errMsg rather than thrown.
            int errorNumber = 90;
            string errMsg = "";

            if (isNew)
            {
                // Heir Add
                db.RemoveCondition();
                db.ResetFieldCount();
                db.SetTableName("Heir");

                // If heirId is already taken in Heir, the id from GetProperValue is used instead,
                // and KeepConnection is set to true before that call.
                db.SetCondition("(id=" + heirId + ")");
                heirFirstname = 0;
                if (db.GetCount() > 0)
                    heirFirstname = db.GetLong("ID");

                if (heirFirstname > 0)
                {
                    db.RemoveCondition();
                    db.KeepConnection = true;

                    heirId = db.GetProperValue("ID");
                }
                db.RemoveCondition();
                db.SetTableName("Heir");
                db.AddLong("ID", heirId);


                db.AddLong("ParentPersonnelCode", parPsCode);
                db.AddInteger("HeirRow", Convert.ToInt32(dr[1].ToString()));

                db.AddString("FirstName", dr[2].ToString()); //نام
                db.AddString("LastName", dr[3].ToString());  //نام خانوادگی

                db.AddLong("NetPay", Convert.ToInt64(dr[4].ToString())); // خالص پرداختی
                db.AddString("AccountNum", dr[5].ToString()); //شماره حساب
                db.AddString("Relation", dr[6].ToString()); // نسبت

                // New heirs start with creditor and debtor ids of 0; a debtor account made below
                // is linked through HeirAcountIDs, not through these columns.
                db.AddLong("CreditorACID", 0);
                db.AddLong("DebtorACID", 0);

                // Both dates hold the number in oldshredshareDate, which is converted as it
                // stands, with no stripping of non-digit characters as in CreateMember.
                db.AddLong("MembershipStartDate",
                    Convert.ToInt64(oldshredshareDate));

                db.AddLong("ShredShareAmount", oldShredShare);
                db.AddLong("DeductionsCodeID", kasrCode);
                db.AddLong("ShredShareDate", Convert.ToInt64(oldshredshareDate));


                if (AccountMustBeCreate) // شخص قبلا کسر نداشته و فقط حساب بدهکار ایجاد می کنیم
                    db.AddInteger("SuspendState", 1); // فاقد حساب
                else
                    db.AddInteger("SuspendState", 32);

                db.AddLong("SuspendOrder", 0);

                try{
                    db.Insert();
                }
                catch(Exception ex)
                {
                    errMsg = ex.Message;
                    errorNumber ++;
                    throw;
                }

                newAccountID = -1;

                db.RemoveCondition();
                db.ResetFieldCount();

                //create account
                if (AccountMustBeCreate)
                {

                    // An account is made only when one is wanted and a deduction code was found.
                    // With kasrCode 0 the heir is inserted without an account and createDebtAccId
                    // stays -1.
                    if (kasrCode > 0)
                    {
                        db.SetTableName("accounts");
                        // The new id is also returned through createDebtAccId so the caller gets
                        // the debtor account.
                        newAccountID = db.GetProperValue("accountId");
                        createDebtAccId = newAccountID;

                        int accountBase = 0, accountType = 0;


                        // Region codes with IsGhest 0 get accountBase 1 and accountType 2; any
                        // other value leaves both at 0.
                        if (RegionKossooratCodes[kosharInfoIndex].IsGhest == 0) // Sharj
                        {
                            accountBase = 1;
                            accountType = 2;
                        }

                        db.AddLong("accountId",
                            newAccountID);

                        db.AddLong("orgId", AppSetting.LoanCenterID);
                        db.AddString("title", dr[2].ToString() + " " + dr[3].ToString());

                        db.AddInteger("isInbalance", 0);
                        db.AddInteger("isActive", 1);
                        db.AddInteger("haschild", 0);
                        db.AddInteger("isBankAccount", 0);
                        db.AddInteger("accountBase", accountBase);
                        db.AddInteger("accountType", accountType);
                        db.AddInteger("isCost", 0);
                        db.AddInteger("isRevenue", 0);

                        long accountCode = 0;

                        // The code joins the digits of the personnel code, the deduction code and,
                        // for heir rows above 0, the heir row. Personnel 1234, code 56 and heir
                        // row 2 give 1234562, while heir row 0 gives 123456.
                        if (int.Parse(dr[1].ToString()) > 0)
                            accountCode = Convert.ToInt64(dr[0].ToString().Trim() +
                                    kasrCode.ToString() +
                                    dr[1].ToString().Trim());
                        else
                            accountCode = Convert.ToInt64(dr[0].ToString().Trim() + kasrCode.ToString());




                        db.AddLong("accountCode", accountCode);
                        db.AddInteger("isPermanent", 1);
                        db.AddInteger("accountLevel", 3);
                        db.AddInteger("isSystemic", 1);
                        // The account is placed under the region code's account, at level 3.
                        db.AddLong("parentId",
                            RegionKossooratCodes[kosharInfoIndex].accountId);

                        try
                        {
                            db.Insert();
                        }
                        catch (Exception ex)
                        {
                            errMsg = ex.Message;
                            errorNumber ++;
                            throw;
                        }
                        //************ fill dataset for Heir

                        db.RemoveCondition();
                        db.RemoveOrderBy();
                        db.ResetFieldCount();

                        // Links the heir id, personnel code and heir row to the new account and to
                        // the ID of the region code.
                        db.SetTableName("HeirAcountIDs");
                        db.AddLong("HeirID", heirId);
                        db.AddLong("HeirPersCode", Int64.Parse(dr[0].ToString()));
                        db.AddInteger("HeirRow", Int32.Parse(dr[1].ToString()));

                        db.AddLong("accountId", newAccountID);
                        db.AddInteger("KossoratCodeID", RegionKossooratCodes[kosharInfoIndex].ID);

                        try
                        {
                            db.Insert();
                        }
                        catch (Exception ex)
                        {
                            errMsg = ex.Message;
                            errorNumber++;
                        }
                    }
                }
            }
            else
            {
                // Heir Modify
                db.ResetFieldCount();
                // An existing heir is matched by parent personnel code and heir row, not by the
                // heirId passed in.
                db.SetTableName("Heir");

                if (AccountMustBeCreate) // شخص قبلا کسر نداشته و فقط حساب بدهکار ایجاد می کنیم
                {
                    db.AddLong("CreditorACID", 0);
                    db.AddLong("DebtorACID", 0);
                }

                db.AddString("FirstName", dr[2].ToString()); //نام
                db.AddString("LastName", dr[3].ToString());  //نام خانوادگی
                db.AddString("Relation", dr[6].ToString()); // نسبت

                // The account number from the file replaces the stored one only when
                // ReplaceAccNumWithHoghooghaccNum is 1; otherwise the stored number is kept.
                if (ReplaceAccNumWithHoghooghaccNum == 1) // شماره حساب در فایل، شماره حساب حقوق باشد
                {
                    db.AddString("AccountNum", dr[5].ToString()); //شماره حساب
                }

                db.AddLong("NetPay", Convert.ToInt64(dr[4].ToString())); // خالص پرداختی

                // Without a deduction code the stored date and code are kept. Share amounts are
                // never changed in this branch.
                if (kasrCode > 0)
                {
                    db.AddLong("ShredShareDate", Convert.ToInt64(oldshredshareDate));
                    db.AddLong("DeductionsCodeID", kasrCode);
                }

                db.SetCondition("(ParentPersonnelCode=" + parPsCode + ")AND(HeirRow=" + Convert.ToInt32(dr[1].ToString()) + ")");
                db.Update();


                // را بدست می آوریم حساب ایجاد شده هیر
                // و به ثبت رکورد هیر نیاز داریم که ای دی هیر جدید
                db.RemoveCondition();
                db.ResetFieldCount();
                // The updated heir's ID is read back by the same keys, and when found it replaces
                // heirId for the account link below.
                db.SetCondition("(ParentPersonnelCode=" + parPsCode + ")AND(HeirRow=" + Convert.ToInt32(dr[1].ToString()) + ")");
                heirFirstname = 0;
                heirFirstname = db.GetLong("ID");

                if (heirFirstname > 0)
                    heirId = heirFirstname;

                newAccountID = -1;
                db.RemoveCondition();
                db.ResetFieldCount();

                //create account
                if (AccountMustBeCreate)
                {

                    if (kasrCode > 0)
                    {

                        db.SetTableName("accounts");
                        Int64 accountCode = 0;

                        // The account code is built the same way as for a new heir, so a heir that
                        // already has an account maps to the same code.
                        if (int.Parse(dr[1].ToString()) > 0)
                            accountCode = Convert.ToInt64(dr[0].ToString().Trim() +
                                    kasrCode.ToString() +
                                    dr[1].ToString().Trim());
                        else
                            accountCode = Convert.ToInt64(dr[0].ToString().Trim() + kasrCode.ToString());


                        // اگر کلا در حسابداری حساب وجود نداشته باشد
                        // با استفاده از شماره حساب بدست آمده درح دون حساب های موجود جستجو خواهیم کرد
                        db.SetCondition("accountcode=" + accountCode);

                        // An account that already holds this code is reused and updated in place,
                        // so a second import does not add another account for the same heir and
                        // code; otherwise a new id is taken.
                        bool AccountNotFound = true;
                        if (db.GetCount() > 0)
                        {
                            AccountNotFound = false;
                            newAccountID = db.GetLong("accountid");
                        }
                        db.RemoveCondition();
                        db.ResetFieldCount();
                        db.SetTableName("accounts");

                        if (AccountNotFound)
                            newAccountID = db.GetProperValue("accountId");

                        int accountBase = 0, accountType = 0;


                        if (RegionKossooratCodes[kosharInfoIndex].IsGhest == 0) // Sharj
                        {
                            accountBase = 1;
                            accountType = 2;
                        }

                        // createDebtAccId is set for both a reused and a new account.
                        createDebtAccId = newAccountID;

                        db.AddLong("orgId", AppSetting.LoanCenterID);
                        db.AddString("title", dr[2].ToString() + " " + dr[3].ToString());

                        db.AddInteger("isInbalance", 0);
                        db.AddInteger("isActive", 1);
                        db.AddInteger("haschild", 0);
                        db.AddInteger("isBankAccount", 0);
                        db.AddInteger("accountBase", accountBase);
                        db.AddInteger("accountType", accountType);
                        db.AddInteger("isCost", 0);
                        db.AddInteger("isRevenue", 0);


                        db.AddLong("accountCode", accountCode);
                        db.AddInteger("isPermanent", 1);
                        db.AddInteger("accountLevel", 3);
                        db.AddInteger("isSystemic", 1);

                        db.AddLong("parentId",
                            RegionKossooratCodes[kosharInfoIndex].accountId);

                        if (AccountNotFound)
                        {
                            db.AddLong("accountId",
                                newAccountID);
                            try
                            {
                                db.Insert();
                            }
                            catch (Exception ex)
                            {
                                errMsg = ex.Message;
                                errorNumber++;
                                throw;
                            }
                        }
                        else
                        {
                            // An existing account gets the same fields through an update keyed on
                            // its id, with no accountId field added.
                            db.SetCondition("accountid=" + newAccountID);
                            db.Update();
                        }


                        db.RemoveCondition();
                        db.RemoveOrderBy();
                        db.ResetFieldCount();

                        db.SetTableName("HeirAcountIDs");
                        db.AddLong("HeirID", heirId);
                        db.AddLong("HeirPersCode", Int64.Parse(dr[0].ToString()));
                        db.AddInteger("HeirRow", Int32.Parse(dr[1].ToString()));
                        db.AddInteger("KossoratCodeID", RegionKossooratCodes[kosharInfoIndex].ID);

                        // A new account gets a new link row. For a reused account, the link for
                        // this account and heir is updated with the current personnel code, heir
                        // row and region code ID, and no row is added if none matches.
                        if (AccountNotFound)
                        {
                            db.AddLong("accountId", newAccountID);
                            try
                            {
                                db.Insert();
                            }
                            catch (Exception ex)
                            {
                                errMsg = ex.Message;
                                errorNumber++;
                            }
                        }
                        else
                        {
                            db.SetCondition("accountid=" + newAccountID + " and HeirID=" + heirId);
                            db.Update();
                        }
                    }
                }
            }

            // Deduction balances are written only for new heirs; a modified heir keeps its
            // MemberHeirDeductionsCodes rows as they are.
            if (isNew)
            {

                // در اینجا مقادیری که از سال های قبل ماده دوم و
                // رتبه تکرارشونده گرفته شده و کاهش یافته محاسبه می شوند

                // Update MemberHeirDeductionsCodes
                db.RemoveCondition();
                db.ResetFieldCount();
                db.SetTableName("MemberHeirDeductionsCodes");
                db.SetCondition("(heirID=" + heirId + ")AND(DeductionsCodeID=" + kasrCode + ")");

                // One matching row is updated if the debt or the share is above 0. With no match,
                // a row is inserted only when the share is above 0, so a debt without a share
                // makes no new row. With several matches nothing is written.
                if (db.GetCount() == 1)
                {
                    if (dbtAmt > 0 || oldShredShare > 0)
                    {
                        db.AddLong("RemainAmount", dbtAmt);
                        db.AddLong("ShredShareAmount", oldShredShare);
                        db.Update();
                    }
                }
                else if (!(db.GetCount() > 0))
                {
                    db.RemoveCondition();
                    if (oldShredShare > 0)
                    {
                        db.AddLong("RemainAmount", dbtAmt);
                        db.AddLong("DeductionsCodeID", kasrCode);
                        db.AddLong("heirID", heirId);
                        db.AddLong("ShredShareAmount", oldShredShare);
                        db.Insert();
                    }
                }
            }
            // heirId leaves one above the id just used, whether that id was passed in, taken from
            // GetProperValue or read back in the modify branch, so the caller can pass it on to
            // the next heir.
            heirId = heirId+ 1;
            return true;
        }
    }
}
