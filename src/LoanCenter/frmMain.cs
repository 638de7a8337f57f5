using System;
using System.Windows.Forms;

namespace LoanCenter
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// frmLogin sets it to true before ShowDialog; a log-off sets it to false, and frmLogin then
        /// shows itself again instead of closing the program.
        /// </summary>
        public bool MustBeClose = true;
        public bool ShowAccesAbleMessage = false;

        public frmMain()
        {
            InitializeComponent();
        }

        public void ShowSystemDetail()
        {
        }

        public void CloseAllForms()
        {
        }

        public void LoadCurrentSYearSetting()
        {
        }
    }
}
