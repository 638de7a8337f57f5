/*
 * Reconciles the loaded salary deduction table dtKosoorat with loan, share, heir and Form3 data in
 * the database, and builds the month's accounting documents. The two FindTakedRow overloads scan
 * dtKosoorat forward from a cursor that the caller holds, so callers feed them rows ordered by
 * personnel code and keep one cursor per pass. SaveConflicts rebuilds the region's Conflict rows
 * by comparing expected installment and share amounts with the file, and removes each matched
 * installment row from dtKosoorat. CheckForm3 uses the same table to mark or reduce Form3 and
 * Form3Behind entries, and CheckForm4 clears unsent Form4 rows. SaveVaresInfo walks dtVaras and
 * passes each heir row to CreateHier, and CreateDocs deletes this period's earlier salary
 * documents before creating new ones. The methods share dtKosoorat, the code lists, SendRegion,
 * the pgs2 progress bar and the IsFirstime flag, which CreateDocs clears and CheckForm3 reads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using common;

namespace LoanCenter
{
    public partial class frmGetSallaryFiles : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        /// <summary>
        /// Finds the dtKosoorat row for personCode whose heir row (column 11) equals hr and whose
        /// deduction code (column 1) is in the list chosen by isGhest: 1 picks GhestCodes, 0
        /// PareSahamCodes and 2 KarmozdCodes, and any other value never matches. The scan starts at
        /// lastIndex and relies on rows being grouped by person code in ascending order. It returns
        /// the row index or -1, and moves lastIndex to the person's first row, or to the first
        /// larger code, so the next call with a larger code resumes there instead of at row 0.
        /// </summary>
        private int FindTakedRow(long personCode, int hr, long nextPersonCode, int isGhest, ref int lastIndex)
        {
            if (dtKosoorat.Rows.Count == 0)
                return -1;
            bool cont = true;
            // kk is the cursor. A lastIndex past the end, for example after rows were removed,
            // ends the search at once with -1.
            int kk = lastIndex;
            if (kk >= dtKosoorat.Rows.Count)
                cont = false;
            while (cont)
            {
                // This is the person's first row. It is remembered in lastIndex, and then only
                // this person's consecutive rows are walked.
                if (dtKosoorat.Rows[kk][0].ToString().Equals(personCode.ToString()))
                {
                    lastIndex = kk;
                    bool cont2 = true;
                    while (cont2)
                    {
                        // A null, blank or "0" value in column 11 leaves hr1 at 0, so such rows
                        // match only hr 0.
                        int hr1 = 0;
                        if (dtKosoorat.Rows[kk][11] != null)
                            if (!dtKosoorat.Rows[kk][11].ToString().Trim().Equals(""))
                                if (!dtKosoorat.Rows[kk][11].ToString().Equals("0"))
                                    hr1 = Convert.ToInt32(dtKosoorat.Rows[kk][11].ToString().Trim());
                        if (hr == hr1)
                        {
                            // Column 1 must hold a number or Convert throws. For example, with
                            // isGhest 1 and hr 0, a row whose code is in GhestCodes and whose
                            // column 11 is blank is returned.
                            if (isGhest == 1 && GhestCodes.IndexOf(Convert.ToInt64(dtKosoorat.Rows[kk][1].ToString())) >= 0)
                                return kk;
                            if (isGhest == 0 && PareSahamCodes.IndexOf(Convert.ToInt64(dtKosoorat.Rows[kk][1].ToString())) >= 0)
                                return kk;
                            if (isGhest == 2 && KarmozdCodes.IndexOf(Convert.ToInt64(dtKosoorat.Rows[kk][1].ToString())) >= 0)
                                return kk;
                        }
                        // The inner walk stops at the table end or at the first row of another
                        // person, so one person's rows must be contiguous.
                        kk++;
                        if (kk >= dtKosoorat.Rows.Count)
                            cont2 = false;
                        if (cont2)
                            if (!dtKosoorat.Rows[kk][0].ToString().Equals(personCode.ToString()))
                                cont2 = false;
                    }
                    // The person exists, but none of their rows has the requested kind and heir
                    // row.
                    return -1;
                }
                else
                    if (Convert.ToInt64(dtKosoorat.Rows[kk][0].ToString()) >= nextPersonCode)
                    {
                        lastIndex = kk;
                        return -1;
                    }
                kk++;
                if (kk >= dtKosoorat.Rows.Count)
                    cont = false;
            }
            // The end was reached without finding the person or a larger code, and lastIndex keeps
            // its old value.
            return -1;
        }

        /// <summary>
        /// Passes each heir row of dtVaras (column 0 parent code, column 1 heir row) to CreateHier,
        /// with the deduction code and suspend flag from ExistVaresInSallary and the negated result
        /// of ExistPersonCodeInHier. Stored Heir pairs are loaded once into two parallel lists, and
        /// each pair for which the flag is true is inserted into them, so later rows are checked
        /// against the updated lists. Nothing happens when dtVaras is empty.
        /// </summary>
        private void SaveVaresInfo()
        {
            if (dtVaras.Rows.Count == 0)
                return;
            pgs2.Value = 0;
            pgs2.Maximum = dtVaras.Rows.Count;
            DBAccess Hur = commonFunction.getDB("Heir");
            Hur.SetOrderBy("ParentPersonnelCode,HeirRow");
            // PCode and HRow are parallel: entry n of both describes one stored heir, read in
            // ParentPersonnelCode then HeirRow order.
            List<long> PCode = new List<long>();
            List<int> HRow = new List<int>();
            long[] li = Hur.GetLongArray("ParentPersonnelCode");
            int[] ii = Hur.GetINTArray("HeirRow");
            // Both arrays are added only when the code array is non-null, so with no Heir rows
            // both lists stay empty.
            if (li != null)
            {
                PCode.AddRange(li);
                HRow.AddRange(ii);
            }
            // The order and condition are cleared before Hur is handed to CreateHier.
            // KeepConnection holds one connection for the whole loop until DisConnect below.
            Hur.RemoveOrderBy();
            Hur.RemoveCondition();
            Hur.KeepConnection = true;
            // id starts from GetProperValue and is passed by ref to CreateHier, which carries it
            // from row to row, as it does lastHeirId.
            long id = Hur.GetProperValue("ID");
            int LastIndexFindValue = 0;
            int newIndexTake = 0;
            long lastHeirId = -1;
            for (int i = 0; i < dtVaras.Rows.Count; i++)
            {
                System.Data.DataRow dr = dtVaras.Rows[i];
                pgs2.Value++;
                long pCode = Convert.ToInt64(dr[0].ToString());
                // The next row's parent code bounds the ordered searches. The last row gets
                // 9999999999, so its scan stops only at the table end or at a code at least that
                // large.
                long nextpCode = 9999999999;
                if (i < dtVaras.Rows.Count - 1)
                    nextpCode = Convert.ToInt64(dtVaras.Rows[i + 1][0].ToString());
                
                bool isCheckSuspendState = true;

                int hr = Convert.ToInt32(dr[1].ToString());
                int kasrCode = -1;
                // kasrCode is filled through ref. When the lookup fails, CreateHier receives
                // isCheckSuspendState false. LastIndexFindValue is one cursor kept across all
                // rows, so dtVaras is expected in ascending parent code order.
                if (!ExistVaresInSallary(pCode, hr, nextpCode, ref LastIndexFindValue, ref kasrCode))
                    isCheckSuspendState = false;
                // ExistHeir is the negation of the lookup's result. When it is true, the pair goes
                // into both lists at newIndexTake, which keeps PCode and HRow aligned.
                bool ExistHeir = !ExistPersonCodeInHier(pCode, nextpCode, Convert.ToInt32(dr[1].ToString()), ref PCode, ref HRow, ref newIndexTake);
                if (ExistHeir)
                {
                    PCode.Insert(newIndexTake, pCode);
                    HRow.Insert(newIndexTake, hr);
                }
                CreateHier(Hur, dr, kasrCode, ref id, ExistHeir, isCheckSuspendState, ref lastHeirId);
            }

            // Clears the condition, closes the kept connection and releases the access object.
            Hur.RemoveCondition();
            Hur.DisConnect();
            Hur.Clear();
        }

        /// <summary>
        /// Rebuilds this region's Conflict rows in four passes over queries ordered by personnel
        /// code: member installments, heir installments, member share amounts and heir share
        /// amounts. The installment passes match dtKosoorat by person and heir row through
        /// FindTakedRow and compare GhestAmount with column 7. The share passes match by person,
        /// deduction code and, for heirs, heir row through DataTable.Select and compare
        /// ShredShareAmount. A missing row or a differing amount is a conflict, but share conflicts
        /// are written only when a linked account exists and has a nonzero balance.
        /// </summary>
        private void SaveConflicts()
        {
            long RegionID = SendRegion.ID;
            int index;
            DBAccess dbcon = commonFunction.getDB("Conflict");
            // Old conflicts of this region, and those with no region at all, are deleted first, so
            // a rerun replaces the rows instead of adding to them.
            dbcon.SetCondition(" (RegionCode is null) or (RegionCode=" + RegionID.ToString() + ") ");
            dbcon.Delete();
            dbcon.RemoveCondition();
            dbcon.KeepConnection = true;
            
            bool IsConflict;
            long newValue, curValue;
            DBAccess dbVams = commonFunction.getDB("Vams");
            int LastIdex = 0;

            // Installment and payment amounts are summed per member, loan state, installment code
            // and heir. Only loans waiting for an installment are included, and canceled members
            // and manually created personnel are excluded.
            string SQl = "SELECT vams.MemberID,vams.LoanState,Vams.GhestCode,vams.HeirId, SUM(Vams.PaymentAmount) as PaymentAmount,SUM(vams.GhestAmount) as GhestAmount, Personnel.PersonnelCode, Personnel.FirstName, Personnel.LastName " +
                  " FROM         Vams INNER JOIN " +
                        "                 Member ON Vams.MemberID = Member.ID INNER JOIN " +
                        "                Personnel ON Member.PersonelCode = Personnel.PersonnelCode " +
                  " WHERE  (Personnel.AreaCodeID=" + RegionID.ToString() + ")AND(Personnel.IsManuallyCreated=0)  AND(Member.SuspendState<>" + ((int)eSuspendType.sueCanceled).ToString() +
                  ") AND(Vams.LoanState=" + (Convert.ToString((long)LoanCenter.VamsLoanStates.lsWaitingForGhest)) + ") " +
                  " GROUP BY  vams.MemberID,vams.LoanState,Vams.GhestCode,vams.HeirId, " +
                  "     Personnel.PersonnelCode, Personnel.FirstName, Personnel.LastName  " +
                  " ORDER BY Personnel.PersonnelCode ";
            dbVams.SelectSql = SQl;

            System.Data.DataSet ds = dbVams.GetDataSet();
            if (!commonFunction.isDataSetEmpty(ds))
            {
                pgs2.Value = 0;
                pgs2.Maximum = ds.Tables[0].Rows.Count;
                foreach (System.Data.DataRow dr in ds.Tables[0].Rows)
                {
                    pgs2.Value++;
                    IsConflict = false;
                    newValue = Convert.ToInt64(dr["GhestAmount"].ToString());
                    curValue = 0;
                    long pcode = Convert.ToInt64(dr["PersonnelCode"].ToString());
                    // LastIdex is one cursor for the whole pass, which works because the rows
                    // arrive ordered by PersonnelCode. A result of -1 is recorded as a conflict.
                    index = FindTakedRow(pcode, pcode + 1, 1, ref LastIdex);
                    if (index == -1)
                    {
                        IsConflict = true;
                    }
                    else
                    {
                        // Only a differing amount on a row whose column 2 is not "D" counts as a
                        // conflict. curValue then takes the file amount, or stays 0 if column 7
                        // does not parse as a number.
                        if (!dr["GhestAmount"].ToString().Equals(dtKosoorat.Rows[index][7].ToString()))
                        {
                            if (!dtKosoorat.Rows[index][2].ToString().Equals("D"))
                            {
                                IsConflict = true;
                                curValue = 0;
                                long.TryParse(dtKosoorat.Rows[index][7].ToString(), out curValue);
                            }
                        }
                        // The matched row is removed whether or not the amounts agree, so it
                        // cannot match another loan in this pass or the next. lastIndex points at
                        // or before it, so the cursor stays valid after the rows shift.
                        dtKosoorat.Rows.RemoveAt(index);
                    }
                    if (IsConflict)
                    {
                        dbcon.ResetFieldCount();
                        // CurrentValue receives the database amount (newValue) and NewValue the
                        // file amount (curValue, 0 when no row matched). Example: a GhestAmount of
                        // 2000000 against a file amount of 1800000 stores 2000000 and 1800000.
                        dbcon.AddLong("PersonnelCode", Convert.ToInt64(dr["PersonnelCode"].ToString()));
                        dbcon.AddString("ConflicType", "قسط");
                        dbcon.AddLong("CurrentValue", newValue);
                        dbcon.AddLong("NewValue", curValue);
                        dbcon.AddLong("RegionCode", RegionID);
                        dbcon.Insert();
                    }
                }
            }
            // Heir loans are not grouped, so each waiting loan of a heir is checked on its own row
            // and matched through the heir row.
            SQl = "SELECT     Vams.*, Personnel.PersonnelCode, Heir.FirstName, Heir.LastName, Heir.HeirRow " +
                  " FROM         Vams INNER JOIN " +
                        "                Heir ON Vams.HeirID = Heir.ID INNER JOIN " +
                        "                Personnel ON Heir.ParentPersonnelCode = Personnel.PersonnelCode " +
                  " WHERE  (Personnel.AreaCodeID=" + RegionID.ToString() + ")AND(Personnel.IsManuallyCreated=0) "+
                  "AND(Heir.SuspendState<>" + ((int)eSuspendType.sueCanceled).ToString() +
                  ") AND(Vams.LoanState=" + (Convert.ToString((long)LoanCenter.VamsLoanStates.lsWaitingForGhest)) + ") " +
                  " ORDER BY Personnel.PersonnelCode ";
            dbVams.SelectSql = SQl;
            ds = dbVams.GetDataSet();
            if (!commonFunction.isDataSetEmpty(ds))
            {
                pgs2.Value = 0;
                pgs2.Maximum = ds.Tables[0].Rows.Count;
                // The cursor restarts for a new ordered scan of dtKosoorat. Rows matched in the
                // member pass are already gone from it.
                LastIdex = 0;
                foreach (System.Data.DataRow dr in ds.Tables[0].Rows)
                {
                    pgs2.Value++;
                    IsConflict = false;
                    newValue = Convert.ToInt64(dr["GhestAmount"].ToString());
                    curValue = 0;
                    long pcode = Convert.ToInt64(dr["PersonnelCode"].ToString());
                    // With these argument types the hr overload is called with isGhest 1, so only
                    // GhestCodes rows with this heir row can match.
                    index = FindTakedRow(pcode, Convert.ToInt32(dr["HeirRow"].ToString()), pcode + 1, 1, ref LastIdex);
                    if (index == -1)
                    {
                        IsConflict = true;
                    }
                    else
                    {
                        if (!dr["GhestAmount"].ToString().Equals(dtKosoorat.Rows[index][7].ToString()))
                        {
                            if (!dtKosoorat.Rows[index][2].ToString().Equals("D"))
                            {
                                IsConflict = true;
                                curValue = 0;
                                long.TryParse(dtKosoorat.Rows[index][7].ToString(), out curValue);
                            }
                        }
                        dtKosoorat.Rows.RemoveAt(index);
                    }
                    if (IsConflict)
                    {
                        dbcon.ResetFieldCount();
                        dbcon.AddLong("PersonnelCode", Convert.ToInt64(dr["PersonnelCode"].ToString()));
                        dbcon.AddString("ConflicType", "قسط");
                        dbcon.AddLong("CurrentValue", newValue);
                        dbcon.AddLong("NewValue", curValue);
                        dbcon.AddLong("RegionCode", RegionID);
                        dbcon.Insert();
                    }
                }
            }
            // Share amounts come from MemberHeirDeductionsCodes rows with a nonzero
            // ShredShareAmount for non-canceled members of the region.
            SQl = "SELECT  mhd.ShredShareAmount,mhd.DeductionsCodeID as kasrCode, Personnel.PersonnelCode, Personnel.FirstName, Personnel.LastName, personnel.AreaCodeID as regionId " +
                  " FROM  Member INNER JOIN" +
                        "        Personnel ON Member.PersonelCode = Personnel.PersonnelCode inner join "+
                        "        MemberHeirDeductionsCodes mhd on Member.id=mhd.memberID "+
                  " WHERE  (Personnel.AreaCodeID=" + RegionID.ToString() + ")AND(Personnel.IsManuallyCreated=0) AND(Member.SuspendState<>" + ((int)eSuspendType.sueCanceled).ToString() +
                  ") and (mhd.ShredShareAmount!=0) "+
                  " ORDER BY Personnel.PersonnelCode ";
            dbVams.SelectSql = SQl;

             ds = dbVams.GetDataSet();
             if (!commonFunction.isDataSetEmpty(ds))
             {
                 pgs2.Value = 0;
                 pgs2.Maximum = ds.Tables[0].Rows.Count;
                 LastIdex = 0;
                 foreach (System.Data.DataRow dr in ds.Tables[0].Rows)
                 {
                     pgs2.Value++;
                     IsConflict = false;
                     newValue = Convert.ToInt64(dr["ShredShareAmount"].ToString());
                     curValue = 0;
                     long pcode = Convert.ToInt64(dr["PersonnelCode"].ToString());
                     // Select filters on the table's columns PersonelCode and KAsrCode. The share
                     // passes remove nothing from dtKosoorat.
                     System.Data.DataRow[] drArr = dtKosoorat.Select("PersonelCode=" + pcode.ToString() + " And KAsrCode=" + Convert.ToInt64(dr["KasrCode"].ToString()).ToString());
                     if (drArr.Length == 0)
                     {
                         IsConflict = true;
                     }
                     else
                     {
                         // Only the first matching row decides. An equal column 7 leaves
                         // IsConflict false and anything else sets it; further matches are not
                         // examined.
                         foreach (System.Data.DataRow dr1 in drArr)
                         {
                             if (dr["ShredShareAmount"].ToString().Equals(dr1[7].ToString()))
                                 break;
                             IsConflict = true;
                             break;
                         }
                     }
                     if (IsConflict)
                     {
                         dbcon.ResetFieldCount();
                         dbcon.RemoveCondition();
                         dbcon.RemoveOrderBy();
                         
                         // dbcon is reused to look up the member's account for this deduction code
                         // in the row's region. Its condition and order are cleared first so that
                         // they do not affect this query.
                         dbcon.SelectSql = "select distinct ma.* from MemberAcountIDs ma inner join KossooratCodes k on ma.KossoratCodeID=k.ID where ma.PersonelCode=" + pcode.ToString() + " and k.code=" + Convert.ToInt64(dr["KasrCode"].ToString()).ToString()+" and k.RegionID="+dr["RegionID"].ToString();
                         System.Data.DataSet dsPareSaham = dbcon.GetDataSet();
                         // The conflict is dropped when no account row exists, when the first
                         // row's AccountID is not a positive number, or when creditor minus debtor
                         // remaining for the current fiscal year is 0.
                         if (commonFunction.isDataSetEmpty(dsPareSaham))
                             continue;
                         long accountId = 0;
                         long.TryParse(dsPareSaham.Tables[0].Rows[0]["AccountID"].ToString(),out accountId);
                         if (accountId <= 0)
                             continue;
                         AccountingEngin.BalanceManager f = new AccountingEngin.BalanceManager(AppSetting.LoanCenterID);
                         AccountingEngin.AccountBalanceClass sb = f.getAccountBalance(accountId, AccountingEngin.AccountingVariables.FiscalYearId, true, dbcon);
                         if (sb.creditorRemain - sb.debtorRemain == 0)
                             continue;
                         
                         dbcon.ResetFieldCount();
                         // The target table is set back to Conflict after the custom select.
                         // KasrCode is stored as well, and NewValue stays 0 because curValue is
                         // never set in the share passes.
                         dbcon.SetTableName("Conflict");
                         dbcon.AddString("PersonnelCode", dr["PersonnelCode"].ToString());
                         dbcon.AddString("ConflicType", "پاره سهام");
                         dbcon.AddLong("CurrentValue", newValue);
                         dbcon.AddLong("NewValue", curValue);
                         dbcon.AddLong("RegionCode", RegionID);
                         dbcon.AddInteger("KasrCode", int.Parse(dr["KasrCode"].ToString()));
                         dbcon.Insert();
                     }
                 }
             }

             // Heir shares are joined to MemberHeirDeductionsCodes through Heir.id, and the Select
             // below adds HeirRow to the match.
             SQl = "SELECT  mhd.ShredShareAmount,mhd.DeductionsCodeID as kasrCode, Personnel.PersonnelCode, Heir.FirstName, Heir.LastName, Heir.HeirRow,personnel.AreaCodeID as regionId "+
                   " FROM  Heir INNER JOIN "+
                        "  Personnel ON Heir.ParentPersonnelCode = Personnel.PersonnelCode inner join "+
                        "  MemberHeirDeductionsCodes mhd on Heir.id=mhd.HeirID"+
                   " WHERE  (Personnel.AreaCodeID="  + RegionID.ToString() + ")AND(Personnel.IsManuallyCreated=0) AND(Heir.SuspendState<>" + ((int)eSuspendType.sueCanceled).ToString() +
                   ") AND(mhd.ShredShareAmount!=0) ORDER BY Personnel.PersonnelCode ";
            dbVams.SelectSql = SQl;
            ds = dbVams.GetDataSet();
            if (!commonFunction.isDataSetEmpty(ds))
            {
                pgs2.Value = 0;
                pgs2.Maximum = ds.Tables[0].Rows.Count;
                LastIdex = 0;
                foreach (System.Data.DataRow dr in ds.Tables[0].Rows)
                {
                    pgs2.Value++;
                    IsConflict = false;
                    newValue = Convert.ToInt64(dr["ShredShareAmount"].ToString());
                    curValue = 0;
                    long pcode = Convert.ToInt64(dr["PersonnelCode"].ToString());
                    System.Data.DataRow[] drArr = dtKosoorat.Select("PersonelCode=" + pcode.ToString() + " And HeirRow=" + dr["HeirRow"].ToString() + " AND KAsrCode=" + Convert.ToInt64(dr["KasrCode"].ToString()).ToString());
                    if (drArr.Length == 0)
                    {
                        IsConflict = true;
                    }
                    else
                    {
                        foreach (System.Data.DataRow dr1 in drArr)
                        {
                            if (dr["ShredShareAmount"].ToString().Equals(dr1[7].ToString()))
                                break;
                            IsConflict = true;
                            break;
                        }
                    }
                    if (IsConflict)
                    {
                        dbcon.ResetFieldCount();
                        dbcon.RemoveCondition();
                        dbcon.RemoveOrderBy();
                        
                        // The heir account is looked up in HeirAcountIDs by HeirPersCode equal to
                        // the parent personnel code, so the heir row plays no part in this lookup.
                        dbcon.SelectSql = "select distinct ha.* from HeirAcountIDs ha inner join KossooratCodes k on ha.KossoratCodeID=k.ID where ha.HeirPersCode=" + pcode.ToString() + " and k.code=" + Convert.ToInt64(dr["KasrCode"].ToString()).ToString() + " and k.RegionID=" + dr["RegionID"].ToString();
                        System.Data.DataSet dsPareSaham = dbcon.GetDataSet();
                        if (commonFunction.isDataSetEmpty(dsPareSaham))
                            continue;
                        long accountId = 0;
                        long.TryParse(dsPareSaham.Tables[0].Rows[0]["AccountID"].ToString(), out accountId);
                        if (accountId <= 0)
                            continue;
                        AccountingEngin.BalanceManager f = new AccountingEngin.BalanceManager(AppSetting.LoanCenterID);
                        AccountingEngin.AccountBalanceClass sb = f.getAccountBalance(accountId, AccountingEngin.AccountingVariables.FiscalYearId, true, dbcon);
                        if (sb.creditorRemain - sb.debtorRemain == 0)
                            continue;
                        
                        dbcon.ResetFieldCount();
                        dbcon.SetTableName("Conflict");
                        dbcon.AddString("PersonnelCode", dr["PersonnelCode"].ToString());
                        dbcon.AddString("ConflicType", "پاره سهام");
                        dbcon.AddLong("CurrentValue", newValue);
                        dbcon.AddLong("NewValue", curValue);
                        dbcon.AddLong("RegionCode", RegionID);
                        dbcon.AddInteger("KasrCode", int.Parse(dr["KasrCode"].ToString()));
                        dbcon.Insert();
                    }
                }
            }
            // Releases dbcon after all four passes.
            dbcon.Clear();
        }

        /// <summary>
        /// Runs the same forward scan as the other FindTakedRow, but matches an exact deduction
        /// code in column 1 and an exact heir row in column 11 instead of a code list. Rows with a
        /// null, blank or "0" heir row match heirRow 0. lastIndex is moved the same way, so callers
        /// must search in ascending person order with one cursor.
        /// </summary>
        private int FindTakedRow(long personCode, long nextPersonCode, long kasrCode, int heirRow, ref int lastIndex)
        {
            if (dtKosoorat.Rows.Count == 0)
                return -1;
            bool cont = true;
            int kk = lastIndex;
            if (kk >= dtKosoorat.Rows.Count)
                cont = false;
            while (cont)
            {
                if (dtKosoorat.Rows[kk][0].ToString().Equals(personCode.ToString()))
                {
                    lastIndex = kk;
                    bool cont2 = true;
                    while (cont2)
                    {
                        int hr1 = 0;
                        if (dtKosoorat.Rows[kk][11] != null)
                            if (!dtKosoorat.Rows[kk][11].ToString().Trim().Equals(""))
                                if (!dtKosoorat.Rows[kk][11].ToString().Equals("0"))
                                    hr1 = Convert.ToInt32(dtKosoorat.Rows[kk][11].ToString());
                        // Column 1 must be numeric or Convert throws. For example, kasrCode 310
                        // with heirRow 0 matches a row with code 310 and an empty column 11.
                        if (kasrCode == Convert.ToInt64(dtKosoorat.Rows[kk][1].ToString()) && hr1 == heirRow)
                            return kk;
                        kk++;
                        if (kk >= dtKosoorat.Rows.Count)
                            cont2 = false;
                        if (cont2)
                            if (!dtKosoorat.Rows[kk][0].ToString().Equals(personCode.ToString()))
                                cont2 = false;
                    }
                    return -1;
                }
                else
                    if (Convert.ToInt64(dtKosoorat.Rows[kk][0].ToString()) >= nextPersonCode)
                    {
                        lastIndex = kk;
                        return -1;
                    }
                kk++;
                if (kk >= dtKosoorat.Rows.Count)
                    cont = false;
            }
            return -1;
        }

        /// <summary>
        /// Updates Form3 entries of the region from the file and applies each change to Form3 and
        /// Form3Behind with the same condition. If a row is found by person, deduction code and
        /// heir row, the action is فرم_3, and RemainAmount equals the file amount, the action
        /// becomes آخر_کسر. If RemainAmount is larger under the same action, it is reduced by the
        /// file amount, but only while IsFirstime is true. An entry not found whose action is
        /// آخر_کسر is deleted. A remainder smaller than the file amount changes nothing.
        /// </summary>
        private void CheckForm3()
        {
            long RegionID = SendRegion.ID;
            int index;
            // dbcon writes Form3. dbCon2 first reads Form3 and is then pointed at Form3Behind for
            // the paired writes.
            DBAccess dbcon = commonFunction.getDB("Form3");
            dbcon.KeepConnection = true;
            DBAccess dbCon2 = commonFunction.getDB("Form3");
            string SQl;
            System.Data.DataSet ds;
            long PersonCode;
            int LastIdex = 0;
            // Form3 is filtered by SendRegion.Code rather than ID, and ordered by PersonCode so
            // the single LastIdex cursor works.
            SQl = "SELECT     Form3.PersonCode, Form3.KasrCode, Form3.Amount, RemainAmount, ActionTypeId, HeirRow " +
                  " FROM  Form3 " +
                  " WHERE  (Form3.RegionCode=" + SendRegion.Code + ") ORDER BY Form3.PersonCode";
            dbCon2.SelectSql = SQl;
            ds = dbCon2.GetDataSet();
            if (!commonFunction.isDataSetEmpty(ds))
            {
                pgs2.Value = 0;
                pgs2.Maximum = ds.Tables[0].Rows.Count;
                dbCon2.RemoveOrderBy();
                dbCon2.SetTableName("Form3Behind");
                foreach (System.Data.DataRow dr in ds.Tables[0].Rows)
                {
                    pgs2.Value++;
                    PersonCode = Convert.ToInt64(dr["PersonCode"].ToString());
                    int hr = 0;
                    // A blank heir row and -1 both become 0, which the lookup and the conditions
                    // below treat as no heir row.
                    if (dr["HeirRow"] != null)
                        if (!dr["HeirRow"].ToString().Equals(""))
                            hr = Convert.ToInt32(dr["HeirRow"].ToString());
                    if (hr == -1)
                        hr = 0;
                    // nextPersonCode is PersonCode + 1, so the scan stops at the first larger
                    // code.
                    index = FindTakedRow(PersonCode, PersonCode + 1, Convert.ToInt64(dr["KasrCode"].ToString()), hr, ref LastIdex);
                    if (index >= 0)
                    {
                        long remain = 0;
                        long.TryParse(dr["RemainAmount"].ToString(), out remain);
                        long takeAmount = 0;
                        long.TryParse(dtKosoorat.Rows[index][7].ToString(), out takeAmount);
                        // Example: a RemainAmount of 300000 against a file amount of 300000 marks
                        // the entry آخر_کسر. A RemainAmount of 500000 against 300000 is set to
                        // 200000 in the branch below.
                        if (remain == takeAmount)
                        {
                            if (Convert.ToInt32(dr["ActionTypeId"].ToString()) == (int)eActionTypes_Form3.فرم_3)
                            {
                                dbcon.ResetFieldCount();
                                dbcon.RemoveCondition();
                                dbcon.RemoveOrderBy();
                                dbCon2.ResetFieldCount();
                                dbCon2.RemoveCondition();
                                dbCon2.RemoveOrderBy();
                                // With hr 0 the condition has no HeirRow term, so it affects every
                                // row of that person and deduction code, whatever its HeirRow.
                                if (hr > 0)
                                {
                                    dbcon.SetCondition("(PersonCode=" + dr["PersonCode"].ToString() + ")AND(HeirRow=" + hr.ToString() + ")AND(KasrCode=" + dr["KasrCode"].ToString() + ")");
                                    dbcon.AddLong("ActionTypeId", (int)eActionTypes_Form3.آخر_کسر);
                                    dbcon.Update();
                                    dbCon2.SetCondition("(PersonCode=" + dr["PersonCode"].ToString() + ")AND(HeirRow=" + hr.ToString() + ")AND(KasrCode=" + dr["KasrCode"].ToString() + ")");
                                    dbCon2.AddLong("ActionTypeId", (int)eActionTypes_Form3.آخر_کسر);
                                    dbCon2.Update();
                                }
                                else
                                {
                                    dbcon.SetCondition("(PersonCode=" + dr["PersonCode"].ToString() + ")AND(KasrCode=" + dr["KasrCode"].ToString() + ")");
                                    dbcon.AddLong("ActionTypeId", (int)eActionTypes_Form3.آخر_کسر);
                                    dbcon.Update();
                                    dbCon2.SetCondition("(PersonCode=" + dr["PersonCode"].ToString() + ")AND(KasrCode=" + dr["KasrCode"].ToString() + ")");
                                    dbCon2.AddLong("ActionTypeId", (int)eActionTypes_Form3.آخر_کسر);
                                    dbCon2.Update();
                                }
                            }
                        }
                        else
                            if (remain > takeAmount)
                            {
                                if (Convert.ToInt32(dr["ActionTypeId"].ToString()) == (int)eActionTypes_Form3.فرم_3)
                                {
                                    dbcon.ResetFieldCount();
                                    dbcon.RemoveCondition();
                                    dbcon.RemoveOrderBy();
                                    dbCon2.ResetFieldCount();
                                    dbCon2.RemoveCondition();
                                    dbCon2.RemoveOrderBy();
                                    // IsFirstime is a form field that CreateDocs sets to false
                                    // when SalaryFileDocs already has rows for this year, month
                                    // and region. The reduction happens only while it is true.
                                    if (IsFirstime)
                                    {
                                        if (hr > 0)
                                        {
                                            dbcon.SetCondition("(PersonCode=" + dr["PersonCode"].ToString() + ")AND(HeirRow=" + hr.ToString() + ")AND(KasrCode=" + dr["KasrCode"].ToString() + ")");
                                            dbcon.AddLong("RemainAmount", remain - takeAmount);
                                            dbcon.Update();
                                            dbCon2.SetCondition("(PersonCode=" + dr["PersonCode"].ToString() + ")AND(HeirRow=" + hr.ToString() + ")AND(KasrCode=" + dr["KasrCode"].ToString() + ")");
                                            dbCon2.AddLong("RemainAmount", remain - takeAmount);
                                            dbCon2.Update();
                                        }
                                        else
                                        {
                                            dbcon.SetCondition("(PersonCode=" + dr["PersonCode"].ToString() + ")AND(KasrCode=" + dr["KasrCode"].ToString() + ")");
                                            dbcon.AddLong("RemainAmount", remain - takeAmount);
                                            dbcon.Update();
                                            dbCon2.SetCondition("(PersonCode=" + dr["PersonCode"].ToString() + ")AND(KasrCode=" + dr["KasrCode"].ToString() + ")");
                                            dbCon2.AddLong("RemainAmount", remain - takeAmount);
                                            dbCon2.Update();
                                        }
                                    }
                                }
                            }
                    }
                    else
                        if (Convert.ToInt32(dr["ActionTypeId"].ToString()) == (int)eActionTypes_Form3.آخر_کسر)
                        {
                            // This branch is reached when the deduction is not in the file. An
                            // entry already marked آخر_کسر is deleted from both tables, and other
                            // entries are left as they are.
                            if (hr > 0)
                            {
                                dbcon.SetCondition("(PersonCode=" + dr["PersonCode"].ToString() + ")AND(HeirRow=" + hr.ToString() + ")AND(KasrCode=" + dr["KasrCode"].ToString() + ")");
                                dbcon.Delete();
                                dbCon2.SetCondition("(PersonCode=" + dr["PersonCode"].ToString() + ")AND(HeirRow=" + hr.ToString() + ")AND(KasrCode=" + dr["KasrCode"].ToString() + ")");
                                dbCon2.Delete();
                            }
                            else
                            {
                                dbcon.SetCondition("(PersonCode=" + dr["PersonCode"].ToString() + ")AND(KasrCode=" + dr["KasrCode"].ToString() + ")");
                                dbcon.Delete();
                                dbCon2.SetCondition("(PersonCode=" + dr["PersonCode"].ToString() + ")AND(KasrCode=" + dr["KasrCode"].ToString() + ")");
                                dbCon2.Delete();
                            }
                        }
                }
            }
            dbcon.Clear();
            dbCon2.Clear();
        }

        /// <summary>
        /// Deletes this region's Form4 rows with IsSend 0, selected by SendRegion.Code.
        /// </summary>
        private void CheckForm4()
        {
            long RegionID = SendRegion.ID;

            DBAccess dbcon = commonFunction.getDB("Form4");

            dbcon.SetCondition("(RegionCode=" + SendRegion.Code + ")AND(IsSend=0)");
            dbcon.Delete();
            
            dbcon.Clear();
        }

        /// <summary>
        /// Replaces the accounting documents of the current year, month and region. Earlier
        /// non-first salary documents and their child rows are deleted, unless the loan center is
        /// the excluded one. Opening documents for capital and loan remains are created when no
        /// main first document exists and the region has no earlier one. Then the salary list
        /// document and the Karmozd document are built from dtKosoorat and recorded with
        /// AddToSallaryFileState.
        /// </summary>
        private void CreateDocs()
        {
            AccountingEngin.LoanCenterDocWorker docWorker = new AccountingEngin.LoanCenterDocWorker(AppSetting.LoanCenterID);
            AccountingEngin.docClass dc, dc2;
            DBAccess db = commonFunction.getDB("docs");
            string condition;
            long docFirst = -1;
            long docMain = -1;

            // condition selects SalaryFileDocs rows of this organization, period and region with
            // IsFirst 0, so first documents are never deleted here.
            condition = "(SalaryFileDocs.orgId=" + AppSetting.LoanCenterID.ToString() + ") AND(SalaryFileDocs.docYear=" + year.ToString() + ") AND(SalaryFileDocs.docMonth=" + month.ToString() +
                ") AND(SalaryFileDocs.RegionID=" + SendRegion.ID.ToString() + ") AND(SalaryFileDocs.IsFirst=0)";
            // Both deletion blocks are skipped when either the ID or the name matches the excluded
            // values. This check compares the name as it stands, while the second one removes
            // spaces and repairs Farsi text first.
            if (AppSetting.LoanCenterID != 2423 && AppSetting.LoanCenterName != "انجمن مشتری نمونه")
            {
                // Deletes run from child to parent (docFormals, docMiddles, docrows, docs), and
                // each reaches its rows through the chain from SalaryFileDocs. Deleting a parent
                // first would leave the children's subqueries with nothing to match, and
                // SalaryFileDocs itself must remain until all four deletes are done.
                db.SetTableName("docFormals");
                db.SetCondition("docFormals.docmiddleid in (select docmiddleid from docMiddles where docMiddles.docrowid in (select docrowid from docrows where docrows.docId IN (SELECT docId FROM SalaryFileDocs WHERE " +
                    condition + " )))");
                db.Delete();

                db.SetTableName("docMiddles");
                db.SetCondition("docMiddles.docrowid in (select docrowid from docrows where docrows.docId IN (SELECT docId FROM SalaryFileDocs WHERE " +
                    condition + " ))");
                db.Delete();

                db.SetTableName("docrows");
                db.SetCondition("docrows.docId IN (SELECT docId FROM SalaryFileDocs WHERE " +
                    condition + " )");
                db.Delete();

                db.SetTableName("docs");
                db.SetCondition("docs.docId IN (SELECT docId FROM SalaryFileDocs WHERE " +
                    condition + " )");
                db.Delete();
            }

            // A period already present in SalaryFileDocs clears IsFirstime, which CheckForm3
            // reads. The count is taken before those rows are deleted.
            db.SetTableName("SalaryFileDocs");
            db.SetCondition(condition);
            if (db.GetCount() > 0)
                IsFirstime = false;
            if (AppSetting.LoanCenterID != 2423 && commonFunction.RepairFarsiText(Common.CF.removeAllSpace(AppSetting.LoanCenterName)) != commonFunction.RepairFarsiText(Common.CF.removeAllSpace("انجمن مشتری نمونه")))
            {
                db.Delete();
            }

            // prevMon names the month before: month 7 gives 6, and month 1 gives 0, which wraps to
            // 12.
            int prevMon = month - 1;
            if (prevMon <= 0)
                prevMon = 12;
            docFirst = -1;
            docMain = -1;
            if (Common.CF.GetMainFirstDocId() <= 0)//اين بدين معني است که هنوز دفتر اوليه درج نشده ست
            {
                // Each opening document is created only if HasFirstDocFromSallaryFile finds none
                // for the region. The true call guards the capital remain document built from
                // PareSahamCodes rows, and the false call guards the loan remain document built
                // from GhestCodes rows. A null result leaves its id at -1.
                long pastMainFirstDocId = Common.CF.HasFirstDocFromSallaryFile(SendRegion.ID, true);
                if (pastMainFirstDocId <= 0)
                {
                    dc = docWorker.CreateDocTransferCapitalRemain((IssueDate.GetDateLong()), Common.CF.GetMonthName(prevMon), SendRegion, dtKosoorat, PareSahamCodes, pgs2);
                    if (dc != null)
                        docFirst = dc.docId;
                    else
                        docFirst = -1;
                }
                pastMainFirstDocId = Common.CF.HasFirstDocFromSallaryFile(SendRegion.ID, false);
                if (pastMainFirstDocId <= 0)
                {
                    dc2 = docWorker.CreateDocTransferLoanRemain((IssueDate.GetDateLong()), Common.CF.GetMonthName(prevMon), SendRegion, dtKosoorat, GhestCodes, pgs2);
                    if (dc2 != null)
                        docMain = dc2.docId;
                    else
                        docMain = -1;
                }
                // The opening state is recorded only if at least one of the two documents was
                // created.
                if (docFirst > 0 || docMain > 0)
                {
                    Common.CF.AddToSallaryFileState(AppSetting.LoanCenterID, year, month, docFirst, 0, docMain, 0, 0, SendRegion.ID, true);
                }
            }
            long temp = 0;
            long temp2 = 0;
            long temp3 = 0;
            //کد حساب اصلی 
            long accMainId = -1;
            // The main account is the selected bank account or accBestankaranId. With neither
            // radio button checked it stays -1.
            if (rdoSandoogh.Checked)
            {
                accMainId = accounts[cmbBankAccounts.SelectedIndex].accountId;
            }
            else if (rdoBestankaranAccount.Checked)
            {
                accMainId = accBestankaranId;
            }

            // temp2 and temp receive values from the salary list call through ref and are stored
            // below. docFirst is reused for this document's id.
            dc = docWorker.CreateDocForSallaryList(accMainId, (IssueDate.GetDateLong()), Common.CF.GetMonthName(month), SendRegion, dtKosoorat, GhestCodes, PareSahamCodes, KarmozdCodes, pgs2, ref temp2, ref temp);

            if (dc != null)
            {
                docFirst = dc.docId;
            }
            else
                docFirst = -1;

            // The Karmozd document is built from the same table using only KarmozdCodes. Its id
            // and temp3 are recorded as well.
            AccountingEngin.docClass dc3 = docWorker.CreateDocForTakeKarmozdSallaryList(
                accMainId, (IssueDate.GetDateLong()),
                Common.CF.GetMonthName(month), 
                SendRegion, 
                dtKosoorat,  
                KarmozdCodes, 
                pgs2, ref temp3);

            long docPersSalPenLod=-1;
            if(dc3!=null)
                docPersSalPenLod=dc3.docId;
            // One state record stores both document ids and the three ref values. The loan-remain
            // slot is -1 and the last flag is false, unlike in the opening-state call.
            Common.CF.AddToSallaryFileState(AppSetting.LoanCenterID, year, month, docFirst, temp, -1, temp2, temp3, docPersSalPenLod, SendRegion.ID,false);
            
            db.Clear();
        }
    }
}
