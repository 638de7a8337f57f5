/*
 * Posts one month's salary deductions from the dtKosoorat table into the loan (Vams) and savings
 * (MemberHeirDeductionsCodes) records of one region, creating members and deduction accounts where
 * they are missing. SaveSallaryInfo first deletes the region's order-number-zero loan rows for the
 * current year and month. It then loads members, heirs and their existing accounts into lists
 * sorted by personnel code and walks the deduction rows in order. Forward-only cursors such as
 * memberIndex and heirIndex are shared with the lookup helpers, so both the rows and the lists
 * must be sorted by personnel code. The three helpers at the end use the same cursor-and-stop-code
 * scan over a sorted list or over dtKosoorat itself.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using common;

namespace LoanCenter
{
    public partial class frmGetSallaryFiles : DockContent
    {
        /// <summary>
        /// Expects dtKosoorat to be sorted by personnel code (column 0), with year, month,
        /// SendRegion, IssueDate and the code lists GhestCodes, PareSahamCodes and
        /// RegionKossooratCodes already set. Each row's AccountId is filled in as a side effect,
        /// and each installment or savings row updates the database.
        /// </summary>
        private void SaveSallaryInfo()
        {
            long prsCode;
            DataRow dr;
            // DataColumnCollection.Add throws if a column named AccountId already exists, so this
            // method can run only once per loaded dtKosoorat table.
            dtKosoorat.Columns.Add(new DataColumn("AccountId", System.Type.GetType("System.Int64")));
            pgs2.Value = 0;
            // One progress step per deduction row. The loop below advances the bar even for rows
            // it skips.
            pgs2.Maximum = dtKosoorat.Rows.Count;
            // da2 is opened on the Heir table with a kept connection and is only disconnected and
            // cleared at the end. da5 does all of the reading and writing, and da6 only runs the
            // VamNumber MAX queries.
            DBAccess da2 = common.commonFunction.getDB("Heir");
            da2.KeepConnection = true;
            DBAccess da5 = common.commonFunction.getDB("Member");
            DBAccess da6 = common.commonFunction.getDB();
            DBAccess da3 = common.commonFunction.getDB();
            da3.KeepConnection = true;
            // Selects the current period's loan rows with OrderNumber 0 that belong to a member or
            // heir whose personnel record is in SendRegion. The Draft rows and the loans created
            // below without an order number match this, so running the method again for the same
            // period removes them before they are rebuilt.
            String condStr = "(OrderNumber=0)AND(LastGhestYear=" + year.ToString() + ")AND(LastGhestMonth=" + month.ToString() + ")"
                                    + " AND( (MemberID IN (SELECT ID FROM Member  WHERE PersonelCode IN(SELECT PersonnelCode FROM Personnel WHERE AreaCodeID="+this.SendRegion.ID.ToString()+" )  )  )"
                                    + " OR(HeirId IN (SELECT ID FROM Heir  WHERE ParentPersonnelCode IN(SELECT PersonnelCode FROM Personnel WHERE AreaCodeID=" + this.SendRegion.ID.ToString() + " )  )  ) )";
            // Runs before any lookups, so the Vams queries in the loop no longer see this period's
            // auto-created rows.
            da5.ExecuteSQL("DELETE FROM vams WHERE " + condStr);
            // Both columns come from the same ordered result, so personCodes[k] and memberData[k]
            // describe the same member. The lists stay sorted, which lets ExistMember scan forward
            // from the cursor.
            da5.SelectSql = "SELECT  PersonelCode, ID, DebtorAcountID, creditorAcountID" +
                                    " FROM  Member ORDER BY PersonelCode";
            long[] personCodes = da5.GetLongArray("PersonelCode");

            long[] memberData = da5.GetLongArray("ID");

            AllMemberClass AllMembers = new AllMemberClass();
            // With no Member rows, both lists stay empty and every salary row goes to the
            // CreateMember path.
            if (personCodes != null)
            {
                AllMembers.memberIds.AddRange(memberData);
                AllMembers.personCodes.AddRange(personCodes);
                // Members carry no heir row. The heirRows list is kept in step only by the zero
                // entries inserted when a member is created below.
                AllMembers.heirRows.Clear();
            }

            // Heirs are keyed by the parent's personnel code plus a HeirRow number. Several heirs
            // can share one parent code, and they sit next to each other because of the ORDER BY.
            da5.SelectSql = "SELECT  ParentPersonnelCode,HeirRow, ID, DebtorACID, CreditorACID" +
                                   " FROM  Heir ORDER BY ParentPersonnelCode";
            personCodes = da5.GetLongArray("ParentPersonnelCode");

            //برای چک کردن کد کارمند در جذول حقوق و امتباز و در مورد واریز پس انداز استفاده می شود
            memberData = da5.GetLongArray("ID");
            int[] heirRows = da5.GetINTArray("HeirRow");


            // AllHeirs holds three parallel lists indexed together. ExistHier returns an index
            // into these lists.
            AllMemberClass AllHeirs = new AllMemberClass();
            if (personCodes != null)
            {
                AllHeirs.memberIds.AddRange(memberData);
                AllHeirs.personCodes.AddRange(personCodes);
                AllHeirs.heirRows.AddRange(heirRows);
            }


            //خزانه مربوط به پس انداز و مساعدات را می خواند
            da5.SelectSql = "SELECT  PersonelCode, MemberId, MemberAcountIDs.AccountID,KossooratCodes.Code KaserCode,KossooratCodes.RegionId FROM  MemberAcountIDs inner join KossooratCodes ON MemberAcountIDs.KossoratCodeID=KossooratCodes.Id "
                               + " ORDER BY PersonelCode,KaserCode";
            // In-memory cache of the accounts each member already has for each deduction code and
            // region. The loop searches it before asking CreateMemberAccounId for a new account.
            List<MemberHeirAccountsClass> membersWithAccount = new List<MemberHeirAccountsClass>();
            DataSet ds = da5.GetDataSet();
            if (!common.commonFunction.isDataSetEmpty(ds))
                foreach (DataRow dr2 in ds.Tables[0].Rows)
                {
                    MemberHeirAccountsClass row = new MemberHeirAccountsClass();
                    row.personCode = 0;
                    // TryParse sets the out value to 0 when parsing fails, so a DBNull field
                    // (whose ToString is empty) is stored as 0 rather than throwing.
                    long.TryParse(dr2["PersonelCode"].ToString(), out row.personCode);
                    row.memberId = 0;
                    long.TryParse(dr2["MemberId"].ToString(), out row.memberId);
                    row.heirRow = 0;
                    row.KasrCode = 0;
                    int.TryParse(dr2["KaserCode"].ToString(), out row.KasrCode);
                    row.AccId = 0;
                    long.TryParse(dr2["AccountID"].ToString(), out row.AccId);
                    row.RegionId = 0;
                    long.TryParse(dr2["RegionId"].ToString(), out row.RegionId);
                    membersWithAccount.Add(row);
                }

            da5.SelectSql = "SELECT  HeirPersCode, HeirID, HeirAcountIDs.AccountID,HeirRow,KossooratCodes.Code KaserCode ,KossooratCodes.RegionId FROM  HeirAcountIDs inner join KossooratCodes ON HeirAcountIDs.KossoratCodeID=KossooratCodes.Id " +
            " ORDER BY HeirPersCode,HeirRow,KaserCode";
            // Same cache for heirs. Here personCode is the parent's code, and heirRow tells apart
            // heirs of the same parent.
            List<MemberHeirAccountsClass> heirWithAccount = new List<MemberHeirAccountsClass>();
            ds = da5.GetDataSet();
            if (!common.commonFunction.isDataSetEmpty(ds))
                foreach (DataRow dr2 in ds.Tables[0].Rows)
                {
                    MemberHeirAccountsClass row = new MemberHeirAccountsClass();
                    row.personCode = 0;
                    long.TryParse(dr2["HeirPersCode"].ToString(), out row.personCode);
                    row.memberId = 0;
                    long.TryParse(dr2["HeirID"].ToString(), out row.memberId);
                    row.heirRow = 0;
                    int.TryParse(dr2["HeirRow"].ToString(), out row.heirRow);
                    row.KasrCode = 0;
                    int.TryParse(dr2["KaserCode"].ToString(), out row.KasrCode);
                    row.AccId = 0;
                    long.TryParse(dr2["AccountID"].ToString(), out row.AccId);
                    row.RegionId = 0;
                    long.TryParse(dr2["RegionId"].ToString(), out row.RegionId);
                    heirWithAccount.Add(row);
                }




            /****************************
            * پر کردن جدول وام                   *
            ****************************/
            int memberIndex = 0;
            // Forward-only cursors into AllMembers and AllHeirs. The helpers move them as the
            // sorted salary rows advance, so no search restarts from the beginning.
            int heirIndex = 0;
            da5.SetTableName("Member");
            da5.KeepConnection = true;
            //یافتن آخرین شماره پرسنلی که استفاده شده است
            long newMemberId = da5.GetProperValue("ID");
            long memberId = -1;
            long heirMemberId = -1;

            int kassorIndex = 0;


            da5.SetTableName("Vams");
            da5.RemoveCondition();
            da5.RemoveOrderBy();

            // Vams IDs are assigned locally from this value and incremented after each insert, so
            // the database is not asked for a new ID per row.
            long nextVamId = da5.GetProperValue("ID");

            // da5 is pointed back at Member before the loop because CreateMember and
            // CreateMemberAccounId receive da5.
            da5.SetTableName("Member");
            //در این قسمت به ازای تمام کسور جدول حقوق ، اگر مربوط به وام و پس انداز بود ای دی مربوط به آن به جدول اضافه می کند
            for (int i = 0; i < dtKosoorat.Rows.Count; i++)//متغییر سطر
            {
                // Raised before any skip, so a row that hits continue still counts toward the
                // maximum set above.
                pgs2.Value++;
                dr = dtKosoorat.Rows[i];
                prsCode = System.Convert.ToInt64(dr[0].ToString());
                // The next row's personnel code is the stop bound for the lookups. A lookup stops
                // as soon as the list reaches a code at or above it. For the last row, 9999999999
                // is larger than any real code, so the scan can run to the end of the list.
                long nextHeirPersonCode = 9999999999;
                if (i < dtKosoorat.Rows.Count - 1)
                    nextHeirPersonCode = System.Convert.ToInt64(dtKosoorat.Rows[i + 1][0].ToString());

                long nextMemberPersonCode = nextHeirPersonCode;


                // A row belongs to an heir only when column 11 holds a heir row other than blank
                // or "0". For example, "2" selects the heir branch, while "" or "0" selects the
                // member branch.
                bool heirRow = false;
                if (dr[11] != null)
                    if (!dr[11].ToString().Trim().Equals(""))
                        if (!dr[11].ToString().Equals("0"))
                            heirRow = true;
                // Default value for rows that never reach an account assignment, such as rows
                // skipped when CreateMember fails.
                dr["AccountId"] = "0";
                long accID = 0;
                // drPer is the personnel record, and it is passed on to the account and member
                // creation calls.
                DataRow drPer = GetPersonDetail(dr[0].ToString());

                #region ثبت در پرونده وام
                if (heirRow)
                {
                    int heirRowNumber = System.Convert.ToInt32(dr[11].ToString().Trim());

                    //آیا کد پرسنلی در جدول وارث است
                    int HeirIndex = ExistHier(prsCode, heirRowNumber, nextHeirPersonCode, AllHeirs, ref heirIndex);


                    heirMemberId = AllHeirs.memberIds[HeirIndex];
                    // An account matches only when the parent code, heir row, deduction code
                    // (column 1) and the sending region all match. Otherwise a new account is
                    // created for this heir.
                    int KasrIndex = heirWithAccount.FindIndex(a => a.personCode == prsCode && a.heirRow == int.Parse(dr[11].ToString()) && a.KasrCode == int.Parse(dr[1].ToString()) && a.RegionId == SendRegion.ID);
                    if (KasrIndex > -1)
                        dr["AccountId"] = heirWithAccount[KasrIndex].AccId.ToString();
                    else
                        dr["AccountId"] = CreateMemberAccounId(da5, dr, drPer, AllHeirs, HeirIndex, "heir", heirRowNumber, new MemberHeirAccountsClass());

                }
                else
                #endregion
                {
                    //آیا کد پرسنلی فعلی در جدول اعضا است
                    if (ExistMember(prsCode, nextMemberPersonCode, AllMembers, ref memberIndex))
                    {
                        // ExistMember has left memberIndex on the member's position in AllMembers.
                        memberId = AllMembers.memberIds[memberIndex];
                        {
                            // Members are matched on personnel code, deduction code and region
                            // only, because their heir row is always 0.
                            int KasrIndex = membersWithAccount.FindIndex(a => a.personCode == prsCode && a.KasrCode == int.Parse(dr[1].ToString()) && a.RegionId == SendRegion.ID);
                            if (KasrIndex > -1)
                                dr["AccountId"] = membersWithAccount[KasrIndex].AccId.ToString();
                            else
                            {
                                // When no cached account exists, CreateMemberAccounId creates one
                                // and its result becomes this row's AccountId.
                                dr["AccountId"] = CreateMemberAccounId(da5, dr, drPer, AllMembers, memberIndex, "member", 0, new MemberHeirAccountsClass());

                                // The search is repeated so the new account is added to the cache
                                // only once. Later salary rows with the same person and code then
                                // find it instead of creating another account.
                                KasrIndex = membersWithAccount.FindIndex(a => a.personCode == prsCode && a.KasrCode == int.Parse(dr[1].ToString()) && a.RegionId == SendRegion.ID);
                                if (KasrIndex < 0)
                                {
                                    MemberHeirAccountsClass mha = new MemberHeirAccountsClass();
                                    mha.personCode = long.Parse(dr[0].ToString());
                                    mha.memberId = long.Parse(AllMembers.memberIds[memberIndex].ToString());

                                    mha.heirRow = 0;
                                    mha.KasrCode = int.Parse(dr[1].ToString());
                                    // The cached region comes from salary column 8, while the
                                    // lookups compare against SendRegion.ID. The row is found
                                    // again only when the two agree.
                                    mha.RegionId = long.Parse(dr[8].ToString());
                                    mha.AccId = long.Parse(dr["AccountId"].ToString());
                                    membersWithAccount.Add(mha);
                                }
                            }
                        }//high part of needing to create account id
                    }//*if member
                    else//if not if heir
                    {
                        // Creates the member for a personnel code missing from Member, using
                        // newMemberId. On success accID holds the account it opened, and
                        // kassorIndex is a cursor kept across calls.
                        if (CreateMember(da5, dr, drPer, newMemberId, AllMembers, -1, ref accID, nextHeirPersonCode, ref kassorIndex))
                        {
                            dr["AccountId"] = accID.ToString();
                            // Inserting at memberIndex keeps personCodes and memberIds sorted and
                            // aligned. This relies on ExistMember having left the cursor at the
                            // insertion point.
                            AllMembers.personCodes.Insert(memberIndex, prsCode);
                            AllMembers.memberIds.Insert(memberIndex, newMemberId);
                            // AccIds and heirRows may be shorter than personCodes. If the cursor
                            // is past their end, the value goes before their last entry, or at
                            // position 0 when the list is empty.
                            if (AllMembers.AccIds.Count > memberIndex)
                                AllMembers.AccIds.Insert(memberIndex, accID);
                            else if (AllMembers.AccIds.Count > 0)
                                AllMembers.AccIds.Insert(AllMembers.AccIds.Count - 1, accID);
                            else
                                AllMembers.AccIds.Insert(0, accID);
                            if (AllMembers.heirRows.Count > memberIndex)
                                AllMembers.heirRows.Insert(memberIndex, 0);
                            else if (AllMembers.heirRows.Count > 0)
                                AllMembers.heirRows.Insert(AllMembers.heirRows.Count - 1, 0);
                            else
                                AllMembers.heirRows.Insert(0, 0);
                            memberId = newMemberId;

                            // Two new members in one run therefore get consecutive IDs, such as
                            // 501 and 502 if GetProperValue returned 501.
                            newMemberId++;


                        }
                        else
                        {
                            // When CreateMember fails, the loan and savings handling for this row
                            // is skipped, and the row keeps AccountId "0".
                            continue;
                        }
                    }//*end of member else

                }//end of member or heir with row zero



                // Installment deductions: codes in GhestCodes update or create loan records. Codes
                // in PareSahamCodes go to the savings branch further down, and any other code only
                // gets its AccountId.
                if (GhestCodes.IndexOf(System.Convert.ToInt64(dr[1].ToString())) >= 0)
                {
                    #region---------جستجوی رکوردهای موجود در جدول وام مطابق کد فعلی
                    #region condition
                    // Finds the person's loans with this GhestCode that are still open (state not
                    // Rasti, Deleted, Class or Zero), plus loans already closed as Rasti in this
                    // same year and month. Including the second group lets a repeated run reopen
                    // or re-settle them instead of creating duplicates.
                    if (heirRow)
                    {
                        condStr = "(HeirId=" + heirMemberId.ToString() + ")AND(GhestCode=" + dr[1].ToString() + ")"
                            + "AND(((LastGhestYear=" + year.ToString() + ")AND(LastGhestMonth=" + month.ToString() + ")"
                                //فیش که تسویه شده باشد تا قبل از اضافه کردن فیش اشتباه بعدی اگر تسویه نشده باشد
                            + "      AND(LoanState=" + System.Convert.ToInt32(Common.Enums.MemberLoanStates.Rasti).ToString() + "))"
                            + "OR(LoanState<>" + System.Convert.ToInt32(Common.Enums.MemberLoanStates.Rasti).ToString() + " AND LoanState<>" + ((int)Common.Enums.MemberLoanStates.Deleted).ToString() + " AND LoanState<>" + System.Convert.ToInt32(Common.Enums.MemberLoanStates.Class).ToString() + " AND LoanState<>" + System.Convert.ToInt32(Common.Enums.MemberLoanStates.Zero).ToString() + "))";
                    }
                    else
                    {
                        condStr = "(MemberID=" + memberId.ToString() + ")AND(GhestCode=" + dr[1].ToString() + ")"
                            + "AND(((LastGhestYear=" + year.ToString() + ")AND(LastGhestMonth=" + month.ToString() + ")"
                                //فیش که تسویه شده باشد تا قبل از اضافه کردن فیش اشتباه بعدی اگر تسویه نشده باشد
                            + "AND(LoanState=" + System.Convert.ToInt32(Common.Enums.MemberLoanStates.Rasti).ToString() + "))"
                            + "OR(LoanState<>" + System.Convert.ToInt32(Common.Enums.MemberLoanStates.Rasti).ToString() + " AND LoanState<>" + ((int)Common.Enums.MemberLoanStates.Deleted).ToString() + " AND LoanState<>" + System.Convert.ToInt32(Common.Enums.MemberLoanStates.Class).ToString() + " AND LoanState<>" + System.Convert.ToInt32(Common.Enums.MemberLoanStates.Zero).ToString() + "))";
                    }
                    #endregion

                    // Loans are matched on HeirId for heir rows and on MemberID otherwise, never
                    // on both.
                    da5.SetTableName("Vams");
                    da5.SetCondition(condStr);
                    DataSet SendVams = da5.GetDataSet();

                    // Column 5 is a request date stored as yyyymmdd or, in short form, without its
                    // first two digits. The MAX query reduces RequestDate to its year: 13990512
                    // minus 512 gives 13990000, and dividing by 10000 gives 1399.
                    if (dr[5] != null)
                        if (!dr[5].ToString().Equals(""))
                            if (dr[5].ToString().Length > 1)
                            {
                                int reqYear = 0;
                                // For a short date such as "990512", the first two characters give
                                // 99, and the query compares the year with "13" followed by "99",
                                // which is 1399.
                                if (dr[5].ToString().Length < 8)
                                {
                                    int.TryParse(dr[5].ToString().Substring(0, 2), out reqYear);
                                    da6.SelectSql = "select isnull(MAX(VamNumber),0) as properVamNumber from Vams where (RequestDate-(RequestDate%10000))/10000=13" + reqYear.ToString("00");
                                }
                                else
                                {
                                    // For a full eight-character date such as "13990512", the
                                    // first four characters give the year 1399.
                                    int.TryParse(dr[5].ToString().Substring(0, 4), out reqYear);
                                    da6.SelectSql = "select isnull(MAX(VamNumber),0) as properVamNumber from Vams where (RequestDate-(RequestDate%10000))/10000=" + reqYear.ToString();
                                }
                            }
                            else
                                da6.SelectSql = "select isnull(MAX(VamNumber),0) as properVamNumber from Vams where (RequestDate-(RequestDate%10000))/10000=" + year.ToString();
                        else
                            da6.SelectSql = "select isnull(MAX(VamNumber),0) as properVamNumber from Vams where (RequestDate-(RequestDate%10000))/10000=" + year.ToString();
                    else
                    {
                        // Without a usable date in column 5, the highest VamNumber is taken from
                        // the loans of the working year.
                        da6.SelectSql = "select isnull(MAX(VamNumber),0) as properVamNumber from Vams where (RequestDate-(RequestDate%10000))/10000=" + year.ToString();
                    }
                    long maxVamNumber = 0;
                    // Zero means that year has no numbered loan yet. The insert branches then
                    // build a first number instead of adding one.
                    long.TryParse(da6.GetDataSet().Tables[0].Rows[0]["properVamNumber"].ToString(), out maxVamNumber);

                    //وام تعریف نشده
                    bool preservePT = false;
                    // No matching loan exists, so the row creates one. Column 2 set to "D" marks a
                    // loan that is recorded as already settled.
                    if (common.commonFunction.isDataSetEmpty(SendVams))
                    {
                        if (!dr[2].ToString().ToUpper().Equals("D"))
                        {
                            da5.ResetFieldCount();
                            da5.RemoveCondition();
                            if (heirRow)
                            {
                                da5.AddLong("HeirId", heirMemberId);
                            }
                            else
                            {
                                da5.AddLong("MemberID", memberId);
                            }
                            da5.AddString("ReqNum", "خودکار");
                            // The request and pay dates default to today and are replaced by
                            // column 5 when it is not blank. A short date gets "13" prefixed, so
                            // "990512" is stored as 13990512.
                            String reqD = System.DateTimeManager.GetNowDateLong().ToString();
                            if (dr[5] != null)
                                if (!dr[5].ToString().Equals(""))
                                    reqD = dr[5].ToString();
                            if (reqD.Length < 8)
                                da5.AddLong("RequestDate", System.Convert.ToInt64("13" + reqD));

                            else
                                da5.AddLong("RequestDate", System.Convert.ToInt64(reqD));
                            // A blank or non-numeric amount in column 4 gives a request amount of
                            // 0.
                            long reqAmount = 0;
                            if (dr[4].ToString() != "")
                                long.TryParse(dr[4].ToString(), out reqAmount);
                            da5.AddLong("RequestAmount", reqAmount);
                            long order = 0;
                            if (dr[3] != null)
                                if (!dr[3].ToString().Equals(""))
                                {
                                    // A non-numeric order number is swallowed and the loan is
                                    // saved with OrderNumber 0. Such a loan falls under the period
                                    // delete at the start of a later run.
                                    try
                                    {
                                        order = System.Convert.ToInt64(dr[3].ToString());
                                    }
                                    catch
                                    {
                                    }
                                }
                            da5.AddLong("OrderNumber", order);
                            da5.AddLong("PaymentAmount", reqAmount);
                            // Column 6 is converted without TryParse, so a blank remaining amount
                            // throws here and stops the whole run.
                            da5.AddLong("RemainAmount", System.Convert.ToInt64(dr[6].ToString()));
                            long ghstAmnt = 0;
                            long.TryParse(dr[7].ToString(), out ghstAmnt);
                            da5.AddLong("GhestAmount", ghstAmnt);
                            // The fee is the request amount times LoanFee, rounded through
                            // GetLongValue. For example, 10,000,000 at a fee of 0.04 gives
                            // 400,000.
                            long kAmnt = Common.CF.GetLongValue(reqAmount * Common.LoanManager.LoanFee);
                            da5.AddLong("KarmozdAmount", kAmnt);
                            da5.AddLong("GhestCount", 0);
                            da5.AddLong("LastGhestYear", year);
                            da5.AddLong("LastGhestMonth", month);
                            da5.AddLong("LastGhestAmount", ghstAmnt);
                            da5.AddLong("FinishDate", 0);
                            long nextId = nextVamId;
                            nextVamId++;
                            da5.AddLong("ID", nextId);
                            // The new loan is open (OkOverWork), and its first installment is the
                            // amount from column 7 for this year and month.
                            da5.AddInteger("LoanState", System.Convert.ToInt32(Common.Enums.MemberLoanStates.OkOverWork));
                            da5.AddLong("GhestCode", System.Convert.ToInt64(dr[1].ToString()));
                            if (reqD.Length < 8)
                                da5.AddLong("PayDate", System.Convert.ToInt64("13" + reqD));
                            else
                                da5.AddLong("PayDate", System.Convert.ToInt64(reqD));

                            // Numbers run on from the year's highest VamNumber. maxVamNumber is a
                            // local variable, so two loans created for the same salary row could
                            // only share a number if the branches ran twice, which they do not.
                            if (maxVamNumber > 0)
                                maxVamNumber++;
                            else
                            {
                                // With no numbered loan in that year, numbering starts at year ×
                                // 100000 + 1. For example, issue date 13990512 gives 1399 and then
                                // 139900001.
                                int issueDate = 0;
                                int.TryParse(reqD.Length < 8 ? "13" + reqD : reqD, out issueDate);
                                if (issueDate > 9)
                                {
                                    maxVamNumber = long.Parse(issueDate.ToString().Substring(0, 4));
                                    maxVamNumber = (maxVamNumber * 100000) + 1;
                                }
                                else
                                {
                                    // A date of 9 or less, including a failed parse, falls back to
                                    // the highest number in the working year.
                                    da6.SelectSql = "select isnull(MAX(VamNumber),0) as properVamNumber from Vams where (RequestDate-(RequestDate%10000))/10000=" + year.ToString();
                                    long.TryParse(da6.GetDataSet().Tables[0].Rows[0]["properVamNumber"].ToString(), out maxVamNumber);
                                }


                                if (maxVamNumber == 0)
                                {
                                    // If that is still zero, the year is taken from the first four
                                    // digits of the current fiscal year's start date, again giving
                                    // year × 100000 + 1.
                                    long.TryParse(AccountingEngin.FiscalYears.getFiscalYearStartDate(AccountingEngin.AccountingVariables.FiscalYearId).ToString().Substring(0, 4).ToString(), out maxVamNumber);
                                    maxVamNumber = (maxVamNumber * 100000) + 1;
                                }
                            }

                            da5.AddLong("VamNumber", maxVamNumber);
                            da5.Insert();
                        }
                        else//if load exist but not in vam file
                        {
                            // The settled loan is inserted as Rasti with RemainAmount 0 and
                            // FinishDate set from IssueDate. preservePT also adds a Draft
                            // placeholder after this insert.
                            preservePT = true;
                            da5.ResetFieldCount();
                            da5.RemoveCondition();
                            if (heirRow)
                            {
                                da5.AddLong("HeirId", heirMemberId);
                            }
                            else
                            {
                                da5.AddLong("MemberID", memberId);
                            }
                            da5.AddString("ReqNum", "خودکار");
                            String reqD = System.DateTimeManager.GetNowDateLong().ToString();
                            if (dr[5] != null)
                                if (!dr[5].ToString().Equals(""))
                                    reqD = dr[5].ToString();
                            if (reqD.Length < 8)
                                da5.AddLong("RequestDate", System.Convert.ToInt64("13" + reqD));

                            else
                                da5.AddLong("RequestDate", System.Convert.ToInt64(reqD));
                            // Unlike the branch above, column 4 is converted directly here, so a
                            // blank amount throws.
                            da5.AddLong("RequestAmount", System.Convert.ToInt64(dr[4].ToString()));
                            long order = 0;
                            if (dr[3] != null)
                                if (!dr[3].ToString().Equals(""))
                                {
                                    try
                                    {
                                        order = System.Convert.ToInt64(dr[3].ToString());
                                    }
                                    catch
                                    {
                                    }
                                }
                            da5.AddLong("OrderNumber", order);
                            da5.AddLong("PaymentAmount", System.Convert.ToInt64(dr[4].ToString()));
                            da5.AddLong("RemainAmount", 0);
                            long ghstAmnt = 0;
                            long.TryParse(dr[7].ToString(), out ghstAmnt);
                            da5.AddLong("GhestAmount", ghstAmnt);
                            long kAmnt = Common.CF.GetLongValue(System.Convert.ToInt64(dr[4].ToString()) * Common.LoanManager.LoanFee);
                            da5.AddLong("KarmozdAmount", kAmnt);
                            da5.AddLong("GhestCount", 0);
                            da5.AddLong("LastGhestYear", year);
                            da5.AddLong("LastGhestMonth", month);
                            da5.AddLong("LastGhestAmount", ghstAmnt);
                            da5.AddInteger("LoanState", System.Convert.ToInt32(Common.Enums.MemberLoanStates.Rasti));
                            da5.AddLong("FinishDate", IssueDate.GetDateLong());
                            long nextId = nextVamId;
                            nextVamId++;
                            da5.AddLong("ID", nextId);
                            da5.AddLong("GhestCode", System.Convert.ToInt64(dr[1].ToString()));
                            if (reqD.Length < 8)
                                da5.AddLong("PayDate", System.Convert.ToInt64("13" + reqD));
                            else
                                da5.AddLong("PayDate", System.Convert.ToInt64(reqD));

                            if (maxVamNumber > 0)
                                maxVamNumber++;
                            else
                            {
                                // With a short date, the first-number year is "13" plus the first
                                // two characters of column 5, so "990512" gives 1399 and then
                                // 139900001.
                                if (reqD.Length < 8)
                                    long.TryParse(("13" + dr[5].ToString().Substring(0, 2)).ToString(), out maxVamNumber);
                                else
                                    long.TryParse(reqD.Substring(0, 4).ToString(), out maxVamNumber);


                                maxVamNumber = (maxVamNumber * 100000) + 1;
                            }

                            da5.AddLong("VamNumber", maxVamNumber);

                            da5.Insert();

                        }
                    }
                    else //if vam is exist
                    {
                        // A "D" row closes every matching loan, whatever amount column 7 holds.
                        if (dr[2].ToString().ToUpper().Equals("D"))
                        {
                            if (!heirRow)
                            {
                                // Only member loans get a Draft placeholder after being closed.
                                // For heir rows preservePT stays false.
                                preservePT = true;
                            }

                            foreach (DataRow drVam in SendVams.Tables[0].Rows)
                            {
                                da5.ResetFieldCount();
                                da5.AddLong("RemainAmount", 0);

                                da5.AddInteger("LastGhestYear", year);
                                da5.AddInteger("LastGhestMonth", month);

                                // If this period was already posted, the earlier installment is
                                // added back into the amount recorded as paid now. For example,
                                // remain 0 and last 250 give a LastGhestAmount of 250, so a
                                // repeated run does not lose it.
                                if (drVam["LastGhestYear"].ToString().Equals(year.ToString()) && drVam["LastGhestMonth"].ToString().Equals(month.ToString()))
                                {
                                    da5.AddLong("LastGhestAmount", System.Convert.ToInt64(drVam["RemainAmount"].ToString()) + System.Convert.ToInt64(drVam["LastGhestAmount"].ToString()));
                                }
                                else
                                {
                                    da5.AddLong("LastGhestAmount", System.Convert.ToInt64(drVam["RemainAmount"].ToString()));
                                }
                                da5.AddInteger("LoanState", System.Convert.ToInt32(Common.Enums.MemberLoanStates.Rasti));
                                da5.AddLong("FinishDate", IssueDate.GetDateLong());
                                da5.SetCondition("(ID=" + drVam["id"].ToString() + ")");
                                da5.Update();
                            }

                        }
                        else//if has ghest
                        {
                            // The salary installment from column 7 is spread over the matching
                            // loans in the order the query returned them, until it is used up.
                            long ghestofAllSalary = 0;
                            long.TryParse(dr[7].ToString(), out ghestofAllSalary);
                            long remghst;
                            foreach (DataRow drVam in SendVams.Tables[0].Rows)
                            {
                                da5.ResetFieldCount();
                                if (ghestofAllSalary > 0)
                                {
                                    // A loan's effective balance adds back any installment already
                                    // posted this period, which undoes an earlier run. For
                                    // example, remain 700 plus last 300 gives 1000.
                                    remghst = System.Convert.ToInt64(drVam["RemainAmount"].ToString());
                                    if (drVam["LastGhestYear"].ToString().Equals(year.ToString()) && drVam["LastGhestMonth"].ToString().Equals(month.ToString()))
                                    {
                                        remghst = remghst + System.Convert.ToInt64(drVam["LastGhestAmount"].ToString());
                                    }

                                    // Example: an installment of 500 against balances 300 and 400.
                                    // The first loan is closed (remain 0, last 300, Rasti) and 200
                                    // is left over. The second loan becomes remain 200, last 200,
                                    // OkOverWork, and nothing is left.
                                    if (ghestofAllSalary >= remghst)
                                    {
                                        da5.AddLong("RemainAmount", 0);
                                        da5.AddLong("LastGhestAmount", remghst);
                                        da5.AddInteger("LoanState", System.Convert.ToInt32(Common.Enums.MemberLoanStates.Rasti));
                                        ghestofAllSalary = ghestofAllSalary - remghst;

                                    }
                                    else
                                    {
                                        // A partial payment keeps the loan open and moves its
                                        // remaining amount down by what was paid.
                                        da5.AddLong("RemainAmount", remghst - ghestofAllSalary);
                                        da5.AddInteger("LoanState", System.Convert.ToInt32(Common.Enums.MemberLoanStates.OkOverWork));
                                        da5.AddLong("LastGhestAmount", ghestofAllSalary);
                                        ghestofAllSalary = 0;

                                    }
                                    da5.AddInteger("LastGhestYear", year);
                                    da5.AddInteger("LastGhestMonth", month);
                                    da5.SetCondition("(ID=" + drVam["id"].ToString() + ")");
                                    da5.Update();

                                }
                                else
                                {
                                    // After the installment is used up, loans still marked as paid
                                    // this period have that posting reversed. The balance is
                                    // restored, the state goes back to OkOverWork, and the
                                    // last-installment fields are zeroed. Loans not posted this
                                    // period are left unchanged.
                                    if (drVam["LastGhestYear"].ToString().Equals(year.ToString()) && drVam["LastGhestMonth"].ToString().Equals(month.ToString()))
                                    {
                                        da5.AddInteger("LoanState", System.Convert.ToInt32(Common.Enums.MemberLoanStates.OkOverWork));
                                        remghst = System.Convert.ToInt64(drVam["RemainAmount"].ToString());
                                        remghst = remghst + System.Convert.ToInt64(drVam["LastGhestAmount"].ToString());
                                        da5.AddLong("RemainAmount", remghst);
                                        da5.AddInteger("LastGhestYear", 0);
                                        da5.AddInteger("LastGhestMonth", 0);
                                        da5.AddLong("LastGhestAmount", 0);
                                        da5.SetCondition("(ID=" + drVam["id"].ToString() + ")");
                                        da5.Update();
                                    }
                                }

                            }

                        }

                    }
                    // The placeholder is an empty Draft loan for the same person and code, dated
                    // today, with OrderNumber 0 and this year and month. A later run for the same
                    // period therefore deletes it.
                    if (preservePT)
                    {
                        da5.ResetFieldCount();
                        da5.RemoveCondition();
                        if (heirRow)
                            da5.AddLong("HeirId", heirMemberId);
                        else
                            da5.AddLong("MemberID", memberId);
                        da5.AddString("ReqNum", "");
                        da5.AddLong("RequestDate", System.DateTimeManager.GetNowDateLong());
                        da5.AddLong("RequestAmount", 0);
                        da5.AddLong("OrderNumber", 0);
                        da5.AddLong("PaymentAmount", 0);
                        da5.AddLong("RemainAmount", 0);
                        da5.AddLong("GhestAmount", 0);
                        da5.AddLong("KarmozdAmount", 0);
                        da5.AddLong("GhestCount", 0);
                        da5.AddLong("LastGhestYear", year);
                        da5.AddLong("LastGhestMonth", month);
                        da5.AddLong("LastGhestAmount", 0);
                        da5.AddLong("FinishDate", 0);
                        long nextId = nextVamId;
                        nextVamId++;
                        da5.AddLong("ID", nextId);
                        da5.AddInteger("LoanState", System.Convert.ToInt32(Common.Enums.MemberLoanStates.Draft));
                        da5.AddLong("GhestCode", System.Convert.ToInt64(dr[1].ToString()));
                        da5.AddLong("PayDate", System.DateTimeManager.GetNowDateLong());
                        // The Draft's VamNumber comes from today's year, not from the salary date.
                        // For example, with today 14020301 and a highest number of 140200017, the
                        // Draft gets 140200018.
                        String yearIs = System.DateTimeManager.GetNowDateLong().ToString().Substring(0, 4).ToString();
                        da6.SelectSql = "select isnull(MAX(VamNumber),0) as properVamNumber from Vams where (RequestDate-(RequestDate%10000))/10000=" + yearIs;
                        maxVamNumber = 0;
                        long.TryParse(da6.GetDataSet().Tables[0].Rows[0]["properVamNumber"].ToString(), out maxVamNumber);
                        maxVamNumber++;
                        da5.AddLong("VamNumber", maxVamNumber);
                        da5.Insert();

                    }
                    #endregion
                }
                else if (PareSahamCodes.IndexOf(System.Convert.ToInt64(dr[1].ToString())) >= 0)
                {
                    #region----------جستجوی رکوردهای موجود در جدول پس انداز
                    // Savings and share deductions are written only when their code is configured
                    // for the sending region in RegionKossooratCodes.
                    int KasrIndex = RegionKossooratCodes.FindIndex(a => a.Code == int.Parse(dr[1].ToString()) && a.RegionId == long.Parse(SendRegion.ID.ToString()));

                    if (KasrIndex > -1)
                    {
                        // Column 7 is the share amount, and rows with a blank or zero share are
                        // skipped. long.Parse is used here, so non-numeric text throws.
                        long saveDg = 0;
                        if (dr[7] != null)
                            if (!dr[7].ToString().Equals(""))
                                if (!dr[7].ToString().Equals("0"))
                                    saveDg = long.Parse(dr[7].ToString());
                        if (saveDg > 0)
                        {
                            // da5 is switched to MemberHeirDeductionsCodes. The next installment
                            // row sets the table back to Vams before it queries.
                            da5.RemoveCondition();
                            da5.ResetFieldCount();
                            da5.RemoveOrderBy();
                            // One savings record is kept per member or heir and deduction code. It
                            // is looked up by memberID or HeirID together with DeductionsCodeID.
                            da5.SetTableName("MemberHeirDeductionsCodes");
                            if (heirRow)
                                da5.SetCondition("HeirID=" + heirMemberId.ToString() + " and DeductionsCodeID= " + System.Convert.ToInt64(dr[1].ToString()).ToString());
                            else
                                da5.SetCondition("memberID=" + memberId.ToString() + " and DeductionsCodeID= " + System.Convert.ToInt64(dr[1].ToString()).ToString());

                            // Column 4 supplies the stored remaining amount. It is 0 when blank or
                            // "0".
                            long EhtiaziAmn = 0;
                            if (dr[4] != null)
                                if (!dr[4].ToString().Equals(""))
                                    if (!dr[4].ToString().Equals("0"))
                                        EhtiaziAmn = long.Parse(dr[4].ToString());
                            //بودن این کد پرسنلی در جدول پس انداز

                            if (da5.GetCount() > 0)
                            {
                                // When the record exists, the same condition limits the update to
                                // it, and both amounts are replaced rather than added to.
                                da5.AddLong("RemainAmount", EhtiaziAmn);
                                da5.AddLong("ShredShareAmount", saveDg);
                                da5.Update();
                            }
                            else
                            {
                                // Otherwise a record is inserted for the member or heir with this
                                // code and both amounts.
                                if (!heirRow)
                                    da5.AddLong("memberID", memberId);
                                else
                                    da5.AddLong("HeirID", heirMemberId);
                                da5.AddLong("DeductionsCodeID", System.Convert.ToInt64(dr[1].ToString()));
                                da5.AddLong("RemainAmount", EhtiaziAmn);
                                da5.AddLong("ShredShareAmount", saveDg);
                                da5.Insert();
                            }
                            // Clears da5 so the next row starts from an empty field list and
                            // condition.
                            da5.Clear();
                        }
                    }
                    #endregion

                }
            }

            // After the loop, da5 is disconnected and da2 is disconnected inside a try, so a
            // failed disconnect does not stop the Clear calls that follow.
            da5.RemoveCondition();
            da5.DisConnect();
            try
            {
                da2.DisConnect();
            }
            catch
            {
            }
            da2.Clear();
            da5.Clear();
        }//end of methode


        /// <summary>
        /// Reports whether a parent code with the given heir row is in the sorted personCodes and
        /// heirRows lists. The scan starts at lastIndex and stops at nextPersonCode. lastIndex is
        /// left on the first entry of the matching run, or where the scan stopped, so callers must
        /// ask for codes in ascending order.
        /// </summary>
        private bool ExistPersonCodeInHier(long personCode, long nextPersonCode, int hr, ref List<long> personCodes, ref List<int> heirRows, ref int lastIndex)
        {
            // An empty list, or a cursor already past the end, means nothing can be found.
            if (personCodes.Count == 0)
                return false;
            bool scan = true;
            int i = lastIndex;
            if (i >= personCodes.Count)
                scan = false;
            while (scan)
            {
                // On a code match, the cursor is set to the start of the run. Other heir rows of
                // the same parent can then still be found by later calls.
                if (personCodes[i] == personCode)
                {
                    lastIndex = i;
                    int j = i;
                    if (personCodes == null)
                        return false;
                    if (j >= personCodes.Count)
                        return false;
                    // Walks the run of equal codes and compares heir rows. For example, with codes
                    // [10,10,12] and heirRows [1,2,1], a search for code 10 and row 2 checks index
                    // 0, then matches at index 1 and returns true.
                    while (personCodes[j] == personCode)
                    {
                        if (heirRows == null)
                            return false;
                        if (j >= heirRows.Count)
                            return false;
                        if (heirRows[j] == hr)
                            return true;
                        j++;
                        if (personCodes == null)
                            return false;
                        if (j >= personCodes.Count)
                            return false;
                    }

                    return false;
                }
                // Because the list is sorted, reaching a code at or above the next row's code
                // means this code is absent. The cursor stays here for the next call.
                if (personCodes[i] >= nextPersonCode)
                {
                    lastIndex = i;
                    return false;
                }
                i++;
                if (i >= personCodes.Count)
                    scan = false;

            }

            return false;

        }

        /// <summary>
        /// Searches dtKosoorat itself, from lastIndex forward, for the row with this personnel code
        /// and heir row. On success FoundedIndex holds that row's index. This uses the same cursor
        /// rule as the heir lookup, so personnel codes must be requested in ascending order.
        /// </summary>
        private bool ExistVaresInSallary(long personCode, int heirRow, long nextPersonCode, ref int lastIndex, ref int FoundedIndex)
        {
            if (dtKosoorat.Rows.Count == 0)
                return false;
            bool scan = true;
            int i = lastIndex;
            if (i >= dtKosoorat.Rows.Count)
                scan = false;
            while (scan)
            {
                // Codes are compared as strings here but as numbers in the stop test. A code
                // written with a leading zero therefore would not match, yet could still stop the
                // scan.
                if (dtKosoorat.Rows[i][0].ToString().Equals(personCode.ToString()))
                {
                    lastIndex = i;
                    int j;
                    bool scan2 = true;
                    while (scan2)//
                    {

                        // A blank or "0" in column 11 counts as heir row 0, which is the member's
                        // own row, the same rule the main loop uses.
                        j = 0;
                        if (dtKosoorat.Rows[i][11] != null)
                            if (!dtKosoorat.Rows[i][11].ToString().Trim().Equals(""))
                                if (!dtKosoorat.Rows[i][11].ToString().Equals("0"))
                                    j = System.Convert.ToInt32(dtKosoorat.Rows[i][11].ToString());
                        // Only rows inside this person's run are checked. The inner loop ends at
                        // the first row with a different code or at the end of the table.
                        if (j == heirRow)
                        {
                            FoundedIndex = i;

                            return true;
                        }
                        i++;
                        if (i >= dtKosoorat.Rows.Count)
                            scan2 = false;
                        if (scan2)
                        {
                            if (!dtKosoorat.Rows[i][0].ToString().Equals(personCode.ToString()))
                                scan2 = false;
                        }
                    }//while scan2

                    // The person was found but not with this heir row. lastIndex stays at the
                    // start of the run.
                    return false;
                }
                // The next row's code works as an early stop, because the table is sorted by
                // personnel code.
                if (System.Convert.ToInt64(dtKosoorat.Rows[i][0].ToString()) >= nextPersonCode)
                {
                    lastIndex = i;
                    return false;
                }
                i++;
                if (i >= dtKosoorat.Rows.Count)
                    scan = false;

            }

            return false;
        }
        /// <summary>
        /// Returns the index of this person's first salary row whose deduction code is in
        /// GhestCodes (isGhest 1), PareSahamCodes (0) or KarmozdCodes (2), or -1 if there is none.
        /// Any other isGhest value never matches. lastIndex moves forward in the same way as in the
        /// other lookups.
        /// </summary>
        private int FindTakedRow(long personCode, long nextPersonCode, int isGhest, ref int lastIndex)
        {

            if (dtKosoorat.Rows.Count == 0)
                return -1;
            bool scan = true;
            int i = lastIndex;
            if (i >= dtKosoorat.Rows.Count)
                scan = false;
            while (scan)
            {
                if (dtKosoorat.Rows[i][0].ToString().Equals(personCode.ToString()))
                {
                    lastIndex = i;
                    bool scan2 = true;
                    while (scan2)//
                    {
                        // The code lists are searched with IndexOf on column 1 converted to long,
                        // so a non-numeric code in the person's run throws.
                        if (isGhest == 1)
                            if (GhestCodes.IndexOf(System.Convert.ToInt64(dtKosoorat.Rows[i][1].ToString())) >= 0)
                                return i;
                        if (isGhest == 0)
                            if (PareSahamCodes.IndexOf(System.Convert.ToInt64(dtKosoorat.Rows[i][1].ToString())) >= 0)
                                return i;
                        if (isGhest == 2)
                            if (KarmozdCodes.IndexOf(System.Convert.ToInt64(dtKosoorat.Rows[i][1].ToString())) >= 0)
                                return i;

                        i++;
                        if (i >= dtKosoorat.Rows.Count)
                            scan2 = false;
                        if (scan2)
                        {
                            if (!dtKosoorat.Rows[i][0].ToString().Equals(personCode.ToString()))
                                scan2 = false;
                        }
                    }//while scan2

                    // The person has rows, but none with a code from the chosen list.
                    return -1;
                }
                // A code at or above the stop code means the person has no rows left in the table.
                if (System.Convert.ToInt64(dtKosoorat.Rows[i][0].ToString()) >= nextPersonCode)
                {
                    lastIndex = i;
                    return -1;
                }
                i++;
                if (i >= dtKosoorat.Rows.Count)
                    scan = false;

            }

            return -1;
        }// end of function

    }// end of class
}
