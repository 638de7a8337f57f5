/*
 * Keeps one `Form4` row per person, or per person and heir, holding an amount, region, retired
 * flag and sent flag. It creates, deletes and reads those rows through one shared `DBAccess` held
 * in `db`. Each method opens `db` when it is null, and when `DBMustBeClosed` is true it clears and
 * drops `db` again when done. `CreateNewRow` turns that flag off around its delete so the same
 * connection serves the insert. Every read first deletes rows whose amount is zero or less, then
 * joins the rows to `Personnel` or `Heir` for a display name.
 */
using System;

namespace Common
{
    using System.Data;

    public class Form4Manager
    {
        /// <summary>
        /// When set to false, `db` stays open across calls until `ClearDb` is called.
        /// </summary>
        public bool DBMustBeClosed = true;
        public common.DBAccess db = null;

        /// <summary>
        /// A `HeirRow` of zero or less marks the member's own row and is stored as -1. Its region
        /// comes from the member, or else from the first matching non-member person. A positive
        /// `HeirRow` takes the heir's region.
        /// </summary>
        public Form4Class CreateNewRow(long PersonCode, long Amount, int HeirRow)
        {
            LoanManager LM = new LoanManager();
            long RegionCode = -1;
            if (HeirRow <= 0)
            {
                HeirRow = -1;
                MemberClass mc = LM.GetMember(PersonCode);
                if (mc == null) mc = LM.GetNotMembersPersons("(Personnel.PersonnelCode=" + PersonCode.ToString() + ")", "")[0];
                RegionCode = mc.regionId;
            }
            else
            {
                RegionCode = LM.GetHeir(PersonCode, HeirRow).regionId;
            }
            LoanCenter.RegionClass RC = LoanCenter.Regions.GetRegionById(RegionCode);

            // `IsBaz` stores the region's `IsRetired` flag at the time the row is created.
            bool IsBaz = RC.IsRetired;

            if (this.db == null)
            {
                this.db = common.commonFunction.getDB("Form4");
                this.db.KeepConnection = true;
            }
            this.db.SetTableName("Form4");
            this.db.RemoveCondition();
            this.db.RemoveOrderBy();
            this.db.ResetFieldCount();
            // This local copy shadows the field. It keeps the caller's setting while the field is
            // forced to false, so `DeleteForm4` does not clear `db` before the insert; the setting
            // is restored right after.
            bool DBMustBeClosed = this.DBMustBeClosed;
            this.DBMustBeClosed = false;
            // Removing any existing row first keeps one Form4 row per person and heir. For a
            // member row, only the member's own rows of that PersonCode are removed.
            this.DeleteForm4(PersonCode, HeirRow);
            this.DBMustBeClosed = DBMustBeClosed;

            db.AddLong("PersonCode", PersonCode);
            db.AddLong("Amount", Amount);
            db.AddBoolean("IsBaz", IsBaz);
            db.AddInteger("HeirRow", HeirRow);
            db.AddLong("RegionCode", Convert.ToInt64(RC.Code));
            db.AddInteger("IsSend", 0);

            db.Insert();

            // Uses the caller's saved setting. When it is true, `GetForm4Row` below opens a fresh
            // `db`.
            if (DBMustBeClosed)
            {
                db.Clear();
                db = null;
            }

            // The row is read back through the full query, which first deletes rows with `Amount`
            // of zero or less. A row created with `Amount` 0 is therefore removed at once and null
            // is returned.
            return this.GetForm4Row(PersonCode, HeirRow);
        }

        public void DeleteForm4(long PersonCode, int HeirRow)
        {
            // A HeirRow of zero or less matches the member's own rows of the person, not heir rows.
            string cond = "(PersonCode=" + PersonCode.ToString() + ")AND(HeirRow=" + HeirRow.ToString() + ")";
            if (HeirRow <= 0)
            {
                cond = "(PersonCode=" + PersonCode.ToString() + ")AND((HeirRow<=0)OR(HeirRow is null))";
            }
            if (this.db == null)
            {
                this.db = common.commonFunction.getDB("Form4");
                this.db.KeepConnection = true;
            }
            this.db.SetTableName("Form4");
            this.db.RemoveCondition();
            this.db.RemoveOrderBy();
            this.db.ResetFieldCount();
            this.db.SetCondition(cond);
            this.db.Delete();

            if (DBMustBeClosed)
            {
                db.Clear();
                db = null;
            }
        }

        public Form4Class GetForm4Row(long PersonCode, int HeirRow)
        {
            // As in `DeleteForm4`, a `HeirRow` of zero or less matches -1, any other non-positive
            // value and NULL alike. Only the first match is returned; null means none was found.
            string cond = "(Form4.PersonCode=" + PersonCode.ToString() + ")AND(Form4.HeirRow=" + HeirRow.ToString() + ")";
            if (HeirRow <= 0)
            {
                cond = "(Form4.PersonCode=" + PersonCode.ToString() + ")AND((Form4.HeirRow<=0)OR(Form4.HeirRow is null))";
            }
            Form4Class[] res = GetForm4Rows(cond);

            if (res == null) return null;
            return res[0];
        }

        public Form4Class[] GetForm4Rows(string cond, System.Windows.Forms.ProgressBar pgs)
        {
            RepairForm4Data();
            // `cond` is added with AND to both halves of the UNION, so it must be valid in both.
            // Qualifying columns as `Form4.` does that, as `GetForm4Row` shows. An empty `cond`
            // adds nothing.
            if (!cond.Equals(""))
                cond = "AND( " + cond + ") ";
            // Member rows take their name from `Personnel` by `PersonnelCode`. Heir rows take it
            // from the `Heir` row with the same parent code and heir number. A `Form4` row without
            // a matching person or heir is left out.
            string sql = @"
(  SELECT  (Personnel.LastName + ' ' + Personnel.FirstName) AS NameAndFamily, Form4.*
                       FROM   Form4  INNER JOIN
                                             Personnel ON Form4.PersonCode = Personnel.PersonnelCode  where ((heirRow<=0)OR(heirRow is null)) " + cond + @" )  

UNION  

(  SELECT  (Heir.LastName + ' ' + Heir.FirstName) AS NameAndFamily, Form4.*
                       FROM   Form4  INNER JOIN
                                             Heir ON Form4.PersonCode = Heir.ParentPersonnelCode  where (form4.heirrow>0)and(form4.heirrow=heir.heirrow) " + cond + @" )
    ";
            if (this.db == null)
            {
                this.db = common.commonFunction.getDB("Form4");
                this.db.KeepConnection = true;
            }
            this.db.SetTableName("Form4");
            this.db.RemoveCondition();
            this.db.RemoveOrderBy();
            this.db.ResetFieldCount();
            this.db.SelectSql = sql;
            this.db.SetOrderBy("Form4.RegionCode, Form4.PersonCode");
            DataSet ds = this.db.GetDataSet();

            if (DBMustBeClosed)
            {
                db.Clear();
                db = null;
            }
            // No rows give null, not an empty array.
            if (common.commonFunction.isDataSetEmpty(ds)) return null;
            if (pgs != null) pgs.Value = 0;
            if (pgs != null) pgs.Maximum = ds.Tables[0].Rows.Count;
            System.Collections.Generic.List<Form4Class> ResultList = new System.Collections.Generic.List<Form4Class>();
            Form4Class tmpClass;
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                if (pgs != null) pgs.Value++;
                tmpClass = new Form4Class();
                tmpClass.Amount = -1;
                // A NULL `Amount` or `HeirRow` turns into an empty string through `ToString()` and
                // is returned as -1.
                if (dr["Amount"] != null)
                    if (!dr["Amount"].ToString().Equals("")) tmpClass.Amount = Convert.ToInt64(dr["Amount"].ToString());
                tmpClass.HeirRow = -1;
                if (dr["HeirRow"] != null)
                    if (!dr["HeirRow"].ToString().Equals("")) tmpClass.HeirRow = Convert.ToInt32(dr["HeirRow"].ToString());
                tmpClass.IsBaz = dr["IsBaz"].ToString().Equals("1");
                tmpClass.PersonCode = Convert.ToInt64(dr["PersonCode"].ToString());
                tmpClass.RegionCode = Convert.ToInt64(dr["RegionCode"].ToString());
                tmpClass.NameAndFamily = dr["NameAndFamily"].ToString();
                tmpClass.IsSend = dr["IsSend"].ToString().Equals("1");
                ResultList.Add(tmpClass);
            }
            return ResultList.ToArray();
        }

        public Form4Class[] GetForm4Rows(string cond)
        {
            return GetForm4Rows(cond,null);
        }

        /// <summary>
        /// Deletes every `Form4` row whose `Amount` is zero or less. It runs at the start of each
        /// read, so such rows are never returned.
        /// </summary>
        public void RepairForm4Data()
        {
            if (this.db == null)
            {
                this.db = common.commonFunction.getDB("Form4");
                this.db.KeepConnection = true;
            }
            this.db.SetTableName("Form4");
            this.db.RemoveCondition();
            this.db.RemoveOrderBy();
            this.db.ResetFieldCount();

            this.db.SetCondition("(Amount<=0)");
            this.db.Delete();

            if (DBMustBeClosed)
            {
                db.Clear();
                db = null;
            }
        }

        /// <summary>
        /// Expects `db` to be set; it is used after work done with `DBMustBeClosed` set to false.
        /// </summary>
        public void ClearDb()
        {
            this.db.Clear();
            this.db = null;
        }
    }


    /// <summary>
    /// One `Form4` row as read back. A `HeirRow` of -1 is the member's own row, and an `Amount` of
    /// -1 means the field was empty.
    /// </summary>
    public class Form4Class
    {
        public long PersonCode;
        public long Amount;
        public bool IsBaz;
        public int HeirRow;
        public long RegionCode;
        public string NameAndFamily;
        public bool IsSend;
    }
}
