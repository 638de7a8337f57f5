/*
 * Holds the loan center's office holders in static fields, plus helpers that query member, heir
 * and personnel data through DBAccess. LoadCashPersons reads a join of LoanCenter-Personnel and
 * Personnel once per role, narrowing it with a CooperatingTypeID condition. It keeps the first row
 * for each single-person role, or null when there is none, and every row for AvamelEjraei. The
 * heir-aware helpers pick the Member table when HeirRow is zero or less and the Heir table
 * otherwise. They change the caller's DBAccess state as they do so. Three ComboBox helpers depend
 * on the same index order for the employment types.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using common;

namespace LoanCenter
{
    public class Member
    {
        #region Fields
        public static long ShredShareAmountMin = 0;
        public static long MinWaiteAfterEsterdad = 90;
        /// <summary>
        /// Null until LoadCashPersons runs, and null again after any reload that finds no row for
        /// the role.
        /// </summary>
        public static CashPersonClass Boss;
        public static CashPersonClass ModirAmel;
        public static CashPersonClass Khazanedar;
        public static CashPersonClass Bazras;
        public static CashPersonClass OzveEntekhabi1;
        public static CashPersonClass OzveEntekhabi2;
        public static CashPersonClass OzveEntekhabi3;
        public static CashPersonClass OzveEntekhabi4;
        public static CashPersonClass NayebBoss;
        /// <summary>
        /// Shared list that LoadCashPersons clears and refills; it is never replaced, so references
        /// to it stay valid.
        /// </summary>
        public static List<CashPersonClass> AvamelEjraei = new List<CashPersonClass>();
        #endregion
        #region static

        /// <summary>
        /// Must run before the role fields are read. Each role reuses the same select text and sets
        /// a new CooperatingTypeID condition before querying.
        /// </summary>
        public static void LoadCashPersons()
        {
            System.Data.DataSet ds;
            System.Data.DataRow DR;

            string comm = @" SELECT     [LoanCenter-Personnel].*, (Personnel.FirstName+' ' + Personnel.LastName)AS NameAndFamily, Personnel.AcountNum " +
            " FROM         [LoanCenter-Personnel] INNER JOIN" +
                                  "                        Personnel ON [LoanCenter-Personnel].PersonnelID = Personnel.PersonnelCode";

            DBAccess db = commonFunction.getDB("[LoanCenter-Personnel]");
            db.SelectSql = comm;
            // The role's enum value is written into the condition as a number, so the
            // CooperatingTypeID values stored in the table must match the CashPersonType values.
            db.SetCondition("(CooperatingTypeID=" + ((int)CashPersonType.Boss).ToString() + ")");

            ds = db.GetDataSet();
            if (!commonFunction.isDataSetEmpty(ds))
            {
                // Only the first row is used; other personnel sharing this role are ignored.
                DR = ds.Tables[0].Rows[0];
                // Casting ISSignatureOwner to bool throws if the column holds a database null.
                Boss = new CashPersonClass(System.Convert.ToInt64(DR["PersonnelID"].ToString()),
                                                 DR["NameAndFamily"].ToString(), CashPersonType.Boss, (bool)DR["ISSignatureOwner"],DR["AcountNum"].ToString());
            }
            else
                Boss = null;

            db.SetCondition("(CooperatingTypeID=" + ((int)CashPersonType.ModirAmel).ToString() + ")");
            ds = db.GetDataSet();
            if (!commonFunction.isDataSetEmpty(ds))
            {
                DR = ds.Tables[0].Rows[0];
                ModirAmel = new CashPersonClass(System.Convert.ToInt64(DR["PersonnelID"].ToString()),
                                                 DR["NameAndFamily"].ToString(), CashPersonType.ModirAmel, (bool)DR["ISSignatureOwner"],DR["AcountNum"].ToString());
            }
            else
                ModirAmel = null;
            db.SetCondition("(CooperatingTypeID=" + ((int)CashPersonType.Khazanedar).ToString() + ")");
            ds = db.GetDataSet();
            if (!commonFunction.isDataSetEmpty(ds))
            {
                DR = ds.Tables[0].Rows[0];
                Khazanedar = new CashPersonClass(System.Convert.ToInt64(DR["PersonnelID"].ToString()),
                                                 DR["NameAndFamily"].ToString(),CashPersonType.Khazanedar, (bool)DR["ISSignatureOwner"],DR["AcountNum"].ToString());
            }
            else
                Khazanedar = null;

            db.SetCondition("(CooperatingTypeID=" + ((int)CashPersonType.Bazras).ToString() + ")");
            ds = db.GetDataSet();
            if (!commonFunction.isDataSetEmpty(ds))
            {
                DR = ds.Tables[0].Rows[0];
                Bazras = new CashPersonClass(System.Convert.ToInt64(DR["PersonnelID"].ToString()),
                                                 DR["NameAndFamily"].ToString(), CashPersonType.Bazras, (bool)DR["ISSignatureOwner"],DR["AcountNum"].ToString());
            }
            else
                Bazras = null;

            db.SetCondition("(CooperatingTypeID=" + ((int)CashPersonType.OzveEntekhabi1).ToString() + ")");
            ds = db.GetDataSet();
            if (!commonFunction.isDataSetEmpty(ds))
            {
                DR = ds.Tables[0].Rows[0];
                OzveEntekhabi1 = new CashPersonClass(System.Convert.ToInt64(DR["PersonnelID"].ToString()),
                                                 DR["NameAndFamily"].ToString(),CashPersonType.OzveEntekhabi1, (bool)DR["ISSignatureOwner"],DR["AcountNum"].ToString());
            }
            else
                OzveEntekhabi1 = null;

            db.SetCondition("(CooperatingTypeID=" + ((int)CashPersonType.OzveEntekhabi2).ToString() + ")");
            ds = db.GetDataSet();
            if (!commonFunction.isDataSetEmpty(ds))
            {
                DR = ds.Tables[0].Rows[0];
                OzveEntekhabi2 = new CashPersonClass(System.Convert.ToInt64(DR["PersonnelID"].ToString()),
                                                 DR["NameAndFamily"].ToString(), CashPersonType.OzveEntekhabi2, (bool)DR["ISSignatureOwner"],DR["AcountNum"].ToString());
            }
            else
                OzveEntekhabi2 = null;

            db.SetCondition("(CooperatingTypeID=" + ((int)CashPersonType.OzveEntekhabi3).ToString() + ")");
            ds = db.GetDataSet();
            if (!commonFunction.isDataSetEmpty(ds))
            {
                DR = ds.Tables[0].Rows[0];
                OzveEntekhabi3 = new CashPersonClass(System.Convert.ToInt64(DR["PersonnelID"].ToString()),
                                                 DR["NameAndFamily"].ToString(),CashPersonType.OzveEntekhabi3, (bool)DR["ISSignatureOwner"],DR["AcountNum"].ToString());
            }
            else
                OzveEntekhabi3 = null;

            db.SetCondition("(CooperatingTypeID=" + ((int)CashPersonType.OzveEntekhabi4).ToString() + ")");
            ds = db.GetDataSet();
            if (!commonFunction.isDataSetEmpty(ds))
            {
                DR = ds.Tables[0].Rows[0];
                OzveEntekhabi4 = new CashPersonClass(System.Convert.ToInt64(DR["PersonnelID"].ToString()),
                                                 DR["NameAndFamily"].ToString(), CashPersonType.OzveEntekhabi4, (bool)DR["ISSignatureOwner"],DR["AcountNum"].ToString());
            }
            else
                OzveEntekhabi4 = null;
            db.SetCondition("(CooperatingTypeID=" + ((int)CashPersonType.NayebBoss).ToString() + ")");
            ds = db.GetDataSet();
            if (!commonFunction.isDataSetEmpty(ds))
            {
                DR = ds.Tables[0].Rows[0];
                NayebBoss = new CashPersonClass(System.Convert.ToInt64(DR["PersonnelID"].ToString()),
                                                 DR["NameAndFamily"].ToString(), CashPersonType.NayebBoss, (bool)DR["ISSignatureOwner"], DR["AcountNum"].ToString());
            }
            else
                NayebBoss = null;
            db.SetCondition("(CooperatingTypeID=" + ((int)CashPersonType.AvamelEjraey).ToString() + ")");
            ds = db.GetDataSet();
            if (!commonFunction.isDataSetEmpty(ds))
            {
                // The list is cleared on both branches, so stale entries from an earlier load
                // never remain.
                AvamelEjraei.Clear();
                foreach (System.Data.DataRow dr in ds.Tables[0].Rows)
                {
                    DR = dr;
                    AvamelEjraei.Add(new CashPersonClass(System.Convert.ToInt64(DR["PersonnelID"].ToString()),
                                                    DR["NameAndFamily"].ToString(), CashPersonType.AvamelEjraey, (bool)DR["ISSignatureOwner"],DR["AcountNum"].ToString()));
                }
            }
            else
                AvamelEjraei.Clear();
            // Releases the db only after all nine role queries are done, since they share it.
            db.Clear();
        }
        /// <summary>
        /// دریافت لیست اعضا 
        /// </summary>
        public static System.Data.DataTable GetMembers()
        {
            DBAccess dbAccess = commonFunction.getDB("ChoosePersonsView");
            dbAccess.SetCondition("(IsMember=1)OR(IsRepealMember=1)");
            DataSet ds = dbAccess.GetDataSet();
            dbAccess.Clear();
            return ds.Tables[0].Copy();

        }

        /// <summary>
        /// دریافت تعداد افراد فعال
        /// </summary>
        public static int GetActiveMembersCount()
        {
            common.DBAccess dbAccess = commonFunction.getDB("Member");
            dbAccess.SetCondition("(SuspendState=" + ((int)MembreStatus.Faal).ToString() + ")" +
                                "AND" +
                                "((MembershipEndDate IS NULL)OR(MembershipEndDate<=0))");

            int count = dbAccess.GetCount();
            dbAccess.Clear();
            return count;
        }

        /// <summary>
        /// Maps a role value to its display title; any value not listed gives an empty string.
        /// </summary>
        public static string GetPersonSematTitle(int SemaiId)
        {

            switch (SemaiId)
            {
                // The literal 1 is handled before the enum cases, and C# rejects duplicate case
                // labels, so none of the listed CashPersonType members can equal 1.
                case 1:
                    return "رئيس هيئت مديره";
                case ((int)CashPersonType.AvamelEjraey) :
                    return "عوامل اجرائي";
                case (int)CashPersonType.Bazras:
                    return "بازرس";
                case (int)CashPersonType.Khazanedar:
                    return "خزانه دار";
                case (int)CashPersonType.ModirAmel:
                    return "مدير عامل";
                case (int)CashPersonType.OzveEntekhabi1:
                    return "عضو انتخابي 1";
                case (int)CashPersonType.OzveEntekhabi2:
                    return "عضو انتخابي 2";
                case (int)CashPersonType.OzveEntekhabi3:
                    return "عضو انتخابي 3";
                case (int)CashPersonType.OzveEntekhabi4:
                    return "عضو انتخابي 4";
                 case (int)CashPersonType.NayebBoss:
                    return "نائب رئيس هيئت مديره";
                
                default:
                    return "";
            }
        }

        #endregion
        #region Functions
        /// <summary>
        /// The item order set here (0, 1, 2) is the index mapping that SelectEmploye and
        /// GetEmployeType rely on.
        /// </summary>
        public static void FillEmployTypeCombo(ComboBox cmb)
        {
            cmb.Items.Clear();
            cmb.Items.Add("رسمي");
            cmb.Items.Add("آزمايشي");
            cmb.Items.Add("ساير");
        }
        /// <summary>
        /// Only the three types present in the combo are handled; any other type leaves the current
        /// selection unchanged.
        /// </summary>
        public static void SelectEmploye(ComboBox cmb, EmployType type)
        {
            if (type == EmployType.rasmi)
                cmb.SelectedIndex = 0;
            else if (type == EmployType.azmayeshi)
                cmb.SelectedIndex = 1;
            else if (type == EmployType.sayer2)
                cmb.SelectedIndex = 2;
        }
        /// <summary>
        /// No selection or an out-of-range index falls back to rasmi, so the result is never some
        /// other type.
        /// </summary>
        public static EmployType GetEmployeType(ComboBox cmb)
        {
            if (cmb.SelectedIndex == -1)
                return EmployType.rasmi;
            else if (cmb.SelectedIndex == 0)
                return EmployType.rasmi;
            else if (cmb.SelectedIndex == 1)
                return EmployType.azmayeshi;
            else if (cmb.SelectedIndex == 2)
                return EmployType.sayer2;
            else
                return EmployType.rasmi;
        }
        /// <summary>
        /// Changes the caller's db: the order is cleared, and the table and condition are left
        /// pointing at Member or Heir after the call returns.
        /// </summary>
        public static int GetDeducationCode(DBAccess db, long PersonId, int HeirRow)
        {
            db.RemoveOrderBy();
            db.SetTableName("Member");
            db.SetCondition("(PersonelCode=" + PersonId.ToString() + ")");
            // Example: PersonId 100 with HeirRow 2 reads Heir where ParentPersonnelCode=100 and
            // HeirRow=2. With HeirRow 0 it reads Member where PersonelCode=100.
            if (HeirRow > 0)
            {
                db.SetTableName("Heir");
                db.SetCondition("(ParentPersonnelCode=" + PersonId.ToString() + ")AND(HeirRow=" + HeirRow.ToString() + ")");
            }
            return db.GetInt("DeductionsCodeID");
        }
        /// <summary>
        /// Same table and condition choice as GetDeducationCode, but reads the ShredShareAmount
        /// column as a long.
        /// </summary>
        public static long GetParesahamAmount(DBAccess db, long PersonId, int HeirRow)
        {
            db.RemoveOrderBy();
            db.SetTableName("Member");
            db.SetCondition("(PersonelCode=" + PersonId.ToString() + ")");
            if (HeirRow > 0)
            {
                db.SetTableName("Heir");
                db.SetCondition("(ParentPersonnelCode=" + PersonId.ToString() + ")AND(HeirRow=" + HeirRow.ToString() + ")");
            }
            return db.GetLong("ShredShareAmount");
        }

        /// <summary>
        /// Uses raw select text rather than SetTableName, and clears any earlier condition and
        /// order so they cannot narrow this query. Returns true when at least one row exists.
        /// </summary>
        public static bool IsMemberExist(DBAccess db, long PersonId, long HeirRow)
        {
            db.RemoveCondition();
            db.RemoveOrderBy();

            // HeirRow 0 or below means the member themselves; a positive value picks that heir of
            // PersonId.
            if (HeirRow <= 0)
                db.SelectSql = "select * from member where PersonelCode=" + PersonId.ToString();
            else
                db.SelectSql = "select * from heir where ParentPersonnelCode=" + PersonId.ToString() + " AND HeirRow=" + HeirRow.ToString();
            DataSet ds = db.GetDataSet();
            if (!commonFunction.isDataSetEmpty(ds))
                return true;
            else
                return false;

        }

        /// <summary>
        /// Builds the same Member or Heir select as IsMemberExist, and returns 0 when no row is
        /// found.
        /// </summary>
        public static long GetMemberID(DBAccess db, long PersonId, long HeirRow)
        {
            db.RemoveCondition();
            db.RemoveOrderBy();

            if (HeirRow <= 0)
                db.SelectSql = "select * from member where PersonelCode=" + PersonId.ToString();
            else
                db.SelectSql = "select * from heir where ParentPersonnelCode=" + PersonId.ToString() + " AND HeirRow=" + HeirRow.ToString();
            DataSet ds = db.GetDataSet();
            if (!commonFunction.isDataSetEmpty(ds))
                return db.GetLong("ID");
            else
                return 0;
        }
        #endregion
    }

    /// <summary>
    /// Holds one office holder. The constructor copies each argument into the field of the same
    /// name.
    /// </summary>
    public class CashPersonClass
    {
        public long personCode;
        public string NameAndFamily;
        public CashPersonType type;
        public bool IsSigner;
        public string AcountNum;
        public CashPersonClass(long personCode,string NameAndFamily, CashPersonType type, bool IsSigner,string AcountNum)
        {
            this.IsSigner=IsSigner;
            this.NameAndFamily = NameAndFamily;
            this.personCode = personCode;
            this.type = type;
            this.AcountNum = AcountNum;

        }
    }

    public class EmployTypeClass
    {
        /// <summary>
        /// Gives the display title for each employment type; sayer1 and sayer2 share the same
        /// title, and values not listed get a fallback title.
        /// </summary>
        public static string GetEmployTypeTile(EmployType ET)
        {
            switch (ET)
            {
                case EmployType.rasmi:
                    return "رسمی";
                case EmployType.azmayeshi:
                    return "آزمایشی";
                case EmployType.paymani:
                    return "پیمانی";
                case EmployType.Baz:
                    return "بازنشسته";
                case EmployType.sayer2:
                    return "سایر";
                case EmployType.sayer1:
                    return "سایر";
            }
            return "نامشخص";
        }
    }
}
