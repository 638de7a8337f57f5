/*
 * Looks up a source account and a target account by code in the accounts table. It places each
 * account and its ancestors into a fixed three-level hierarchy: General at the top, then Middle,
 * then Formal. LoadData runs one query per code on a shared DBAccess, reads the account with its
 * parent and grandparent, and fills the Source or Target fields according to how deep the account
 * sits. Callers set SourceCode and TargetCode, call LoadData, then read the Id, Code and Title
 * fields. Levels an account does not reach keep 0 and an empty title.
 */
using System;
using common;
using System.Data;

namespace LoanCenter
{
    public class ConvertAccountClass
    {
        /// <summary>
        /// Code of the source account, matched against accounts.accountCode by the first query in
        /// LoadData. That query must return at least one row, and only its first row is read.
        /// </summary>
        public Int64 SourceCode;
        /// <summary>
        /// Code of the target account, matched in the same way by the second query in LoadData.
        /// </summary>
        public Int64 TargetCode;
        /// <summary>
        /// Resolves both codes in turn with the same query text, so both follow the same level
        /// rules. With a grandparent, the account is Formal, its parent Middle and the grandparent
        /// General. With only a parent, the account is Middle and the parent General. With neither,
        /// the account itself is General.
        /// </summary>
        public void LoadData(DBAccess db)
        {
            // Clears any condition and ordering left on the shared DBAccess, so only the WHERE
            // clause written into SelectSql filters these queries.
            db.RemoveCondition();
            db.RemoveOrderBy();
            // Each parent column is a correlated subquery on accountId=parentId, and each
            // grandparent column goes one step further through the parent's parentId. ISNULL turns
            // a missing ancestor into 0, which the tests below read as "no such level".
            db.SelectSql = "SELECT accountId,  accountCode, title " +
                                " ,ISNULL((SELECT A2.accountId FROM accounts A2 WHERE A2.accountId=accounts.parentId), 0) AS Parent1_ID" +
                                " ,ISNULL((SELECT A2.accountCode FROM accounts A2 WHERE A2.accountId=accounts.parentId), 0) AS Parent1_Code" +
                                " ,ISNULL((SELECT A2.title FROM accounts A2 WHERE A2.accountId=accounts.parentId), 0) AS Parent1_Title" +
                                "" +
                                " ,ISNULL((SELECT A3.accountId FROM accounts A3 WHERE A3.accountId IN (SELECT A2.parentId FROM accounts A2 WHERE A2.accountId=accounts.parentId)), 0) AS Parent2_ID" +
                                " ,ISNULL((SELECT A3.accountCode FROM accounts A3 WHERE A3.accountId IN (SELECT A2.parentId FROM accounts A2 WHERE A2.accountId=accounts.parentId)), 0) AS Parent2_Code" +
                                " ,ISNULL((SELECT A3.title FROM accounts A3 WHERE A3.accountId IN (SELECT A2.parentId FROM accounts A2 WHERE A2.accountId=accounts.parentId)), 0) AS Parent2_Title" +
                            " FROM accounts WHERE (accountCode=" + SourceCode.ToString() + ")";
            // Only the first matching row is used, so duplicate account codes resolve to whichever
            // row the database returns first.
            DataRow dr = db.GetDataSet().Tables[0].Rows[0];
            // A grandparent id above 0 means the account is three levels deep. Example: account
            // code 4101 under parent 41 under root 4 gives General=4, Middle=41 and Formal=4101.
            if (Convert.ToInt32(dr["Parent2_ID"].ToString()) > 0)
            {
                SourceId_General = Convert.ToInt64(dr["Parent2_ID"].ToString());
                SourceCode_General = Convert.ToInt64(dr["Parent2_Code"].ToString());
                SourceTitle_General = dr["Parent2_Title"].ToString();
                SourceId_Middle = Convert.ToInt64(dr["Parent1_ID"].ToString());
                SourceCode_Middle = Convert.ToInt64(dr["Parent1_Code"].ToString());
                SourceTitle_Middle = dr["Parent1_Title"].ToString();
                SourceId_Formal = Convert.ToInt64(dr["accountId"].ToString());
                SourceCode_Formal = Convert.ToInt64(dr["accountCode"].ToString());
                SourceTitle_Formal = dr["title"].ToString();
            }
            else if (Convert.ToInt32(dr["Parent1_ID"].ToString()) > 0)
            {
                // Only a parent exists, so the parent becomes General and the account Middle; the
                // Formal fields are not assigned here.
                SourceId_General = Convert.ToInt64(dr["Parent1_ID"].ToString());
                SourceCode_General = Convert.ToInt64(dr["Parent1_Code"].ToString());
                SourceTitle_General = dr["Parent1_Title"].ToString();
                SourceId_Middle = Convert.ToInt64(dr["accountId"].ToString());
                SourceCode_Middle = Convert.ToInt64(dr["accountCode"].ToString());
                SourceTitle_Middle = dr["title"].ToString();
            }
            else
            {
                // A root account fills only the General fields.
                SourceId_General = Convert.ToInt64(dr["accountId"].ToString());
                SourceCode_General = Convert.ToInt64(dr["accountCode"].ToString());
                SourceTitle_General = dr["title"].ToString();
            }

            // Same query as for the source, now keyed by TargetCode; the conditions cleared at the
            // top still apply.
            db.SelectSql = "SELECT accountId,  accountCode, title " +
                                " ,ISNULL((SELECT A2.accountId FROM accounts A2 WHERE A2.accountId=accounts.parentId), 0) AS Parent1_ID" +
                                " ,ISNULL((SELECT A2.accountCode FROM accounts A2 WHERE A2.accountId=accounts.parentId), 0) AS Parent1_Code" +
                                " ,ISNULL((SELECT A2.title FROM accounts A2 WHERE A2.accountId=accounts.parentId), 0) AS Parent1_Title" +
                                "" +
                                " ,ISNULL((SELECT A3.accountId FROM accounts A3 WHERE A3.accountId IN (SELECT A2.parentId FROM accounts A2 WHERE A2.accountId=accounts.parentId)), 0) AS Parent2_ID" +
                                " ,ISNULL((SELECT A3.accountCode FROM accounts A3 WHERE A3.accountId IN (SELECT A2.parentId FROM accounts A2 WHERE A2.accountId=accounts.parentId)), 0) AS Parent2_Code" +
                                " ,ISNULL((SELECT A3.title FROM accounts A3 WHERE A3.accountId IN (SELECT A2.parentId FROM accounts A2 WHERE A2.accountId=accounts.parentId)), 0) AS Parent2_Title" +
                            " FROM accounts WHERE (accountCode=" + TargetCode.ToString() + ")";
            dr = db.GetDataSet().Tables[0].Rows[0];
            // Same three-way split as for the source. If the target sits at a different depth than
            // the source, different levels are filled, and the engine compares them level by
            // level.
            if (Convert.ToInt32(dr["Parent2_ID"].ToString()) > 0)
            {
                TargetId_General = Convert.ToInt64(dr["Parent2_ID"].ToString());
                TargetCode_General = Convert.ToInt64(dr["Parent2_Code"].ToString());
                TargetTitle_General = dr["Parent2_Title"].ToString();
                TargetId_Middle = Convert.ToInt64(dr["Parent1_ID"].ToString());
                TargetCode_Middle = Convert.ToInt64(dr["Parent1_Code"].ToString());
                TargetTitle_Middle = dr["Parent1_Title"].ToString();
                TargetId_Formal = Convert.ToInt64(dr["accountId"].ToString());
                TargetCode_Formal = Convert.ToInt64(dr["accountCode"].ToString());
                TargetTitle_Formal = dr["title"].ToString();
            }
            else if (Convert.ToInt32(dr["Parent1_ID"].ToString()) > 0)
            {
                TargetId_General = Convert.ToInt64(dr["Parent1_ID"].ToString());
                TargetCode_General = Convert.ToInt64(dr["Parent1_Code"].ToString());
                TargetTitle_General = dr["Parent1_Title"].ToString();
                TargetId_Middle = Convert.ToInt64(dr["accountId"].ToString());
                TargetCode_Middle = Convert.ToInt64(dr["accountCode"].ToString());
                TargetTitle_Middle = dr["title"].ToString();
            }
            else
            {
                TargetId_General = Convert.ToInt64(dr["accountId"].ToString());
                TargetCode_General = Convert.ToInt64(dr["accountCode"].ToString());
                TargetTitle_General = dr["title"].ToString();
            }
        }
        /// <summary>
        /// Top level of the source chain; it stays 0 until LoadData finds the source account.
        /// </summary>
        public Int64 SourceId_General = 0;
        public Int64 SourceCode_General = 0;
        public String SourceTitle_General = "";

        /// <summary>
        /// Source middle level; it stays 0 when the source account is a root.
        /// </summary>
        public Int64 SourceId_Middle = 0;
        public Int64 SourceCode_Middle = 0;
        public String SourceTitle_Middle = "";
        /// <summary>
        /// Source formal level; it is set only when the source account has a grandparent.
        /// </summary>
        public Int64 SourceId_Formal = 0;
        public Int64 SourceCode_Formal = 0;
        public String SourceTitle_Formal = "";

        /// <summary>
        /// The target fields mirror the source ones and are filled by the second half of LoadData.
        /// </summary>
        public Int64 TargetId_General = 0;
        public Int64 TargetCode_General = 0;
        public String TargetTitle_General = "";

        public Int64 TargetId_Middle = 0;
        public Int64 TargetCode_Middle = 0;
        public String TargetTitle_Middle = "";
        public Int64 TargetId_Formal = 0;
        public Int64 TargetCode_Formal = 0;
        public String TargetTitle_Formal = "";
    }
}
