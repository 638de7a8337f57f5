/*
 * Shows the help text given to the constructor in a read-only multiline box, with a button to
 * close the form.
 */
using System;
using System.Windows.Forms;

namespace LoanCenter.SystemSettings
{
    /// <summary>
    /// نمایش یک متن راهنما
    /// </summary>
    public partial class frmHelp : Form
    {
        public frmHelp(string st)
        {
            InitializeComponent();
            txtHelp.Text = st;
            // Leaves the caret at the start of the text with nothing selected.
            txtHelp.Select(0, 0);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
