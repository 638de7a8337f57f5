/*
 * Shows the help topics linked to a form name and the text of the chosen topic. The constructor
 * loads the topic list for the name, throws ErrorException when there are none, and binds the list
 * to the list box. Each selection then queries that topic's content rows and joins them in
 * RowOrder, one row per line. Both queries go through GetTable, which uses a new connection for
 * each call.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Common
{
    /// <summary>
    /// راهنمای یک فرم از جداول راهنما: helpFormForward فرم را به عنوان های راهنما (helpTitles)
    /// می برد و متن هر عنوان در helpContent است. اگر برای فرم راهنمایی ثبت نشده باشد
    /// سازنده ErrorException می دهد
    /// </summary>
    public partial class frmHelp : Form
    {
        private DataTable titles;

        public frmHelp(string name)
        {
            InitializeComponent();
            titles = GetTable("SELECT helpTitles.ID, helpTitles.Title FROM helpTitles INNER JOIN helpFormForward ON helpFormForward.HelpTitleId = helpTitles.ID " +
                "WHERE helpFormForward.FormName = @FormName ORDER BY helpTitles.ID", "@FormName", name);
            if (titles.Rows.Count == 0)
                throw new ErrorException();
            lstTitles.DisplayMember = "Title";
            lstTitles.ValueMember = "ID";
            lstTitles.DataSource = titles;
        }

        /// <summary>
        /// Runs one parameterized query into a new table; Fill opens the closed connection and
        /// closes it again, and the using blocks dispose both objects.
        /// </summary>
        private static DataTable GetTable(string sql, string parameterName, object value)
        {
            DataTable dt = new DataTable();
            using (SqlConnection con = new SqlConnection(common.SQLDB.SQL_SERVER_CONNECTION))
            using (SqlDataAdapter da = new SqlDataAdapter(sql, con))
            {
                da.SelectCommand.Parameters.AddWithValue(parameterName, value);
                da.Fill(dt);
            }
            return dt;
        }

        private void lstTitles_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataRowView row = lstTitles.SelectedItem as DataRowView;
            // With no item selected, the previous title and text stay as they are.
            if (row == null) return;
            DataTable content = GetTable("SELECT Content FROM helpContent WHERE HelpTitleId = @HelpTitleId ORDER BY RowOrder", "@HelpTitleId", row["ID"]);
            string text = "";
            foreach (DataRow dr in content.Rows)
                text += dr["Content"].ToString() + Environment.NewLine;
            lblTitle.Text = row["Title"].ToString();
            txtContent.Text = text;
            // Clears any selection and puts the caret at the start of the text.
            txtContent.Select(0, 0);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
