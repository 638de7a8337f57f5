/*
 * Looks up members and heirs by person code in sorted code lists and creates a member or heir
 * account for a deduction row of the salary file. ExistMember and ExistHier scan forward from a
 * caller-held lastIndex, so a caller walking person codes in ascending order resumes each search
 * where the last one stopped. CreateMemberAccounId resolves the row's deduction code for
 * SendRegion and builds a numeric account code from the row's fields. It then inserts an accounts
 * record through the shared MemberDb. Last, it inserts a link row into the heir or member account
 * table and returns the new account id.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using WeifenLuo.WinFormsUI.Docking;
using Common;


namespace LoanCenter
{
    public partial class frmGetSallaryFiles : WeifenLuo.WinFormsUI.Docking.DockContent
    {
         /// <summary>
         /// Returns true when personCode is found at or after lastIndex, and moves lastIndex to
         /// that index. The scan stops early at the first code that is not below nextPersonCode, so
         /// the list must be sorted ascending. Example: codes [5,8,12], lastIndex 0, personCode 8,
         /// nextPersonCode 12 gives true with lastIndex 1.
         /// </summary>
         private bool ExistMember(long personCode,long nextPersonCode, AllMemberClass members,ref int lastIndex)
         {

             if (members.personCodes.Count == 0)
                 return false;
             
             for (int i = lastIndex; i < members.personCodes.Count; i++)
             {
                 if (members.personCodes[i] == personCode)
                 {
                     lastIndex = i;
                     return true;
                 }

                 // Codes from here on belong to later persons, so lastIndex is parked here for the
                 // next call and the search gives up.
                 if (members.personCodes[i] >= nextPersonCode)
                 {
                     lastIndex = i;
                     return false;
                 }
             }

             return false;

         }

        

         /// <summary>
         /// Uses the same forward scan as ExistMember but returns the index of the entry matching
         /// both personCode and heirRow, or -1.
         /// </summary>
         private int ExistHier(long personCode, int heirRow, long nextPersonCode, AllMemberClass heirs, ref int lastIndex)
         {

             if (heirs.personCodes.Count == 0)
                 return -1;

             for (int i = lastIndex; i < heirs.personCodes.Count; i++)
             {
                 if (heirs.personCodes[i] == personCode)
                 {
                     // lastIndex points to the first entry of this person's run, so a later call
                     // for another heir row of the same person still sees the whole run.
                     lastIndex = i;
                     
                     // This walks only the run of equal person codes. Example: codes [7,7,7], rows
                     // [1,2,3], heirRow 3 returns 2.
                     for (int j = i; j < heirs.personCodes.Count && heirs.personCodes[j] == personCode; j++)
                     {
                         
                         if (heirs.heirRows[j] == heirRow)
                         {
                             return j;
                         }

                     }

                     return -1;
                   
                 }

                 if (heirs.personCodes[i] >= nextPersonCode)
                 {
                     lastIndex = i;
                     return -1;
                 }
             }
             return -1;

         }


         private long CreateMemberAccounId(common.DBAccess MemberDb, DataRow dr, DataRow row, AllMemberClass memberClass, int Index, string MemberHeir, int hrow, MemberHeirAccountsClass mac)
         {
             // The deduction code in dr[1] must be defined for the sending region and must have a
             // parent account; otherwise an ArgumentException is thrown before anything is
             // written.
             int codeIndex = RegionKossooratCodes.FindIndex(x => x.Code == int.Parse(dr[1].ToString()) && x.RegionId == long.Parse(SendRegion.ID.ToString()));
             if (codeIndex < 0)
                 throw new ArgumentException("در فایل کسورات کدهای کسری موجودند که در منطقه تعریف نشده اند");
             if (RegionKossooratCodes[codeIndex].accountId <= 0)
                 throw new ArgumentException("حساب مربوط به برخی کدهای کسری تعریف نشده اند");

             MemberDb.RemoveCondition();
             MemberDb.ResetFieldCount();
             MemberDb.SetTableName("accounts");

             long accountCode = 0;
             // The code joins the digit strings of dr[0], dr[1], the heir row when positive, and
             // the region id. Example: "1234", "56", hrow 2, region 3 gives 1234562 3, which is
             // 12345623. Convert.ToInt64 throws if the text is not numeric or is too long for a
             // long.
             if (hrow > 0)
                 accountCode = Convert.ToInt64(dr[0].ToString().Trim() + dr[1].ToString().Trim() + hrow.ToString() + SendRegion.ID.ToString());
             else
                 accountCode = Convert.ToInt64(dr[0].ToString().Trim() + dr[1].ToString().Trim() + SendRegion.ID.ToString());

             MemberDb.SetCondition("accountCode=" + accountCode.ToString());
             // An existing account with the same code aborts the call, so no duplicate is created.
             if (MemberDb.GetCount() > 0)
                 throw new ArgumentException("حساب با کد " + accountCode.ToString() + " موجود است.این کد حساب را بررسی کنید");

             MemberDb.RemoveCondition();
             MemberDb.ResetFieldCount();

             long accountId = MemberDb.GetProperValue("accountId");
             int accountBase = 0;
             int accountType = 0;
             // Deduction codes with IsGhest 0 get accountBase 1 and accountType 2; all others keep
             // 0 and 0.
             if (RegionKossooratCodes[codeIndex].IsGhest == 0)
             {
                 accountBase = 1;
                 accountType = 2;
             }

             MemberDb.AddLong("accountId", accountId);
             MemberDb.AddLong("orgId", AppSetting.LoanCenterID);
             MemberDb.AddString("title", row[2].ToString() + " " + row[3].ToString());
             MemberDb.AddInteger("isInbalance", 0);
             MemberDb.AddInteger("isActive", 1);
             MemberDb.AddInteger("haschild", 0);
             MemberDb.AddInteger("isBankAccount", 0);
             MemberDb.AddInteger("accountBase", accountBase);
             MemberDb.AddInteger("accountType", accountType);
             MemberDb.AddInteger("isCost", 0);
             MemberDb.AddInteger("isRevenue", 0);
             MemberDb.AddLong("accountCode", accountCode);
             MemberDb.AddInteger("isPermanent", 1);
             MemberDb.AddInteger("accountLevel", 3);
             MemberDb.AddInteger("isSystemic", 1);
             MemberDb.AddLong("parentId", RegionKossooratCodes[codeIndex].accountId);
             MemberDb.Insert();
             MemberDb.RemoveCondition();
             MemberDb.RemoveOrderBy();
             MemberDb.ResetFieldCount();

             if (MemberHeir == "heir")
             {
                 MemberDb.SetTableName("HeirAcountIDs");
                 // A negative Index takes the ids from mac instead of memberClass.
                 if (Index < 0)
                 {
                     MemberDb.AddLong("HeirID", mac.memberId);
                     MemberDb.AddLong("HeirPersCode", mac.personCode);
                     MemberDb.AddInteger("HeirRow", mac.heirRow);
                 }
                 else
                 {
                     MemberDb.AddLong("HeirID", memberClass.memberIds[Index]);
                     MemberDb.AddLong("HeirPersCode", memberClass.personCodes[Index]);
                     MemberDb.AddInteger("HeirRow", memberClass.heirRows[Index]);
                 }
             }
             else
             {
                 MemberDb.SetTableName("MemberAcountIDs");
                 if (Index < 0)
                 {
                     MemberDb.AddLong("MemberId", mac.memberId);
                     MemberDb.AddLong("PersonelCode", mac.personCode);
                 }
                 else
                 {
                     MemberDb.AddLong("MemberId", memberClass.memberIds[Index]);
                     MemberDb.AddLong("PersonelCode", memberClass.personCodes[Index]);
                 }
             }

             MemberDb.AddLong("AccountID", accountId);
             MemberDb.AddLong("KossoratCodeID", (long)RegionKossooratCodes[codeIndex].ID);
             MemberDb.Insert();
             return accountId;
         }
    }
}
