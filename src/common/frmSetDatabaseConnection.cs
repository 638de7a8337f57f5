/*
 * Edits the SQL Server connection values held in the shared static ConnectionSetting. The
 * constructor keeps a copy of the values as they were when the form opened. Both Test and Save
 * write the typed values into ConnectionSetting through ApplySetting. Only Save stores them
 * through the ConnectionManager and sets winState to NEXT_STATE. On any other close, FormClosed
 * writes the kept copy back.
 */
using System;
using System.Windows.Forms;

namespace common
{
    /// <summary>
    /// ویرایش تنظیمات اتصال به بانک اطلاعاتی (ConnectionSetting) و ذخیره آنها در فایل تنظیمات.
    /// winState فقط پس از ذخیره NEXT_STATE می شود
    /// </summary>
    public partial class frmSetDatabaseConnection : Form
    {
        /// <summary>
        /// Stays CANCEL_STATE unless Save runs. FormClosed reads it to decide whether to restore
        /// the old values.
        /// </summary>
        public int winState = vars.CANCEL_STATE;

        private ConnectionManager manager = new ConnectionManager(Common.Functions.filename);
        /// <summary>
        /// The values ConnectionSetting held when the form opened; FormClosed writes them back
        /// unless the form was saved.
        /// </summary>
        private string oldServerName, oldDatabaseName, oldUsername, oldPassword;

        public frmSetDatabaseConnection()
        {
            InitializeComponent();
            oldServerName = ConnectionSetting.SQLServerName;
            oldDatabaseName = ConnectionSetting.SQLServerDatabaseName;
            oldUsername = ConnectionSetting.SQLServerUsername;
            oldPassword = ConnectionSetting.SQLServerPassword;
            txtServerName.Text = oldServerName;
            txtDatabaseName.Text = oldDatabaseName;
            txtUsername.Text = oldUsername;
            txtPassword.Text = oldPassword;
        }

        /// <summary>
        /// Leaving without saving puts back the settings that a test may have changed.
        /// </summary>
        private void frmSetDatabaseConnection_FormClosed(object sender, FormClosedEventArgs e)
        {
            // After Save the applied values must stay, so the restore is skipped.
            if (winState == vars.NEXT_STATE) return;
            ConnectionSetting.SQLServerName = oldServerName;
            ConnectionSetting.SQLServerDatabaseName = oldDatabaseName;
            ConnectionSetting.SQLServerUsername = oldUsername;
            ConnectionSetting.SQLServerPassword = oldPassword;
        }

        /// <summary>
        /// مقادیر فرم را در ConnectionSetting می گذارد
        /// </summary>
        private void ApplySetting()
        {
            // Applying always switches the database type to SqlExpress, whatever it was before.
            ConnectionSetting.CurrentDatabaseType = DatabaseType.SqlExpress;
            ConnectionSetting.SQLServerName = txtServerName.Text.Trim();
            ConnectionSetting.SQLServerDatabaseName = txtDatabaseName.Text.Trim();
            ConnectionSetting.SQLServerUsername = txtUsername.Text.Trim();
            // The password is not trimmed, unlike the other fields, so leading and trailing spaces
            // count.
            ConnectionSetting.SQLServerPassword = txtPassword.Text;
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            // The typed values go into ConnectionSetting before the test, so TestConnection uses
            // them; they stay applied until the form closes.
            ApplySetting();
            Cursor = Cursors.WaitCursor;
            bool ok = manager.TestConnection();
            Cursor = Cursors.Default;
            if (ok)
                FarsiMSGBox.Show("اتصال به بانک اطلاعاتی برقرار شد");
            else
                FarsiMSGBox.Show("اتصال به بانک اطلاعاتی برقرار نشد");
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            ApplySetting();
            // Applying first makes SaveSetting write the form's values. Setting winState before
            // Close lets FormClosed see NEXT_STATE and keep them.
            manager.SaveSetting();
            winState = vars.NEXT_STATE;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            winState = vars.CANCEL_STATE;
            Close();
        }
    }
}
