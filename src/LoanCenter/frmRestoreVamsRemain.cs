/*
 * Reconciles the RemainAmount stored on loans in the Vams table with the balance that docFormals
 * entries give for the fiscal year set in AccountingVariables.FiscalYearId. LoadData runs a series
 * of COUNT queries, each in its own transaction on one SqlConnection that is reopened each time,
 * and writes the totals into labels. button1_Click reads those label texts back as numbers to
 * decide whether to go on. RestoreVamRemain then fetches the member and heir mismatch rows and,
 * for each row, loads the matching loans through LoanManager. It either closes them all with
 * FinishVams or spreads the balance over them with RepairVamsRemain. Every write goes through one
 * shared DBAccess whose table, condition and field list are reset around each update.
 */
using System;
using System.Collections.Generic;
using Common;
using common;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using AccountingEngin;
namespace LoanCenter
{
    public class frmRestoreVamsRemain : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        private System.Windows.Forms.GroupBox groupBox3;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Starts as CANCEL_STATE and becomes NEXT_STATE only after button1_Click has run a restore
        /// and reloaded the counts. It is public so the code that opened the form can read it once
        /// the form closes.
        /// </summary>
        public int winState = common.vars.CANCEL_STATE;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Button BTNExit;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Holds the count of member and heir accounts whose fiscal-year balance is below zero. It
        /// is display-only, since button1_Click never reads it.
        /// </summary>
        private Label lblNegativeBill;
        /// <summary>
        /// Holds the total mismatch count from LoadData. button1_Click and RestoreVamRemain parse
        /// this text with Convert.ToInt32, so it must always hold a plain integer.
        /// </summary>
        private Label lblAll;
        /// <summary>
        /// Holds the count of mismatch rows whose PaymentAmount is below BillAmount. button1_Click
        /// compares it against lblAll, so it must stay numeric.
        /// </summary>
        private Label lblLessThanBill;
        private Label label4;
        /// <summary>
        /// Holds the count of members and heirs that have a nonzero balance but no Vams row. This
        /// count is also included in lblAll, and button1_Click compares the two.
        /// </summary>
        private Label lblVamLess;
        private Label label5;
       

        /// <summary>
        /// LoadData runs synchronously inside the constructor, so all six queries finish before the
        /// form is shown. Any SQL exception they raise propagates out of the constructor and the
        /// form is never created.
        /// </summary>
        public frmRestoreVamsRemain()
        {
            InitializeComponent();
            LoadData();
        }

        /// <summary>
        /// Fills lblAll, lblNegativeBill, lblLessThanBill and lblVamLess with counts, and disables
        /// button1 when lblAll is zero. The same block repeats for every query: build the SQL, show
        /// a fresh frmProgress, open con, begin a transaction, Fill a DataSet, then dispose and
        /// close in finally. The single CNT value is added to a running total. Date bounds are
        /// concatenated as plain numbers, so issueDate is compared numerically against the
        /// fiscal-year start and end values.
        /// </summary>
        private void LoadData()
        {
            // In this method db is used only by the db.Clear() call at the end. All queries here
            // run through the SqlConnection created below.
            DBAccess db = commonFunction.getDB();

            int intAll = 0;
            int allVams = 0;

            #region repair all loanMembersremain 
            // Groups Sanctioned or Finished loans paid by the fiscal-year end per GhestCode,
            // member and account, and sums their PaymentAmount and RemainAmount. The correlated
            // subquery sets BillAmount to the sum of debtor minus creditor over that member's
            // fiscal-year entries on accounts whose code equals the loan's GhestCode and has
            // IsGhest=1. A group with no such entries gets a NULL BillAmount, so
            // RemainAmount<>BillAmount is not true and the group is not counted. The enum
            // GetHashCode supplies the number written into the SQL; for an int-based enum this
            // equals its underlying value.
            string sql = "SELECT Count(*) AS CNT FROM ( "+
                            " SELECT distinct " +
                            "   vams.GhestCode, Vams.MemberID, Personnel.FirstName, "+
                            "       Personnel.LastName, Personnel.PersonnelCode, "+
                            "       SUM(Vams.PaymentAmount) AS PaymentAmount, SUM(Vams.RemainAmount) AS RemainAmount,  "+
                            "   (select BillAmount from ("+
                            "SELECT SUM(debtor-creditor) AS BillAmount , MemberAcountIDs.MemberId FROM docFormals inner join "+
                            "  MemberAcountIDs on docFormals.accountId=MemberAcountIDs.AccountID inner join "+
                            " KossooratCodes on KossoratCodeID=KossooratCodes.id "+
                            "  WHERE (docFormals.issueDate>="+FiscalYears.getFiscalYearStartDate(AccountingVariables.FiscalYearId).ToString()+")AND(docFormals.issueDate<="+FiscalYears.getFiscalYearEndDate(AccountingVariables.FiscalYearId).ToString()+") and vams.GhestCode=KossooratCodes.Code and KossooratCodes.IsGhest=1 and Member.id= MemberAcountIDs.MemberId "+
                            "  group by MemberAcountIDs.MemberId ) ss) AS BillAmount " +
                            " FROM    Vams INNER JOIN                       " +
                            "        Member ON Vams.MemberID = Member.ID INNER JOIN                       " +
                            "        Personnel ON Member.PersonelCode = Personnel.PersonnelCode inner join                       " +
                            "        MemberAcountIDs on MemberAcountIDs.MemberId=Member.ID inner join                       " +
                            "        KossooratCodes on KossooratCodes.id= MemberAcountIDs.KossoratCodeID "+

                            "WHERE ((Vams.LoanState = "+Common.LoanState.Sanctioned.GetHashCode().ToString()+
                            ")OR(Vams.LoanState="+Common.LoanState.Finished.GetHashCode().ToString()+"))" +
                            "         AND(Vams.PayDate<="+FiscalYears.getFiscalYearEndDate(AccountingVariables.FiscalYearId).ToString()+
                            ") AND (KossooratCodes.IsGhest=1)" +
                            "   GROUP BY vams.GhestCode, Vams.MemberID, MemberAcountIDs.AccountID, Personnel.FirstName,        Personnel.LastName, Personnel.PersonnelCode,Member.id "+
                        " ) AS t1 "+
                        " WHERE RemainAmount<>BillAmount";
            // Each query gets its own progress form with Maximum 4, though only the values 1 and 2
            // are ever reached. Application.DoEvents lets the form repaint while the UI thread is
            // blocked by the query.
            frmProgress p = new frmProgress();
            p.progressBar1.Maximum = 4;
            p.progressBar1.Value = 0;
            p.progressBar1.Value++;
            Application.DoEvents();
            p.Show();
            string conStr = SQLDB.SQL_SERVER_CONNECTION;
            // This connection object is reused by every later block in the method. Each finally
            // closes it, and the next block calls Open again on the same object.
            SqlConnection con = new SqlConnection(conStr);
            con.Open();
            // The transaction only wraps a SELECT. It is disposed without a commit, which leaves
            // nothing to undo.
            SqlTransaction tran = con.BeginTransaction();
            DataSet ds = new DataSet();
            try
            {
                SqlCommand myCommand = new SqlCommand(sql.ToString(), con, tran);
                SqlDataAdapter da = new SqlDataAdapter(myCommand);
                // The timeout is 1800 seconds, so each query may run for up to 30 minutes before
                // the command fails.
                myCommand.CommandTimeout = 1800;
                p.progressBar1.Value++;
                Application.DoEvents();
                da.Fill(ds);
            }
            catch (Exception et)
            {
                p.Close();
                // The progress form is closed before the exception is rethrown. Without this, the
                // form would stay open while the error leaves LoadData and the constructor.
                throw et;
            }
            finally
            {
                // The transaction is disposed before the connection is closed, on success and on
                // failure alike. This leaves con closed and ready for the next Open.
                tran.Dispose();
                con.Close();
            }
            p.Close();
           
            // A missing row, a null CNT or an empty CNT text leaves intAll unchanged rather than
            // raising an exception.
            if (!commonFunction.isDataSetEmpty(ds))
            {
                if (ds.Tables[0].Rows[0]["CNT"] != null)
                {
                    if (!ds.Tables[0].Rows[0]["CNT"].ToString().Equals(""))
                    {
                        intAll += Convert.ToInt32(ds.Tables[0].Rows[0]["CNT"].ToString());
                    }
                }
            }
            #endregion
            #region fetch for notExists in vams
            // Counts members that never appear in Vams but have a nonzero fiscal-year
            // debtor-minus-creditor sum on an IsGhest account. Such members have a balance that no
            // loan row can absorb.
            sql = "SELECT Count(*) AS CNT FROM ( SELECT     Member.ID AS MemberID, MemberAcountIDs.AccountID AS DebtorAcountID, Personnel.FirstName, Personnel.LastName,  Personnel.PersonnelCode, 0 AS PaymentAmount, 0 AS RemainAmount, " +
                        "                        SUM(docFormals.debtor - docFormals.creditor) AS BillAmount " +
                        "  FROM      Personnel INNER JOIN " +
                        "            Member ON Personnel.PersonnelCode = Member.PersonelCode INNER JOIN " +
                        "			MemberAcountIDs on Member.ID=MemberAcountIDs.MemberId inner join " +
                        "            KossooratCodes on MemberAcountIDs.KossoratCodeID=KossooratCodes.ID inner join " +
                        "               docFormals ON MemberAcountIDs.AccountID = docFormals.accountId " +
                        "  WHERE     (Member.ID NOT IN " +
                        "                            (SELECT     MemberID " +
                        "                              FROM          Vams))AND       (docFormals.issueDate>="+FiscalYears.getFiscalYearStartDate(AccountingVariables.FiscalYearId).ToString()+")AND" +
                        "       (docFormals.issueDate<="+FiscalYears.getFiscalYearEndDate(AccountingVariables.FiscalYearId).ToString()+") AND (KossooratCodes.IsGhest=1) " +
                        "     GROUP BY Member.ID, MemberAcountIDs.AccountID, Personnel.FirstName, Personnel.LastName, Personnel.PersonnelCode " +
                        "  HAVING      (SUM(docFormals.debtor - docFormals.creditor) <> 0)  ) AS t1 ";
            p = new frmProgress();
            p.progressBar1.Maximum = 4;
            p.progressBar1.Value = 0;
            p.progressBar1.Value++;
            Application.DoEvents();
            p.Show();
            
            con.Open();
            tran = con.BeginTransaction();
            DataSet ds2 = new DataSet();
            try
            {
                SqlCommand myCommand = new SqlCommand(sql.ToString(), con, tran);
                SqlDataAdapter da = new SqlDataAdapter(myCommand);
                myCommand.CommandTimeout = 1800;
                p.progressBar1.Value++;
                Application.DoEvents();
                da.Fill(ds2);
            }
            catch (Exception et)
            {
                p.Close();
                throw et;
            }
            finally
            {
                tran.Dispose();
                con.Close();
            }
            p.Close();
            if (!commonFunction.isDataSetEmpty(ds2))
            {
                if (ds2.Tables[0].Rows[0]["CNT"] != null)
                {
                    if (!ds2.Tables[0].Rows[0]["CNT"].ToString().Equals(""))
                    {
                        // This count is added to both totals, so lblVamLess is always a part of
                        // lblAll. For example, with 3 mismatches from the first query, 2 here and
                        // none from the heir queries, lblAll becomes 5 and lblVamLess becomes 2.
                        intAll += Convert.ToInt32(ds2.Tables[0].Rows[0]["CNT"].ToString());
                        allVams += Convert.ToInt32(ds2.Tables[0].Rows[0]["CNT"].ToString());
                    }
                }
            }
            #endregion
            #region heir
            #region repair all loanHeirsremain 
            // This is the heir version of the first query. It also requires Heir.HeirRow to equal
            // HeirAcountIDs.HeirRow inside the BillAmount subquery, so each heir row is billed
            // only from its own accounts.
            sql = "SELECT Count(*) AS CNT FROM ( " +
                            " SELECT distinct " +
                            "   vams.GhestCode, Vams.HeirId AS MemberId,  Heir.HeirRow, " +
                            "            Heir.FirstName , Heir.LastName, Heir.ParentPersonnelCode AS PersonnelCode, " +
                            "            SUM(Vams.PaymentAmount) AS PaymentAmount, SUM(Vams.RemainAmount) AS RemainAmount,  " +
                            "  (select BillAmount from (" +
                            "SELECT SUM(debtor-creditor) AS BillAmount , HeirAcountIDs.HeirID FROM docFormals inner join "+
                            "  HeirAcountIDs on docFormals.accountId=HeirAcountIDs.AccountID inner join " +
                            " KossooratCodes on KossoratCodeID=KossooratCodes.id "+
                            "  WHERE (docFormals.issueDate>=" + FiscalYears.getFiscalYearStartDate(AccountingVariables.FiscalYearId).ToString() + ")AND(docFormals.issueDate<=" + FiscalYears.getFiscalYearEndDate(AccountingVariables.FiscalYearId).ToString() + ")and vams.GhestCode=KossooratCodes.Code" +
                          "  and KossooratCodes.IsGhest=1 and Heir.id= HeirAcountIDs.HeirID and Heir.HeirRow=HeirAcountIDs.HeirRow "+
                            "  group by HeirAcountIDs.HeirID ) ss) AS BillAmount  " +
                            "  FROM      Vams INNER JOIN " +
                            "             Heir ON Vams.HeirId = Heir.ID inner join " +
                            "		     HeirAcountIDs on HeirAcountIDs.HeirID=Heir.ID inner join " +
                            "             KossooratCodes on KossooratCodes.id= HeirAcountIDs.KossoratCodeID " +
                            "  WHERE     ((Vams.LoanState = " + Common.LoanState.Sanctioned.GetHashCode().ToString() +
                            ")OR(Vams.LoanState=" + Common.LoanState.Finished.GetHashCode().ToString() + ")) " +
                            "         AND(Vams.PayDate<=" + FiscalYears.getFiscalYearEndDate(AccountingVariables.FiscalYearId).ToString() + ")"+
                               " AND (KossooratCodes.IsGhest=1)" +
                            " GROUP BY vams.GhestCode,Vams.HeirId, Heir.ParentPersonnelCode, Heir.HeirRow, Heir.FirstName, Heir.LastName, HeirAcountIDs.AccountID,Heir.ID" +
                        " ) AS t1 " +
                        " WHERE RemainAmount<>BillAmount ";
            p = new frmProgress();
            p.progressBar1.Maximum = 4;
            p.progressBar1.Value = 0;
            p.progressBar1.Value++;
            Application.DoEvents();
            p.Show();
            con.Open();
            tran = con.BeginTransaction();
            DataSet ds3 = new DataSet();
            try
            {
                SqlCommand myCommand = new SqlCommand(sql.ToString(), con, tran);
                SqlDataAdapter da = new SqlDataAdapter(myCommand);
                myCommand.CommandTimeout = 1800;
                p.progressBar1.Value++;
                Application.DoEvents();
                da.Fill(ds3);
            
            }
            catch (Exception et)
            {
                p.Close();
                throw et;
            }
            finally
            {
                tran.Dispose();
                con.Close();
            }
            p.Close();
            if (!commonFunction.isDataSetEmpty(ds3))
            {
                if (ds3.Tables[0].Rows[0]["CNT"] != null)
                {
                    if (!ds3.Tables[0].Rows[0]["CNT"].ToString().Equals(""))
                    {
                        intAll += Convert.ToInt32(ds3.Tables[0].Rows[0]["CNT"].ToString());
                    }
                }
            }
            #endregion
            #region fetch for notExists in vams
            // This is the heir version of the no-Vams count. It checks Heir.ID against Vams.HeirID
            // and adds the result to both intAll and allVams.
            sql = "SELECT Count(*) AS CNT FROM ( SELECT     Heir.ID AS MemberID, HeirAcountIDs.AccountID AS DebtorAcountID, Heir.HeirRow, " +
                        "            Heir.FirstName , Heir.LastName, Heir.ParentPersonnelCode AS PersonnelCode, 0 AS PaymentAmount, 0 AS RemainAmount, " +
                        "                        SUM(docFormals.debtor - docFormals.creditor) AS BillAmount " +
                        "  FROM   Heir INNER JOIN " +
                        "        HeirAcountIDs on Heir.id= HeirAcountIDs.HeirID inner join " +
                        "        KossooratCodes on HeirAcountIDs.KossoratCodeID=KossooratCodes.ID inner join " +
                        "        docFormals ON HeirAcountIDs.AccountID = docFormals.accountId " +
                        "  WHERE     (Heir.ID NOT IN " +
                        " (SELECT HeirID " +
                        "                              FROM          Vams))AND       (docFormals.issueDate>=" + FiscalYears.getFiscalYearStartDate(AccountingVariables.FiscalYearId).ToString() + ")AND" +
                        "       (docFormals.issueDate<=" + FiscalYears.getFiscalYearEndDate(AccountingVariables.FiscalYearId).ToString() + ") AND (KossooratCodes.IsGhest=1) " +
                        "     GROUP BY Heir.ID, HeirAcountIDs.AccountID, Heir.FirstName, Heir.LastName, Heir.ParentPersonnelCode, Heir.HeirRow " +
                        "  HAVING      (SUM(docFormals.debtor - docFormals.creditor) <> 0)  " +
                        " ) AS t1 ";
            p = new frmProgress();
            p.progressBar1.Maximum = 4;
            p.progressBar1.Value = 0;
            p.progressBar1.Value++;
            Application.DoEvents();
            p.Show();
            con.Open();
            tran = con.BeginTransaction();
            DataSet ds4 = new DataSet();
            try
            {
                SqlCommand myCommand = new SqlCommand(sql.ToString(), con, tran);
                SqlDataAdapter da = new SqlDataAdapter(myCommand);
                myCommand.CommandTimeout = 1800;
                p.progressBar1.Value++;
                Application.DoEvents();
                da.Fill(ds4);
            }
            catch (Exception et)
            {
                p.Close();
                throw et;
            }
            finally
            {
                tran.Dispose();
                con.Close();
            }
            p.Close();
            if (!commonFunction.isDataSetEmpty(ds4))
            {
                if (ds4.Tables[0].Rows[0]["CNT"] != null)
                {
                    if (!ds4.Tables[0].Rows[0]["CNT"].ToString().Equals(""))
                    {
                        intAll += Convert.ToInt32(ds4.Tables[0].Rows[0]["CNT"].ToString());
                        allVams += Convert.ToInt32(ds4.Tables[0].Rows[0]["CNT"].ToString());
                    }
                }
            }
            #endregion
            #endregion
            // lblAll is written only after all four first counts have been added. With a total of
            // zero, button1 is disabled and no restore can start.
            lblAll.Text = intAll.ToString();
            if (intAll == 0)
                button1.Enabled = false;

            // intAll is reused for the next figure, so it is reset here. Otherwise the
            // negative-balance label would include the earlier total.
            intAll = 0;
            #region BillAmont negative

            // Counts accounts, not people. Any IsGhest account linked to a member or to an heir is
            // counted when its debtor-minus-creditor sum for the fiscal year is negative. A person
            // with two such accounts therefore adds 2.
            sql = "select COUNT(*) AS CNT from(" +
                " select accountId, SUM(docFormals.debtor - docFormals.creditor) AS remain " +
                    " from docFormals "+
                    "  where (docFormals.issueDate>=" + FiscalYears.getFiscalYearStartDate(AccountingVariables.FiscalYearId).ToString() + ")AND" +
                         "       (docFormals.issueDate<=" + FiscalYears.getFiscalYearEndDate(AccountingVariables.FiscalYearId).ToString() + ")" +
                        "       AND    ((accountId in (select ma.AccountID from MemberAcountIDs ma inner join KossooratCodes kc on ma.KossoratCodeID=kc.ID where kc.IsGhest=1))"+
                       " OR    (accountId in (select ha.AccountID from HeirAcountIDs ha inner join KossooratCodes kc on ha.KossoratCodeID=kc.ID where kc.IsGhest=1))) " +
                    " group by accountId" +
                    " having SUM(docFormals.debtor - docFormals.creditor)<0 " +
                " )AS t1";
            p = new frmProgress();
            p.progressBar1.Maximum = 4;
            p.progressBar1.Value = 0;
            p.progressBar1.Value++;
            Application.DoEvents();
            p.Show();
            con.Open();
            tran = con.BeginTransaction();
            DataSet allNegativeVams = new DataSet();
            try
            {
                SqlCommand myCommand = new SqlCommand(sql.ToString(), con, tran);
                SqlDataAdapter da = new SqlDataAdapter(myCommand);
                myCommand.CommandTimeout = 1800;
                p.progressBar1.Value++;
                Application.DoEvents();
                da.Fill(allNegativeVams);
            }
            catch (Exception et)
            {
                p.Close();
                throw et;
            }
            finally
            {
                tran.Dispose();
                con.Close();
            }
            p.Close();
            if (!commonFunction.isDataSetEmpty(allNegativeVams))
            {
                if (allNegativeVams.Tables[0].Rows[0]["CNT"] != null)
                {
                    if (!allNegativeVams.Tables[0].Rows[0]["CNT"].ToString().Equals(""))
                    {
                        // This is an assignment, not an addition, because the negative-balance
                        // figure comes from this single query.
                        intAll = Convert.ToInt32(allNegativeVams.Tables[0].Rows[0]["CNT"].ToString());
                    }
                }
            }
            lblNegativeBill.Text = intAll.ToString();
            #endregion

            // intAll is reset again so that lblLessThanBill counts only the two queries that
            // follow.
            intAll = 0;
            #region BillAmout greater remainVam
           
			#region member
            // These are the same member groups as the first count, narrowed by
            // PaymentAmount<BillAmount. They are the mismatches where the bill exceeds the total
            // paid out on the loans.
            sql = "SELECT Count(*) AS CNT FROM ( "+
                            " SELECT    vams.GhestCode,Vams.MemberID, MemberAcountIDs.AccountID AS DebtorAcountID, Personnel.FirstName, " +
                            "       Personnel.LastName, Personnel.PersonnelCode, " +
                            "       SUM(Vams.PaymentAmount) AS PaymentAmount, SUM(Vams.RemainAmount) AS RemainAmount,  " +
                            "(select BillAmount from (SELECT SUM(debtor-creditor) AS BillAmount , MemberAcountIDs.MemberId FROM docFormals inner join "+
                            "  MemberAcountIDs on docFormals.accountId=MemberAcountIDs.AccountID inner join "+
                            " KossooratCodes on KossoratCodeID=KossooratCodes.id "+
                            "  WHERE (docFormals.issueDate>=" + FiscalYears.getFiscalYearStartDate(AccountingVariables.FiscalYearId).ToString() + ")AND(docFormals.issueDate<=" + FiscalYears.getFiscalYearEndDate(AccountingVariables.FiscalYearId).ToString() + ") and vams.GhestCode=KossooratCodes.Code and KossooratCodes.IsGhest=1 and Member.id= MemberAcountIDs.MemberId "+
                            "  group by MemberAcountIDs.MemberId ) ss) AS BillAmount " +
                            "  FROM    Vams INNER JOIN " +
                            "          Member ON Vams.MemberID = Member.ID INNER JOIN " +
                            "          Personnel ON Member.PersonelCode = Personnel.PersonnelCode inner join " +
                            "          MemberAcountIDs on MemberAcountIDs.MemberId=Member.ID inner join "+
                            "          KossooratCodes on KossooratCodes.id= MemberAcountIDs.KossoratCodeID " +
                            "  WHERE ((Vams.LoanState = " + Common.LoanState.Sanctioned.GetHashCode().ToString() +
                            ")OR(Vams.LoanState=" + Common.LoanState.Finished.GetHashCode().ToString() + "))" +
                            "         AND(Vams.PayDate<=" + FiscalYears.getFiscalYearEndDate(AccountingVariables.FiscalYearId).ToString() + 
                               ") AND (KossooratCodes.IsGhest=1) " +
                            "   GROUP BY vams.GhestCode, Vams.MemberID, MemberAcountIDs.AccountID, Personnel.FirstName,        Personnel.LastName, Personnel.PersonnelCode ,Member.id " +
                        " ) AS t1 "+
                      " WHERE (RemainAmount<>BillAmount)AND(PaymentAmount<BillAmount)";
            p = new frmProgress();
            p.progressBar1.Maximum = 4;
            p.progressBar1.Value = 0;
            p.progressBar1.Value++;
            Application.DoEvents();
            p.Show();
            con.Open();
            tran = con.BeginTransaction();
            DataSet ds5 = new DataSet();
            try
            {
                SqlCommand myCommand = new SqlCommand(sql.ToString(), con, tran);
                SqlDataAdapter da = new SqlDataAdapter(myCommand);
                myCommand.CommandTimeout = 1800;
                p.progressBar1.Value++;
                Application.DoEvents();
                da.Fill(ds5);
            }
            catch (Exception et)
            {
                p.Close();
                throw et;
            }
            finally
            {
                tran.Dispose();
                con.Close();
            }
            p.Close();
            if (!commonFunction.isDataSetEmpty(ds5))
            {
                if (ds5.Tables[0].Rows[0]["CNT"] != null)
                {
                    if (!ds5.Tables[0].Rows[0]["CNT"].ToString().Equals(""))
                    {
                        intAll += Convert.ToInt32(ds5.Tables[0].Rows[0]["CNT"].ToString());
                    }
                }
            }
            #endregion
            #region heir 
            // This is the heir version of the PaymentAmount<BillAmount count. Its result is added
            // to the member figure before lblLessThanBill is written.
            sql = "SELECT Count(*) AS CNT FROM ( " +
                            " SELECT    vams.GhestCode,Vams.HeirId AS MemberId, HeirAcountIDs.AccountID AS DebtorAcountID, Heir.HeirRow, " +
                            "            Heir.FirstName , Heir.LastName, Heir.ParentPersonnelCode AS PersonnelCode, " +
                            "            SUM(Vams.PaymentAmount) AS PaymentAmount, SUM(Vams.RemainAmount) AS RemainAmount,  " +
                            "  (select BillAmount from (" +
                            "SELECT SUM(debtor-creditor) AS BillAmount , HeirAcountIDs.HeirID FROM docFormals inner join " +
                            "  HeirAcountIDs on docFormals.accountId=HeirAcountIDs.AccountID inner join " +
                            " KossooratCodes on KossoratCodeID=KossooratCodes.id "+
                            "  WHERE (docFormals.issueDate>=" + FiscalYears.getFiscalYearStartDate(AccountingVariables.FiscalYearId).ToString() + ")AND(docFormals.issueDate<=" + FiscalYears.getFiscalYearEndDate(AccountingVariables.FiscalYearId).ToString() + ") and vams.GhestCode=KossooratCodes.Code" +
                          "  and KossooratCodes.IsGhest=1 and Heir.id= HeirAcountIDs.HeirID and Heir.HeirRow=HeirAcountIDs.HeirRow "+
                            "  group by HeirAcountIDs.HeirID ) ss) AS BillAmount  " +
                            "  FROM  Vams INNER JOIN " +
                            "        Heir ON Vams.HeirId = Heir.ID inner join " +
                            		"     HeirAcountIDs on HeirAcountIDs.HeirID=Heir.ID inner join " +
                            "        KossooratCodes on KossooratCodes.id= HeirAcountIDs.KossoratCodeID " +
                            "  WHERE     ((Vams.LoanState = " + Common.LoanState.Sanctioned.GetHashCode().ToString() +
                            ")OR(Vams.LoanState=" + Common.LoanState.Finished.GetHashCode().ToString() + ")) " +
                            "         AND(Vams.PayDate<=" + FiscalYears.getFiscalYearEndDate(AccountingVariables.FiscalYearId).ToString() + 
                               ")AND (KossooratCodes.IsGhest=1) " +
                            "     GROUP BY vams.GhestCode,Vams.HeirId, Heir.ParentPersonnelCode, Heir.HeirRow, Heir.FirstName, Heir.LastName, HeirAcountIDs.AccountID,Heir.ID" +
                        " ) AS t1 " +
                        " WHERE (RemainAmount<>BillAmount)AND(PaymentAmount<BillAmount) ";
            p = new frmProgress();
            p.progressBar1.Maximum = 4;
            p.progressBar1.Value = 0;
            p.progressBar1.Value++;
            Application.DoEvents();
            p.Show();
            con.Open();
            tran = con.BeginTransaction();
            DataSet ds6 = new DataSet();
            try
            {
                SqlCommand myCommand = new SqlCommand(sql.ToString(), con, tran);
                SqlDataAdapter da = new SqlDataAdapter(myCommand);
                myCommand.CommandTimeout = 1800;
                p.progressBar1.Value++;
                Application.DoEvents();
                da.Fill(ds6);
            }
            catch (Exception et)
            {
                p.Close();
                throw et;
            }
            finally
            {
                tran.Dispose();
                con.Close();
            }
            p.Close();

            if (!commonFunction.isDataSetEmpty(ds6))
            {
                if (ds6.Tables[0].Rows[0]["CNT"] != null)
                {
                    if (!ds6.Tables[0].Rows[0]["CNT"].ToString().Equals(""))
                    {
                        intAll += Convert.ToInt32(ds6.Tables[0].Rows[0]["CNT"].ToString());
                    }
                }
            }
            #endregion
            #endregion
            lblLessThanBill.Text = intAll.ToString();

            // allVams was never reset, so it still holds the two no-Vams counts from the first
            // half of the method.
            lblVamLess.Text = allVams.ToString();

            // Clears the shared DBAccess even though this method ran its queries on its own
            // connection. RestoreVamRemain and the helpers it calls do use that shared object.
            db.Clear();

        }

        /// <summary>
        /// Runs the restore only when some mismatches remain after leaving out the no-Vams cases
        /// and the cases where the bill exceeds the payments. It then calls LoadData again, so the
        /// labels show what is left after the updates.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // When every mismatch comes from members or heirs without any Vams row, no loan exists
            // to update, so a message is shown and nothing runs. Example: lblAll 4 and lblVamLess
            // 4 stops here, while lblAll 4 and lblVamLess 1 goes on.
            if (Convert.ToInt32(lblVamLess.Text) >= Convert.ToInt32(lblAll.Text))
            {
                frmShowShortMessage.ShowMessage(ShortMessageFormSize.Medium, button1, "هيچ وامي براي بازسازي وجود ندارد", true);
                return;
            }
            // This stops when the PaymentAmount<BillAmount count is at least the total. Those rows
            // are the part of the mismatches covered by this count. When they cover the whole
            // total, the method shows a message and returns.
            if (Convert.ToInt32(lblLessThanBill.Text) >= Convert.ToInt32(lblAll.Text))
            {
                frmShowShortMessage.ShowMessage(ShortMessageFormSize.Medium, button1, "وام ها از صورتحساب کمتر مي باشند و قابل بازسازي نيستند", true);
                return;
            }
            // The order is required. The counts must be refreshed after the updates, and winState
            // changes only when both calls return without an exception.
            RestoreVamRemain();
            LoadData();
            winState = common.vars.NEXT_STATE;
           
        }
        /// <summary>
        /// Fetches member mismatch rows, then heir mismatch rows. Each row with a BillAmount of
        /// zero or more loads that person's Sanctioned or Finished loans for the row's GhestCode. A
        /// BillAmount of zero closes all of them through FinishVams, and a positive one distributes
        /// the amount through RepairVamsRemain. Rows with a negative BillAmount are skipped. The
        /// progress maximum comes from lblAll, which also counts the no-Vams cases that produce no
        /// rows here.
        /// </summary>
        private void RestoreVamRemain()
        {
            frmProgress prs = frmProgress.ShowProgress("در حال بازسازي مانده وام ها...", Convert.ToInt32(lblAll.Text));
            DBAccess db = commonFunction.getDB();
            // KeepConnection is set before the many GetLoans, select and update calls below run on
            // this one db object. db.Clear() at the end of the method follows all of them.
            db.KeepConnection = true;
            #region member
            // DISTINCT keeps only the listed columns and drops DebtorAcountID.
            // Groups that agree on every kept column collapse into one row. HeirRow is a constant
            // '0' for members.
            string sql = "SELECT distinct " +
                " GhestCode,MemberID,HeirRow,FirstName,LastName, PersonnelCode,PaymentAmount,RemainAmount,BillAmount "+
                        "FROM ( "+
                     " SELECT    vams.GhestCode, Vams.MemberID, MemberAcountIDs.AccountID as DebtorAcountID,'0' as HeirRow, Personnel.FirstName, " +
                            "       Personnel.LastName, Personnel.PersonnelCode, " +
                            "       SUM(Vams.PaymentAmount) AS PaymentAmount, SUM(Vams.RemainAmount) AS RemainAmount,  " +
                            "(select BillAmount from (SELECT SUM(debtor-creditor) AS BillAmount , MemberAcountIDs.MemberId FROM docFormals inner join "+
                            "  MemberAcountIDs on docFormals.accountId=MemberAcountIDs.AccountID inner join "+
                            " KossooratCodes on KossoratCodeID=KossooratCodes.id "+
                            "  WHERE (docFormals.issueDate>=" + FiscalYears.getFiscalYearStartDate(AccountingVariables.FiscalYearId).ToString() + ")AND(docFormals.issueDate<=" + FiscalYears.getFiscalYearEndDate(AccountingVariables.FiscalYearId).ToString() + ") and vams.GhestCode=KossooratCodes.Code and KossooratCodes.IsGhest=1 and Member.id= MemberAcountIDs.MemberId "+
                            "  group by MemberAcountIDs.MemberId ) ss) AS BillAmount " +
                            "  FROM  Vams INNER JOIN " +
                            "        Member ON Vams.MemberID = Member.ID INNER JOIN " +
                            "        Personnel ON Member.PersonelCode = Personnel.PersonnelCode inner join " +
                            		"MemberAcountIDs on MemberAcountIDs.MemberId=Member.ID inner join " +
                            "        KossooratCodes on KossooratCodes.id= MemberAcountIDs.KossoratCodeID " +
                            "  WHERE ((Vams.LoanState = " + Common.LoanState.Sanctioned.GetHashCode().ToString() +
                            ")OR(Vams.LoanState=" + Common.LoanState.Finished.GetHashCode().ToString() + "))" +
                            "         AND(Vams.PayDate<=" + FiscalYears.getFiscalYearEndDate(AccountingVariables.FiscalYearId).ToString() +
                               ") AND (KossooratCodes.IsGhest=1) " +
                             "   GROUP BY vams.GhestCode, Vams.MemberID, MemberAcountIDs.AccountID, Personnel.FirstName,        Personnel.LastName, Personnel.PersonnelCode,Member.id "+
                        " ) AS t1 " +
                        " WHERE RemainAmount<>BillAmount";

            frmProgress p = new frmProgress();
            p.progressBar1.Maximum = 4;
            p.progressBar1.Value = 0;
            p.progressBar1.Value++;
            Application.DoEvents();
            p.Show();
            string conStr = SQLDB.SQL_SERVER_CONNECTION;
            SqlConnection con = new SqlConnection(conStr);
            con.Open();
            SqlTransaction tran = con.BeginTransaction();
            DataSet ds = new DataSet();
            try
            {
                SqlCommand myCommand = new SqlCommand(sql.ToString(), con, tran);
                SqlDataAdapter da = new SqlDataAdapter(myCommand);
                myCommand.CommandTimeout = 1800;
                p.progressBar1.Value++;
                Application.DoEvents();
                da.Fill(ds);
            }
            catch (Exception et)
            {
                p.Close();
                throw et;
            }
            finally
            {
                tran.Dispose();
                con.Close();
            }
            p.Close();
            // maxRemain, lm, lc and vamCondition are declared once and reused by both the member
            // loop and the heir loop.
            long maxRemain = 0;
            LoanManager lm = new LoanManager();
            LoanClass[] lc = null;
            string vamCondition;
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                // The overall progress advances for every fetched row, including rows that are
                // skipped below.
                prs.Increase();
                // BillAmount cannot be NULL here, because the SQL filter RemainAmount<>BillAmount
                // drops rows with a NULL bill. Its text is converted to a whole number.
                maxRemain = Convert.ToInt64(dr["BillAmount"].ToString());
                // A negative balance leaves the loans untouched. Such rows are skipped without any
                // update.
                if (maxRemain < 0)
                {
                    continue;
                }
                else
                {
                    // Selects every Sanctioned or Finished loan of the member with this row's
                    // GhestCode, whatever its PayDate, so all of them share the one balance.
                    vamCondition = "(MemberID=" + dr["MemberID"].ToString() +
                        ")AND(GhestCode='" + dr["GhestCode"].ToString() + "'" +
                        ")AND((LoanState=" + Common.LoanState.Sanctioned.GetHashCode().ToString() +
                        ")OR(LoanState=" + Common.LoanState.Finished.GetHashCode().ToString() + "))";
                    // A null result from GetLoans means nothing can be written for this row, so
                    // the loop moves on.
                    lc = lm.GetLoans(db, vamCondition);
                    if (lc == null)
                    {
                        continue;
                    }

                    // A zero balance means the whole debt is settled, so every matched loan is
                    // closed. Any positive balance is instead spread across the loans.
                    if (maxRemain == 0)
                    {
                        FinishVams(db, lc, dr);
                    }
                    else
                    {
                        RepairVamsRemain(db, lc, dr);
                    }
                }
            }
            // The last update left an ID condition and possibly an order on the shared db. Both
            // are cleared before GetLoans runs again in the heir loop.
            db.RemoveOrderBy();
            db.RemoveCondition();
            #endregion
            #region Heir 
            // Unlike the member query, this one uses SELECT * without DISTINCT. An heir with
            // several matching accounts therefore yields one row per account, and the same HeirId
            // and GhestCode can be processed more than once. RepairVamsRemain reads only
            // PaymentAmount and BillAmount, so a repeat with the same loans and row writes the
            // same RemainAmount values.
            sql = "SELECT * FROM ( " +
                            " SELECT  " +
                            "   vams.GhestCode,  Vams.HeirId AS MemberId, HeirAcountIDs.AccountID  AS DebtorAcountID, Heir.HeirRow, " +
                            "            Heir.FirstName , Heir.LastName, Heir.ParentPersonnelCode AS PersonnelCode, " +
                            "            SUM(Vams.PaymentAmount) AS PaymentAmount, SUM(Vams.RemainAmount) AS RemainAmount,  " +
                            "  (select BillAmount from (" +
                            "SELECT SUM(debtor-creditor) AS BillAmount , HeirAcountIDs.HeirID FROM docFormals inner join " +
                            "  HeirAcountIDs on docFormals.accountId=HeirAcountIDs.AccountID inner join " +
                            " KossooratCodes on KossoratCodeID=KossooratCodes.id "+
                            "  WHERE (docFormals.issueDate>=" + FiscalYears.getFiscalYearStartDate(AccountingVariables.FiscalYearId).ToString() + ")AND(docFormals.issueDate<=" + FiscalYears.getFiscalYearEndDate(AccountingVariables.FiscalYearId).ToString() + ") and vams.GhestCode=KossooratCodes.Code" +
                          "  and KossooratCodes.IsGhest=1 and Heir.id= HeirAcountIDs.HeirID and Heir.HeirRow=HeirAcountIDs.HeirRow "+
                            "  group by HeirAcountIDs.HeirID ) ss) AS BillAmount  "+
                            "  FROM     Vams INNER JOIN " +
                            "           Heir ON Vams.HeirId = Heir.ID inner join " +
                            "           HeirAcountIDs on HeirAcountIDs.HeirID=Heir.ID inner join " +
                            "            KossooratCodes on KossooratCodes.id= HeirAcountIDs.KossoratCodeID " +
                            "  WHERE     ((Vams.LoanState = " + Common.LoanState.Sanctioned.GetHashCode().ToString() + 
                            ")OR(Vams.LoanState=" + Common.LoanState.Finished.GetHashCode().ToString() + ")) " +
                            "         AND(Vams.PayDate<=" + FiscalYears.getFiscalYearEndDate(AccountingVariables.FiscalYearId).ToString() +
                               ")AND (KossooratCodes.IsGhest=1) "+
                            "   GROUP BY vams.GhestCode, Vams.HeirId, Heir.ParentPersonnelCode, Heir.HeirRow, Heir.FirstName, Heir.LastName, HeirAcountIDs.AccountID,Heir.ID" +
                        " ) AS t1 " +
                        " WHERE RemainAmount<>BillAmount ";
            p = new frmProgress();
            p.progressBar1.Maximum = 4;
            p.progressBar1.Value = 0;
            p.progressBar1.Value++;
            Application.DoEvents();
            p.Show();
            con.Open();
            tran = con.BeginTransaction();
            DataSet ds1 = new DataSet();
            try
            {
                SqlCommand myCommand = new SqlCommand(sql.ToString(), con, tran);
                SqlDataAdapter da = new SqlDataAdapter(myCommand);
                myCommand.CommandTimeout = 1800;
                p.progressBar1.Value++;
                Application.DoEvents();
                da.Fill(ds1);
            }
            catch (Exception et)
            {
                p.Close();
                throw et;
            }
            finally
            {
                tran.Dispose();
                con.Close();
            }
            p.Close();
            foreach (DataRow dr2 in ds1.Tables[0].Rows)
            {
                prs.Increase();
                // Heir rows expose the heir ID under the alias MemberId, which is why the
                // condition below reads dr2["MemberId"].
                maxRemain = Convert.ToInt64(dr2["BillAmount"].ToString());
                if (maxRemain < 0)
                {
                    continue;
                }
                else
                {
                    // Only HeirId and this row's GhestCode are matched, not HeirRow, so all loans
                    // of that heir ID under this code take part.
                    vamCondition = "(HeirId=" + dr2["MemberId"].ToString() +
                        ")AND(GhestCode='" + dr2["GhestCode"].ToString() + "'" +
                        ")AND((LoanState=" + Common.LoanState.Sanctioned.GetHashCode().ToString() +
                        ")OR(LoanState=" + Common.LoanState.Finished.GetHashCode().ToString() + "))";
                    lc = lm.GetLoans(db, vamCondition);
                    if (lc == null)
                    {
                        continue;
                    }
                    // The heir loop follows the same branching as the member loop: a zero balance
                    // closes all loans, and a positive balance is distributed.
                    if (maxRemain == 0)
                    {
                        FinishVams(db, lc, dr2);
                    }
                    else
                    {
                        RepairVamsRemain(db, lc, dr2);
                    }
                }
            }
            #endregion
            // Closes the overall progress only after both passes. An exception in either pass
            // leaves this progress form open.
            prs.Close();
            db.Clear();
        }

        /// <summary>
        /// Returns the latest issueDate among credit entries (creditor&gt;0) on the given account,
        /// converted to a long. It returns -1 when the account has no such entry or the maximum is
        /// null. The condition and order on the shared db are cleared first, so a leftover ID=…
        /// condition from an earlier update cannot leak into this select.
        /// </summary>
        private long GetLatestDocDate(DBAccess db, long accountId)
        {
            db.RemoveCondition();
            db.RemoveOrderBy();
            // issueDate is read as a number, matching the numeric date comparisons used in the
            // other queries.
            string sqlSelect = "SELECT MAX(issueDate) AS MaxDate FROM docFormals WHERE (accountId=" + accountId.ToString() + ")AND(creditor>0)";
            db.SelectSql = sqlSelect;
            DataSet dts = db.GetDataSet();
            long MaxDt = -1;
            if (!commonFunction.isDataSetEmpty(dts))
            {
                if (dts.Tables[0].Rows[0]["MaxDate"] != null)
                {
                    if (!dts.Tables[0].Rows[0]["MaxDate"].ToString().Equals(""))
                    {
                        MaxDt = Convert.ToInt64(dts.Tables[0].Rows[0]["MaxDate"].ToString());
                    }
                }
            }
            return MaxDt;
        }

        /// <summary>
        /// Marks each given loan Finished with RemainAmount 0. It keeps any existing positive
        /// FinishDate and otherwise sets FinishDate to the account's last credit date. The table
        /// name is set once, while the field list is reset for every loan, so values from one
        /// loan's update never carry over to the next.
        /// </summary>
        private void FinishVams(DBAccess db, LoanClass[] vams, DataRow dr)
        {
            db.RemoveOrderBy();
            db.SetTableName("Vams");
            foreach (LoanClass lc in vams)
            {
                db.ResetFieldCount();
                // A loan that is already Finished, already has a FinishDate and has nothing
                // remaining is left as it is. A second run over the same loans therefore writes
                // nothing for it.
                if (lc.FinishDate > 0 && lc.state == LoanState.Finished && lc.RemainAmount == 0)
                {
                    continue;
                }
                // The GetLatestDocDate call runs after ResetFieldCount and before SetCondition.
                // Because of this order, its own RemoveCondition cannot erase this loan's ID
                // condition. When the account has no credit entry, -1 is written, and a later run
                // sees FinishDate <= 0 and looks the date up again.
                if (lc.FinishDate <= 0)
                    db.AddLong("FinishDate", GetLatestDocDate(db, lc.MemberAccountId));
                db.AddInteger("LoanState", Common.LoanState.Finished.GetHashCode());
                db.AddLong("RemainAmount", 0);

                db.SetCondition("ID=" + lc.ID.ToString());
                db.Update();
            }
        }

        /// <summary>
        /// Distributes a positive BillAmount over the loans, starting from the last entry of the
        /// array returned by GetLoans. Each loan receives the smaller of its PaymentAmount and the
        /// amount still left, and is set to Sanctioned with FinishDate 0. Example: payments 100,
        /// 200 and 300 with a bill of 350. The last loan gets 300, leaving 50. The middle loan gets
        /// 50 and the loop stops at i=1. Loan 0 is then passed to FinishVams.
        /// </summary>
        private void RepairVamsRemain(DBAccess db, LoanClass[] vams, DataRow dr)
        {
            db.RemoveOrderBy();
            LoanClass lc;
            long maxRemain = Convert.ToInt64(dr["BillAmount"].ToString());
            // i is declared outside the loop because its value after the loop matters. A break
            // leaves it on the loan that took the last part of the amount, and running off the
            // start leaves it at -1.
            int i = vams.Length - 1;
            db.SetTableName("Vams");
            long amint;
            for (; i >= 0; i--)
            {
                lc = vams[i];
                // When PaymentAmount equals what is left, this branch is taken. The loan takes the
                // whole rest and the loop stops at that index.
                if (lc.PaymentAmount >= maxRemain)
                {
                    amint = maxRemain;
                    maxRemain = 0;
                }
                else
                {
                    amint = lc.PaymentAmount;
                    maxRemain -= lc.PaymentAmount;
                }
                // The field list is reset before every update. Without this, fields added for the
                // previous loan would be written again with this loan's condition.
                db.ResetFieldCount();
                db.AddLong("FinishDate", 0);
                db.AddInteger("LoanState",Common.LoanState.Sanctioned.GetHashCode()) ;
                db.AddLong("RemainAmount", amint);
                db.SetCondition("ID=" + lc.ID.ToString());
                db.Update();
                if (maxRemain == 0)
                {
                    break;
                }
            }
            // Loans before index i received no share of the bill, so they are closed. When the
            // bill exceeds the sum of all payments, the loop ends with maxRemain above zero and i
            // at -1. In that case no loan is closed, and the part of the bill beyond the payments
            // is not recorded on any loan. Example: payments 100 and 200 with a bill of 500 write
            // 200 and 100, and the remaining 200 is not written.
            if (maxRemain == 0 && i > 0)
            {
                List<LoanClass> lstVams = new List<LoanClass>();
                // Only indices 0 to i-1 are copied. The loan at index i keeps the partial amount
                // just written, so it is not closed.
                for (int j = 0; j < i; j++)
                {
                    lstVams.Add(vams[j]);
                }
                FinishVams(db, lstVams.ToArray(), dr);
            }
        }

        /// <summary>
        /// BTNExit is also the form's CancelButton, so pressing Escape triggers this as well.
        /// winState is left at its current value when the form closes.
        /// </summary>
        private void BTNExit_Click(object sender, System.EventArgs e)
        {
			this.Close();
        }
        private void frmSelectDate_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            string kCode = e.KeyCode.ToString().ToUpper();
           
            // KeyPreview is true, so this handler sees keys before the focused control does. The
            // handling itself is left to Common.CF.HandleKeyDown.
            Common.CF.HandleKeyDown(this, sender, e);
           
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Only managed components owned by the container are released here. The base
            // DockContent then releases the rest.
            if( disposing )
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRestoreVamsRemain));
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lblVamLess = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblLessThanBill = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblNegativeBill = new System.Windows.Forms.Label();
            this.lblAll = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.BTNExit = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.lblVamLess);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.lblLessThanBill);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.lblNegativeBill);
            this.groupBox3.Controls.Add(this.lblAll);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.textBox1);
            this.groupBox3.Location = new System.Drawing.Point(11, 12);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.groupBox3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.groupBox3.Size = new System.Drawing.Size(530, 413);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            // 
            // lblVamLess
            // 
            this.lblVamLess.Location = new System.Drawing.Point(5, 357);
            this.lblVamLess.Name = "lblVamLess";
            this.lblVamLess.Size = new System.Drawing.Size(98, 19);
            this.lblVamLess.TabIndex = 8;
            this.lblVamLess.Text = "0";
            this.lblVamLess.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(116, 357);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(406, 33);
            this.label5.TabIndex = 7;
            this.label5.Text = "تعداد کل اعضائي که در صورتحساب بدهکار هستند ولي هيچ وامي براي آنها ثبت نشده است :";
            // 
            // lblLessThanBill
            // 
            this.lblLessThanBill.Location = new System.Drawing.Point(5, 328);
            this.lblLessThanBill.Name = "lblLessThanBill";
            this.lblLessThanBill.Size = new System.Drawing.Size(98, 19);
            this.lblLessThanBill.TabIndex = 6;
            this.lblLessThanBill.Text = "0";
            this.lblLessThanBill.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(109, 328);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(416, 27);
            this.label4.TabIndex = 5;
            this.label4.Text = "تعداد کل اعضائي که مجموع وام پرداختی به آنها از مانده صورتحساب کمتر است : ";
            // 
            // lblNegativeBill
            // 
            this.lblNegativeBill.Location = new System.Drawing.Point(5, 295);
            this.lblNegativeBill.Name = "lblNegativeBill";
            this.lblNegativeBill.Size = new System.Drawing.Size(98, 19);
            this.lblNegativeBill.TabIndex = 4;
            this.lblNegativeBill.Text = "0";
            this.lblNegativeBill.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAll
            // 
            this.lblAll.Location = new System.Drawing.Point(5, 266);
            this.lblAll.Name = "lblAll";
            this.lblAll.Size = new System.Drawing.Size(98, 19);
            this.lblAll.TabIndex = 3;
            this.lblAll.Text = "0";
            this.lblAll.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(109, 295);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(211, 19);
            this.label2.TabIndex = 2;
            this.label2.Text = "تعداد اعضاء داراي صورتحساب منفي : ";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(109, 266);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(211, 19);
            this.label1.TabIndex = 1;
            this.label1.Text = "تعداد کل اعضاء داراي مغايرت : ";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.SystemColors.Info;
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox1.Location = new System.Drawing.Point(5, 20);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(520, 232);
            this.textBox1.TabIndex = 0;
            this.textBox1.Text = resources.GetString("textBox1.Text");
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "OK.png");
            this.imageList1.Images.SetKeyName(1, "Delete, Cancel.png");
            // 
            // BTNExit
            // 
            this.BTNExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BTNExit.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.BTNExit.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.BTNExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BTNExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTNExit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BTNExit.ImageKey = "Delete, Cancel.png";
            this.BTNExit.ImageList = this.imageList1;
            this.BTNExit.Location = new System.Drawing.Point(319, 431);
            this.BTNExit.Name = "BTNExit";
            this.BTNExit.Size = new System.Drawing.Size(71, 30);
            this.BTNExit.TabIndex = 5;
            this.BTNExit.Text = "انصراف";
            this.BTNExit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BTNExit.UseVisualStyleBackColor = true;
            this.BTNExit.Click += new System.EventHandler(this.BTNExit_Click);
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
            this.button1.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button1.ImageKey = "OK.png";
            this.button1.ImageList = this.imageList1;
            this.button1.Location = new System.Drawing.Point(396, 431);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(140, 30);
            this.button1.TabIndex = 576;
            this.button1.Text = "بازسازي مانده وام ها";
            this.button1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // frmRestoreVamsRemain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = global::LoanCenter.Properties.Settings.Default.FormBackColor;
            this.CancelButton = this.BTNExit;
            this.ClientSize = new System.Drawing.Size(552, 473);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.BTNExit);
            this.Controls.Add(this.groupBox3);
            this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "FormBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.Font = global::LoanCenter.Properties.Settings.Default.GlobalFont;
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.Name = "frmRestoreVamsRemain";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowInTaskbar = false;
            this.StartPosition = global::LoanCenter.Properties.Settings.Default.GlobalStartPsition;
            this.Text = "بازسازي مانده وام ها";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSelectDate_KeyDown);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

		}
        #endregion

    }
}
