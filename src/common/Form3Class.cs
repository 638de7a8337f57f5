/*
 * Keeps the Form3 table (one current row per person, heir row and KasrCode) in step with its
 * Form3Behind history log. CreateNewRow finds the person's region and checks which of the region's
 * code lists holds KasrCode, which decides ApplyDate and VamNo. It then replaces any existing
 * Form3 row, reads the row back, appends a history row and stamps Setting.LastDateUsed.
 * CreateForm3FromBehind replays that history through GetAction, recomputes amounts from loans or
 * balances, and rewrites the row through SaveForm3. All methods share the db field, and
 * DBMustBeClosed decides whether a call releases it, so chained calls turn the flag off around
 * nested calls. GetForm3Rows runs RepairForm3Data before each read.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Common
{
    #region Form3Manager Class :
    public class Form3Manager
    {
        /// <summary>
        /// When true, the data-access methods clear db and set it to null before returning. Set it
        /// false to keep one handle across several calls, then release the handle with ClearDb.
        /// </summary>
        public bool DBMustBeClosed = true;
        /// <summary>
        /// Shared by every data method and created lazily with KeepConnection on. Each operation
        /// resets table name, condition, order and field list first, because the previous call
        /// leaves them set.
        /// </summary>
        public common.DBAccess db = null;
        #region Form3Manager :
        public Form3Manager() {
        }
        #endregion
        #region CreateNewRow :
        /// <summary>
        /// Returns an empty Form3Class, not null, when the current month is not positive or the
        /// person is manually created. Returns null when KasrCode is in none of the region's
        /// ParSahams, Ghests or Karmozds lists. Negative Amount, AllAmount or RemainAmount mean the
        /// column is not written.
        /// </summary>
        public Form3Class CreateNewRow(long PersonCode, long KasrCode, Form3ActionType action, long Amount, long AllAmount,long RemainAmount, int HeirRow, long VamNo, int MonthNo, Form3Operations Form3Operation,long docId)
        {
            Form3Class res = new Form3Class();
            if (LoanCenter.AppSetting.CurentMonth > 0 && PersonalClass.getPerson(PersonCode,false).IsManuallyCreated!=1)
            {
                LoanManager lm = new LoanManager();
                long regionCode = -1;
                // A member is stored with HeirRow -1. If no member record exists, the first
                // non-member person matching the code supplies the region.
                if (HeirRow <= 0)
                {
                    HeirRow = -1;
                    MemberClass m = lm.GetMember(PersonCode);
                    if (m == null) m = lm.GetNotMembersPersons("(Personnel.PersonnelCode=" + PersonCode.ToString() + ")", "")[0];
                    regionCode = m.regionId;
                }
                else
                {
                    // For an heir the region comes from that heir's own record, not the parent's.
                    regionCode = lm.GetHeir(PersonCode, HeirRow).regionId;
                }
                LoanCenter.RegionClass r = LoanCenter.Regions.GetRegionById(regionCode);
                // The region's retirement flag is what gets stored as IsBaz.
                bool isRetire = r.IsRetired;
                List<long> Ghests = CF.GetGhestCodes( regionCode);//******** select Ghests
                List<long> ParSahams = CF.GetPareSahamCodes(regionCode);//********** select ParSahams 
                 List<long> Karmozds= CF.GetKarmozdCodes(regionCode);//********** select Karmozds 
                if (db == null)
                {
                    db = common.commonFunction.getDB("Form3");
                    db.KeepConnection = true;
                }

                db.SetTableName("Form3");
                db.RemoveCondition();
                db.RemoveOrderBy();
                db.ResetFieldCount();
               
                // The flag is lowered so DeleteForm3 does not release db mid-operation, then
                // restored. Only the Form3 row is removed, history is kept, so the insert below
                // acts as a replacement.
                bool DBMustBeClosed_Temp = DBMustBeClosed;
                DBMustBeClosed = false;
                DeleteForm3(PersonCode, HeirRow, KasrCode, false);
                DBMustBeClosed = DBMustBeClosed_Temp;

               
                db.AddLong("PersonCode", PersonCode);
                db.AddLong("KasrCode", KasrCode);
                db.AddInteger("ActionTypeId", (int)action);
                //********** setApplyDate  
                if (ParSahams.IndexOf(KasrCode) >= 0)
                {
                    // ParSahams rows get a fixed ApplyDate and a null VamNo. RemainAmount is
                    // forced to -1, so a passed value such as 500 is dropped by the check further
                    // down.
                    db.AddLong("ApplyDate",14991229);
                    db.AddNull("VamNo");
                    RemainAmount = -1;
                }
                else if (Ghests.IndexOf(KasrCode) >= 0)
                {
                    // Create uses the first day of the month after next for the region code; Edit
                    // and Delete use the next month's first day.
                    if (action == Form3ActionType.Create)
                    {
                        db.AddLong("ApplyDate", CF.GetNextNextMontFirstDayDate(Convert.ToInt64(r.Code)));
                    }
                    else
                    {
                        db.AddLong("ApplyDate", CF.GetNextMontFirstDayDate(Convert.ToInt64(r.Code)));
                    }
                    db.AddLong("VamNo", VamNo);
                }
                 else if (Karmozds.IndexOf(KasrCode) >= 0)
                {
                    // Karmozds codes follow the same date rule as Ghests and also carry VamNo.
                    if (action == Form3ActionType.Create)
                    {
                        db.AddLong("ApplyDate", CF.GetNextNextMontFirstDayDate(Convert.ToInt64(r.Code)));
                    }
                    else
                    {
                        db.AddLong("ApplyDate", CF.GetNextMontFirstDayDate(Convert.ToInt64(r.Code)));
                    }
                    db.AddLong("VamNo", VamNo);
                }
                else
                {
                    // By this point DeleteForm3 has already removed any existing row for this
                    // code, so an unlisted code leaves the person with no Form3 row.
                    if (DBMustBeClosed)
                    {
                        db.Clear();
                        db = null;
                    }
                    return null;
                }
                
                //******** set other fields
                if (action == Form3ActionType.Delete)
                {
                    // A Delete action stores null amounts, whatever values were passed in.
                    db.AddNull("Amount");
                    db.AddNull("AllAmount");
                    db.AddNull("RemainAmount");
                }
                else
                {//amount is almost ghest
                    // Negative values act as "not given": for example, AllAmount -1 leaves that
                    // column out of the insert.
                    if (Amount >= 0) db.AddLong("Amount", Amount);
                    if (AllAmount >= 0) db.AddLong("AllAmount", AllAmount);
                    if (RemainAmount >= 0) db.AddLong("RemainAmount", RemainAmount);
                }
                db.AddBoolean("IsBaz", isRetire);
                db.AddInteger("HeirRow", HeirRow);
                db.AddLong("RegionCode", Convert.ToInt64(r.Code));
                // New rows always start unsent.
                db.AddInteger("IsSend", 0);
                db.AddInteger("MonthNo", MonthNo);
                db.AddLong("CreateDate",DateTimeManager.GetNowDateLong());
                db.AddLong("CreateTime",DateTimeManager.GetNowTime());
                //******** Insert in Form3
                db.Insert();

                // The row is read back so res carries the joined NameAndFamily and ActionTitle and
                // the stored values. If that read released db, a new handle is opened just below.
                res = GetForm3Row(PersonCode, HeirRow, KasrCode);

                //******** Insert in Form3 Behind
                if (db == null) db = common.commonFunction.getDB("Form3Behind");
                db.ResetFieldCount();
                db.SetTableName("Form3Behind");
                db.AddLong("ID", db.GetProperValue("ID"));
                // The history row copies the read-back values, then adds the operation, an issue
                // stamp and docId.
                db.AddLong("PersonCode", res.PersonCode);
                db.AddLong("KasrCode", res.KasrCode);
                db.AddInteger("ActionTypeId", (int)res.Action);
                db.AddLong("ApplyDate", res.ApplyDate);
                if (action == Form3ActionType.Delete)
                {
                    db.AddNull("Amount");
                    db.AddNull("AllAmount");
                    db.AddNull("RemainAmount");
                }
                else
                {//amount is almost ghest
                    if (Amount >= 0) db.AddLong("Amount", Amount);
                    if (AllAmount >= 0) db.AddLong("AllAmount", AllAmount);
                    if (RemainAmount >= 0) db.AddLong("RemainAmount", RemainAmount);
                }
                db.AddInteger("HeirRow", res.HeirRow);
                db.AddInteger("MonthNo", res.MonthNo);
                db.AddInteger("Form3Operation", (int)Form3Operation);
                db.AddLong("IssueDate", DateTimeManager.GetNowDateLong());
                db.AddLong("IssueTime", DateTimeManager.GetNowTime());
                db.AddLong("docId", docId);
                db.Insert();
                //********** update setting
                db.SetTableName("Setting");
                db.RemoveCondition();
                db.RemoveOrderBy();
                db.ResetFieldCount();
                db.AddLong("LastDateUsed", DateTimeManager.GetNowDateLong());
                db.Update();
                if (DBMustBeClosed)
                {
                    db.Clear();
                    db = null;
                }
            }
            return res;
        }
        #endregion
        #region SaveForm3 :
        /// <summary>
        /// Replaces the Form3 row for f's person, heir row and KasrCode with f's values, and
        /// returns f itself. VamNo, MonthNo, CreateDate and CreateTime are written only when
        /// positive, and negative amounts are skipped.
        /// </summary>
        public Form3Class SaveForm3(Form3Class f)
        {
            if (db == null)
            {
                db = common.commonFunction.getDB("Form3");
                db.KeepConnection = true;
            }
            db.SetTableName("Form3");
            db.RemoveCondition();
            db.RemoveOrderBy();
            db.ResetFieldCount();
            bool DBMustBeClosed_Temp = DBMustBeClosed;
            DBMustBeClosed = false;
            // The delete runs before HeirRow -1 is changed to 0; both values fall under the member
            // condition HeirRow<=0.
            DeleteForm3(f.PersonCode, f.HeirRow, f.KasrCode, false);
            DBMustBeClosed = DBMustBeClosed_Temp;


            db.AddLong("PersonCode", f.PersonCode);
            db.AddLong("KasrCode", f.KasrCode);
            db.AddInteger("ActionTypeId", (int)f.Action);
            db.AddLong("ApplyDate", f.ApplyDate);
            if (f.VamNo > 0) db.AddLong("VamNo", f.VamNo);
            if (f.Action == Form3ActionType.Delete)
            {
                db.AddNull("Amount");
                db.AddNull("AllAmount");
                db.AddNull("RemainAmount");
            }
            else
            {//amount is almost ghest
                if (f.Amount >= 0) db.AddLong("Amount", f.Amount);
                if (f.AllAmount >= 0) db.AddLong("AllAmount", f.AllAmount);
                if (f.RemainAmount >= 0) db.AddLong("RemainAmount", f.RemainAmount);
            }
            // This changes the caller's object: a member's HeirRow of -1 comes back as 0.
            if (f.HeirRow == -1) f.HeirRow = 0;
            db.AddBoolean("IsBaz", f.IsBaz);
            db.AddInteger("HeirRow", f.HeirRow);
            db.AddLong("RegionCode", f.RegionCode);
            db.AddBoolean("IsSend", f.IsSend);
            if (f.MonthNo > 0 )db.AddInteger("MonthNo", f.MonthNo);
            if(f.CreateDate > 0)db.AddLong("CreateDate", f.CreateDate );
            if(f.CreateTime > 0) db.AddLong("CreateTime", f.CreateTime);
            //******** insert in form3
            db.Insert();
            Form3Class res = f;
            if (DBMustBeClosed)
            {
                db.Clear();
                db = null;
            }
            return res;
        }
        #endregion
        #region CreateForm3FromBehind :
        /// <summary>
        /// Rebuilds one Form3 row from its Form3Behind history. The action comes from the history.
        /// The amounts come from paid loans when IsLoan is true, otherwise from the account balance
        /// and share amounts. Null is returned when there is no current row or the row ends up
        /// deleted.
        /// </summary>
        public Form3Class CreateForm3FromBehind(long MemberId, long PersonCode, int HeirRow, long KasrCode,bool IsLoan, long AccountId)
        {
            common.EventsLogManager.SaveEvent(new common.EventsLogClass("فرم 3", "بازسازي يک رديف فرم 3", PersonCode, HeirRow, common.EventLogOperation.Edit));
            // dbNull records that db was opened here. The flag is then held false for nested calls
            // and set true before each return, so this handle is released. A handle supplied by
            // the caller follows the caller's flag, but a caller whose flag was false before db
            // was opened here finds it true afterwards.
            bool dbNull = false;
            if (db == null)
            {
                dbNull = true;
                DBMustBeClosed = false;
                db = common.commonFunction.getDB("Form3");
                db.KeepConnection = true;
            }
            db.SetTableName("Form3");
            db.RemoveCondition();
            db.RemoveOrderBy();
            db.ResetFieldCount();
            // Each history row is joined to its action description and to the docNo of its docId.
            string selectSql = "SELECT     Form3Behind.*, ActionType.Description AS ActionTypeTitle, "+
            " (SELECT docNo FROM docs WHERE docs.docId=Form3Behind.docId) AS docNo "+
                " FROM         Form3Behind INNER JOIN"+
                "                        ActionType ON Form3Behind.ActionTypeId = ActionType.CodeID ";
            string cond = "(Form3Behind.PersonCode=" + PersonCode.ToString() + ")AND(Form3Behind.KasrCode=" + KasrCode.ToString() + ")";
            // For a member (HeirRow of zero or less) only the member's own history is matched.
            if (HeirRow > 0)
            {
                cond += "AND(Form3Behind.HeirRow=" + HeirRow.ToString() + ")";
            }
            else
            {
                cond += "AND((Form3Behind.HeirRow<=0)OR(Form3Behind.HeirRow is null))";
            }
            db.SetCondition(cond);
            db.SelectSql = selectSql;
            // GetAction depends on this chronological order, since it treats row 0 as the earliest
            // entry.
            db.SetOrderBy("Form3Behind.IssueDate, Form3Behind.IssueTime, Form3Behind.ID");
            System.Data.DataSet ds = db.GetDataSet();
            bool form3MustBeDelete = false;
            // GetAction runs only when history exists. With no current Form3 row, as for a person
            // CreateNewRow writes no row for, there is nothing to rebuild and null is returned.
            Form3Class res = GetForm3Row(PersonCode, HeirRow, KasrCode);
            if (res == null)
            {
                if (dbNull) DBMustBeClosed = true;
                if (DBMustBeClosed)
                {
                    db.Clear();
                    db = null;
                }
                return null;
            }
            if (!common.commonFunction.isDataSetEmpty(ds))
            {
                res.Action = GetAction(ds, ref form3MustBeDelete);
            }
            // A history that ends with a Delete after a Create removes both the Form3 row and its
            // history.
            if (form3MustBeDelete)
            {
                DeleteForm3(PersonCode,HeirRow,KasrCode, true);
                if (dbNull) DBMustBeClosed = true;
                if (DBMustBeClosed)
                {
                    db.Clear();
                    db = null;
                }
                return null;
            }
            else
            {
                // The rebuilt row is stamped with the current date and time, not the original
                // creation time.
                res.CreateDate =DateTimeManager.GetNowDateLong();
                res.CreateTime = DateTimeManager.GetNowTime();
                // These zeros are never stored, because SaveForm3 writes null amounts for a Delete
                // action.
                if (res.Action == Form3ActionType.Delete)
                {
                    res.AllAmount = 0;
                    res.Amount = 0;
                    res.RemainAmount = 0;
                }
                else
                {
                    db.RemoveCondition();
                    db.RemoveOrderBy();
                    LoanManager lm = new LoanManager();
                    if (IsLoan)
                    {
                        // Only loans in the Pardakhte_Shode state whose GhestCode equals KasrCode
                        // are summed. For an heir, MemberId is matched against HeirId.
                        cond = "(LoanState=" + ((int)LoanStates.Pardakhte_Shode).ToString() + ")AND(GhestCode=" + KasrCode.ToString() + ")";
                        if (HeirRow > 0)
                        {
                            cond += "AND(HeirId=" + MemberId.ToString() + ")";
                        }
                        else
                        {
                            cond += "AND(MemberID=" + MemberId.ToString() + ")";
                        }
                        LoanClass[] loans = lm.GetLoans(db, cond);
                        // With no matching loans, the row and its history are deleted and null is
                        // returned.
                        if (loans == null)
                        {
                            DeleteForm3(PersonCode,HeirRow,KasrCode, true);
                            if (dbNull) DBMustBeClosed = true;
                            if (DBMustBeClosed)
                            {
                                db.Clear();
                                db = null;
                            }
                            return null;
                        }
                        res.AllAmount = 0;
                        res.Amount = 0;
                        res.RemainAmount = 0;
                        // Totals add up across loans: for example, GhestAmount 100 and 150 give
                        // Amount 250.
                        foreach (LoanClass l in loans)
                        {
                            res.Amount += l.GhestAmount;
                            res.AllAmount += l.PaymentAmount;
                            res.RemainAmount += l.RemainAmount;
                        }
                    }
                    else
                    {
                        // RemainAmount is always 0 here. AllAmount is the account's creditorRemain
                        // for the current fiscal year, or 0 when no balance is found.
                        res.RemainAmount = 0;
                        res.AllAmount = 0;
                        AccountingEngin.BalanceManager BM = new AccountingEngin.BalanceManager(LoanCenter.AppSetting.LoanCenterID);
                        AccountingEngin.AccountBalanceClass acc = BM.getAccountBalance(AccountId, AccountingEngin.AccountingVariables.FiscalYearId, false, db);
                        if(acc!=null)res.AllAmount = (long)acc.creditorRemain;
                        db.RemoveCondition();
                        db.RemoveOrderBy();
                        if (HeirRow > 0)
                        {
                            // The heir sum is filtered by deduction code and uses isnull, like
                            // the member query below.
                            db.SelectSql=" select isnull(sum(mh.ShredShareAmount),0) ShredShareAmount from Personnel p inner join Heir m on p.PersonnelCode=m.ParentPersonnelCode " +
                            " inner join 	 MemberHeirDeductionsCodes mh on m.id=mh.HeirID where  mh.HeirID=" + MemberId.ToString() + " and  m.id=" + MemberId.ToString() + " and mh.DeductionsCodeID=" + KasrCode.ToString();
                            DataSet ds1 = db.GetDataSet();
                            // For an heir an empty result gives 0, with no minimum applied.
                            if (common.commonFunction.isDataSetEmpty(ds1)) res.Amount = 0; else res.Amount = db.GetLong("ShredShareAmount");
                        }
                        else
                        {
                            db.SelectSql = " select isnull(sum(mh.ShredShareAmount),0) ShredShareAmount from Personnel p inner join  Member m on p.PersonnelCode=m.PersonelCode " +
                            " inner join    MemberHeirDeductionsCodes mh on m.id=mh.memberID " +
                            " where  mh.memberID=" + MemberId.ToString() + " and  m.id=" + MemberId.ToString() + " and mh.DeductionsCodeID="+KasrCode.ToString();
                            DataSet ds1 = db.GetDataSet();
                            // For a member both an empty result and a zero sum fall back to
                            // ShredShareAmountMin, so a sum of 0 is stored as that minimum.
                            if (common.commonFunction.isDataSetEmpty(ds1)) res.Amount = LoanCenter.Member.ShredShareAmountMin; else res.Amount = db.GetLong("ShredShareAmount");
                            if (res.Amount == 0) res.Amount = LoanCenter.Member.ShredShareAmountMin;
                        }
                    }
                }
                // SaveForm3 reuses the open db, because DBMustBeClosed is false at this point
                // whenever the handle was opened here.
                res = SaveForm3(res);
                if (dbNull) DBMustBeClosed = true;
                if (DBMustBeClosed)
                {
                    db.Clear();
                    db = null;
                }
                return res;
            }
        }
        #endregion
        #region GetAction :
        /// <summary>
        /// Folds the ordered history into one action, starting from the first row's action. A later
        /// Create turns Delete into Create; a later Edit turns Delete into Edit; a later Delete
        /// turns Create or Edit into Delete. All other pairs leave the action as it is. The flag is
        /// set only when the final row is a Delete that follows Create. Trace for Create, Edit,
        /// Delete: Create, then Create, then Delete with the flag set. The data set must hold at
        /// least one row.
        /// </summary>
        Form3ActionType GetAction(DataSet ds, ref bool Form3MustBeDelete)
        {
            Form3MustBeDelete = false;
            DataRow row = ds.Tables[0].Rows[0];
            Form3ActionType actionType = (Form3ActionType)Convert.ToInt32(row["ActionTypeId"].ToString());
            for (int i = 1; i < ds.Tables[0].Rows.Count; i++) 
            {
                row = ds.Tables[0].Rows[i];
                switch ((Form3ActionType)Convert.ToInt32(row["ActionTypeId"].ToString()))
                {
                    case Form3ActionType.Create:
                        if (actionType == Form3ActionType.Create) continue;
                        if (actionType == Form3ActionType.Edit) actionType = Form3ActionType.Edit;
                        else if (actionType == Form3ActionType.Delete) actionType = Form3ActionType.Create;
                        break;

                    case Form3ActionType.Edit:
                        if (actionType == Form3ActionType.Create) actionType = Form3ActionType.Create;
                        else if (actionType == Form3ActionType.Delete) actionType = Form3ActionType.Edit;
                        break;
                    case Form3ActionType.Delete:
                        if (actionType == Form3ActionType.Create)
                        {
                            if (i == ds.Tables[0].Rows.Count - 1)
                            {
                                Form3MustBeDelete = true;
                            }
                            actionType =Form3ActionType.Delete;
                        }
                        else if (actionType == Form3ActionType.Edit) actionType =Form3ActionType.Delete;
                        break; 
                }
            }

            return actionType;
        }
        #endregion
        #region DeleteForm3 :
        /// <summary>
        /// Removes the Form3 row, and its history when DeleteBehind is true. For HeirRow of zero or
        /// less, the member rows of the person and code are matched, not heir rows.
        /// </summary>
        public void DeleteForm3(long PersonCode,int HeirRow , long KasrCode,bool DeleteBehind)
        {
            string cond = "(PersonCode=" + PersonCode.ToString() + ")AND(KasrCode=" + KasrCode.ToString() + ")AND(HeirRow=" + HeirRow.ToString() + ")";
            if (HeirRow <= 0)
            {
                // Rows with a null HeirRow also count as member rows here.
                cond = "(PersonCode=" + PersonCode.ToString() + ")AND(KasrCode=" + KasrCode.ToString() + ")AND((HeirRow<=0)OR(HeirRow is null))";
            }
            if (db == null)
            {
                db = common.commonFunction.getDB("Form3");
                db.KeepConnection = true;
            }
            db.SetTableName("Form3");
            db.RemoveCondition();
            db.RemoveOrderBy();
            db.ResetFieldCount();
            
            db.SetCondition(cond);
            // The Form3 row is always deleted. The same condition is reused on Form3Behind, which
            // has the same PersonCode, KasrCode and HeirRow columns.
            db.Delete();

            if (DeleteBehind)
            {
                db.SetTableName("Form3Behind");
                db.SetCondition(cond);
                db.Delete();
            }
            if (DBMustBeClosed)
            {
                db.Clear();
                db = null;
            }
        }
        #endregion
        #region GetForm3Row :
        /// <summary>
        /// Returns the first matching row, or null. For HeirRow of zero or less only the member's
        /// row of the person is matched, not an heir's.
        /// </summary>
        public Form3Class GetForm3Row(long  PersonCode, int HeirRow, long KasrCode)
        {
            string cond = "(Form3.PersonCode=" + PersonCode.ToString() + ")AND(Form3.KasrCode=" + KasrCode.ToString() + ")AND(Form3.HeirRow=" + HeirRow.ToString() + ")";
            if (HeirRow <= 0)
            {
                cond = "(Form3.PersonCode=" + PersonCode.ToString() + ")AND(Form3.KasrCode=" + KasrCode.ToString() + ")AND((Form3.HeirRow<=0)OR(Form3.HeirRow is null))";
            }
            // First here means first in GetForm3Rows order (RegionCode, ApplyDate, PersonCode,
            // KasrCode). Because the read goes through GetForm3Rows, it also runs the repair pass.
            Form3Class[] res = GetForm3Rows(cond);
            if (res == null) return null;
            else return res[0];
        }
        #endregion
        #region GetForm3Rows :
        /// <summary>
        /// Builds a UNION of member rows, named from Personnel, and heir rows, matched to Heir by
        /// parent code and heir row. Names are built as LastName, a space, then FirstName. Returns
        /// null, never an empty array, when nothing matches. A non-null progress bar is advanced
        /// once per row.
        /// </summary>
        public Form3Class[] GetForm3Rows(string cond,System.Windows.Forms.ProgressBar pgs)
        {
            // The repair pass runs on every read, so any read can delete or rewrite Form3 rows.
            RepairForm3Data();
            // The condition is inserted with an AND prefix into both halves of the UNION. An empty
            // string means no filter, and a null string throws here.
            if (!cond.Equals("")) cond = "AND( " + cond + ") ";
            string selectSql = "(SELECT     ActionType.Description AS ActionTypeTitle, " +
                "                      (Personnel.LastName + ' ' + Personnel.FirstName) AS NameAndFamily, Form3.* " +
                "                       FROM         ActionType INNER JOIN " +
                "                                              Form3 ON ActionType.CodeID = Form3.ActionTypeId INNER JOIN " +
                "                                              Personnel ON Form3.PersonCode = Personnel.PersonnelCode  "+
                "\t\t\t\twhere ((heirRow<=0)OR(heirRow is null))"+ cond + " )"+ 
                "  UNION " +
                "  (  SELECT     ActionType.Description AS ActionTypeTitle, " +
                "                       (heir.LastName + ' ' + heir.FirstName) AS NameAndFamily, Form3.* " +
                "                       FROM         ActionType INNER JOIN " +
                "                                              Form3 ON ActionType.CodeID = Form3.ActionTypeId INNER JOIN " +
                "                                              Heir ON Form3.PersonCode = heir.parentPersonnelCode  "+
                "\t\t\twhere (form3.heirrow>0)and(form3.heirrow=heir.heirrow)"+cond+" ) ";
            if (db == null)
            {
                db = common.commonFunction.getDB("Form3");
                db.KeepConnection = true;
            }
            db.SetTableName("Form3");
            db.RemoveCondition();
            db.RemoveOrderBy();
            db.ResetFieldCount();
            db.SelectSql = selectSql;
            db.SetOrderBy("Form3.RegionCode, Form3.ApplyDate, Form3.PersonCode, Form3.KasrCode");
            System.Data.DataSet ds = db.GetDataSet();
            // db may be released here; the DataSet already holds the rows, so parsing continues
            // without it.
            if (DBMustBeClosed)
            {
                db.Clear();
                db = null;
            }
            if (common.commonFunction.isDataSetEmpty(ds)) return null;
            else
            {
                if (pgs != null) pgs.Value =0 ;
                if (pgs != null) pgs.Maximum = ds.Tables[0].Rows.Count;
                List<Form3Class> l = new List<Form3Class>();
                Form3Class f;
                foreach (DataRow r in ds.Tables[0].Rows)
                {
                    if (pgs != null) pgs.Value++;
                    f = new Form3Class();
                    f.Action = (Form3ActionType)Convert.ToInt32(r["ActionTypeId"].ToString());
                    // Null columns come out of ToString as an empty string and are read as -1.
                    // That matches the rule that negative amounts are not written on save.
                    f.AllAmount = -1;
                    if (r["AllAmount"] != null)
                        if (!r["AllAmount"].ToString().Equals(""))
                            f.AllAmount = Convert.ToInt64(r["AllAmount"].ToString());
                    f.Amount = -1;
                    if (r["Amount"] != null)
                        if (!r["Amount"].ToString().Equals(""))
                            f.Amount = Convert.ToInt64(r["Amount"].ToString());
                    f.RemainAmount = -1;
                    if (r["RemainAmount"] != null)
                        if (!r["RemainAmount"].ToString().Equals(""))
                            f.RemainAmount = Convert.ToInt64(r["RemainAmount"].ToString());
                    f.ApplyDate = Convert.ToInt64(r["ApplyDate"].ToString());
                    f.HeirRow = -1;
                    if (r["HeirRow"] != null)
                        if (!r["HeirRow"].ToString().Equals(""))
                            f.HeirRow = Convert.ToInt32(r["HeirRow"].ToString());
                    f.VamNo = -1;
                    if (r["VamNo"] != null)
                        if (!r["VamNo"].ToString().Equals(""))
                            f.VamNo = Convert.ToInt64(r["VamNo"].ToString());
                    // IsBaz and IsSend are true only when the column's text is exactly "1".
                    f.IsBaz = r["IsBaz"].ToString().Equals("1");
                    f.KasrCode = Convert.ToInt64(r["KasrCode"].ToString());
                    f.PersonCode = Convert.ToInt64(r["PersonCode"].ToString());
                    f.RegionCode = Convert.ToInt64(r["RegionCode"].ToString());
                    f.NameAndFamily = r["NameAndFamily"].ToString();
                    f.ActionTitle = r["ActionTypeTitle"].ToString();
                    f.IsSend = r["IsSend"].ToString().Equals("1");
                    f.MonthNo = -1;
                    if (r["MonthNo"] != null)
                        if (!r["MonthNo"].ToString().Equals(""))
                            f.MonthNo = Convert.ToInt32(r["MonthNo"].ToString());
                    // CreateDate and CreateTime default to 0, which SaveForm3 treats as not set.
                    f.CreateDate = 0;
                    if (r["CreateDate"] != null)
                        if (!r["CreateDate"].ToString().Equals(""))
                            f.CreateDate = Convert.ToInt64(r["CreateDate"].ToString());
                    f.CreateTime = 0;
                    if (r["CreateTime"] != null)
                        if (!r["CreateTime"].ToString().Equals(""))
                            f.CreateTime = Convert.ToInt64(r["CreateTime"].ToString());
                    l.Add(f);
                }
                return l.ToArray();
            }
        }
        public Form3Class[] GetForm3Rows(string cond)
        {
            return GetForm3Rows(cond, null);
        }
        #endregion
        #region RepairForm3Data :
        /// <summary>
        /// First deletes rows whose kasrcode is zero or less. Then each row with ApplyDate at most
        /// 99999 is handled by its code: Ghests codes get the region's next-month first day,
        /// ParSahams codes get the fixed date, and any other code is deleted. Updates and deletes
        /// match only PersonCode and kasrcode, so every heir row for that pair is affected too.
        /// </summary>
        public void RepairForm3Data()
        {
            if (db == null)
            {
                db = common.commonFunction.getDB("Form3");
                db.KeepConnection = true;
            }
            //******* Delete Form3 Rows If kascode Is Zero
            db.SetTableName("Form3");
            db.RemoveCondition();
            db.RemoveOrderBy();
            db.ResetFieldCount();
            db.SetCondition("(kasrcode<=0)");
            db.Delete();
            //******** update form3 if Form3 row contain ApplyDate with  NextMonthFirstDay
            db.SetCondition("(ApplyDate<=99999)");
            System.Data.DataSet ds = db.GetDataSet();
            if (common.commonFunction.isDataSetEmpty(ds))
            {
                if (DBMustBeClosed)
                {
                    db.Clear();
                    db = null;
                }
                return ;
            }
            // The handle stays open so every row update in the loop uses the same connection.
            db.KeepConnection = true;
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                // Field list is cleared per row, so each update writes only ApplyDate.
                db.ResetFieldCount();

                long kc = Convert.ToInt64(row["kasrcode"].ToString());
                // The region is resolved from the row's stored region code, and its ID then
                // selects the code lists.
                LoanCenter.RegionClass r = LoanCenter.Regions.GetRegionByCode(row["RegionCode"].ToString());
                //******* check Form3 Row Is Ghest 
                List<long> Ghests = CF.GetGhestCodes(r.ID);

                if (Ghests.IndexOf(kc) >= 0)
                {
                    db.AddLong("ApplyDate", CF.GetNextMontFirstDayDate(Convert.ToInt64(r.Code)));
                    db.SetCondition("(PersonCode=" + row["personcode"].ToString() + ")AND(kasrcode=" + row["kasrcode"].ToString() + ")");
                    db.Update();
                    continue;
                }
                //******* check Form3 Row Is ParSaham 
                List<long> ParSahams = CF.GetPareSahamCodes(r.ID);

                if (ParSahams.IndexOf(kc) >= 0)
                {
                     
                    db.AddLong("ApplyDate", 14991229);
                    db.SetCondition("(PersonCode=" + row["personcode"].ToString() + ")AND(kasrcode=" + row["kasrcode"].ToString() + ")");
                    db.Update();
                    continue;
                }
                //******* delete Form3 Row
                db.SetCondition("(PersonCode=" + row["personcode"].ToString() + ")AND(kasrcode=" + row["kasrcode"].ToString() + ")");
                db.Delete();
            }
            if (DBMustBeClosed)
            {
                db.Clear();
                db = null;
            }
        }
        #endregion
        #region Clear :
        /// <summary>
        /// Releases the shared handle; it throws if db is already null.
        /// </summary>
        public void ClearDb()
        {
            db.Clear();
            db = null;
        }
        #endregion
        #region GetForm3OperationTitle :
        /// <summary>
        /// Maps each operation to a fixed Persian display title; any value not listed returns an
        /// empty string.
        /// </summary>
        public string GetForm3OperationTitle(Form3Operations op) {
            switch (op) {
                case Form3Operations.ChangeGhest:
                    return "تغيير قسط"; 
                
                case Form3Operations.ChangePareSaham:
                    return "تغيير پاره سهام"; 
                
                case Form3Operations.ManualEdit:
                    return "ويرايش دستي"; 
                
                case Form3Operations.ManualNew:
                    return "ايجاد دستي"; 
                
                case Form3Operations.ManualPayMent:
                    return "واريز به حساب صندوق"; 
                
                case Form3Operations.NewMember:
                    return "عضويت جديد"; 
                
                case Form3Operations.PayLoan:
                    return "پرداخت وام"; 
                
                case Form3Operations.PickFromCapital:
                    return "برداشت از سرمايه"; 
                
                case Form3Operations.RemoveMemberShip:
                    return "لغو عضويت"; 
                
                case Form3Operations.SetInitialCapitalEdit:
                    return "ويرايش سرمايه اوليه"; 
                
                case Form3Operations.SetInitialCapitalNew:
                    return "تعيين سرمايه اوليه"; 
                
                case Form3Operations.SetInitialDebtEdit:
                    return "ويرايش بدهي اوليه"; 
                
                case Form3Operations.SetInitialDebtNew:
                    return "تغيين بدهي اوليه"; 
                
                case Form3Operations.TarnsferDebtFromOther:
                    return "انتقال بدهي از ساير"; 
                
                case Form3Operations.TranferCapitalToOther:
                    return "انتقال سرمايه به ساير"; 
                
                case Form3Operations.TransFerCapitalFromOther:
                    return "انتقال سرمايه از ساير"; 
                
                case Form3Operations.TransferDebtToOther:
                    return "انتقال بدهي به ساير"; 
                case Form3Operations.TaghsimeMandehKarmozd:
                    return "تقسیم مانده کارمزد"; 
                case Form3Operations.IncreaseCapital:
                    return "افزایش سرمایه عضو"; 
                case Form3Operations.SetKarmozd:
                    return "تنظیم کارمزد";
				case Form3Operations.tasvieyKarmozdAti:
                    return "تسویه کارمزد سال های آتی"; 
                case Form3Operations.TransferDebtToAnotherKasrCode:
                    return "انتقال بدهی از کد کسر عضو به کد کسر دیگر";
                case Form3Operations.TransferCapitalToAnotherKasrCode:
                    return "انتقال سپرده از کد کسر عضو به کد کسر دیگر";
                case Form3Operations.TasviyehKarmozMemebrWhereHasNotBedehi:
                    return "تسویه کارمزد سال های آتی در صورت نداشتن بدهی وام";
                default:
                    return "";
            }
        }
        #endregion
       
         
    } 
    #endregion 
    #region Form3Class Class :
    /// <summary>
    /// One Form3 row. By convention -1 in amounts, HeirRow, VamNo and MonthNo means no value; a
    /// HeirRow of 0 or less means a member row.
    /// </summary>
    public class Form3Class
    {
        public long ApplyDate;
        public long PersonCode;
        public long KasrCode;
        public Form3ActionType Action; 
        public long Amount;
        public long AllAmount;
        public long RemainAmount;
        public bool IsBaz;
        public int HeirRow;
        public long RegionCode;

        public string NameAndFamily;
        public string ActionTitle; 

        public bool IsSend;
        public long VamNo;
        public int MonthNo = -1;
        /// <summary>
        /// Zero means not set; SaveForm3 skips CreateDate and CreateTime when they are not
        /// positive.
        /// </summary>
        public long CreateDate = 0;
        public long CreateTime = 0;
    }
    #endregion
     
}
