/*
 * Plain data holders: two classes keep lists of ids, each created empty so that callers can add to
 * them without a null check, and a third keeps a single record's ids as fields that start at zero.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlClient;
using WeifenLuo.WinFormsUI.Docking;
using System.Net.NetworkInformation;
using System.Web;
using System.Linq.Expressions;

namespace LoanCenter
{
    public class AllMemberClass
    {
        public List<long> personCodes = new List<long>();
        public List<long> memberIds = new List<long>();
        public List<long> AccIds=new List<long>();
        public List<int> heirRows = new List<int>();
    }
    public class AllMemberAccountsClass
    {
        public List<long> personCodes = new List<long>();
        public List<long> memberIds = new List<long>();
        public List<long> AccIds=new List<long>();
        public List<int> heirRows = new List<int>();
        /// <summary>
        /// Only this class carries the KasrCodes list; its other lists match those of
        /// AllMemberClass.
        /// </summary>
        public List<int> KasrCodes = new List<int>();
    }

    public class MemberHeirAccountsClass
    {
        public long personCode = 0;
        public long memberId = 0;
        public long AccId = 0;
        public int heirRow = 0;
        public int KasrCode = 0;
        public long RegionId = 0;
    }
}
