/*
 * Nested in the form, this holds a person code and an area code id, both zero until set.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
using WeifenLuo.WinFormsUI.Docking;
using System.Net.NetworkInformation;
using System.Web;

namespace LoanCenter
{
    public partial class frmGetSallaryFiles : DockContent
    {

        public class currentPersonCodeclass
        {

            public long personCode = 0;
            public int AreaCodeID = 0;
        }
    }
}
