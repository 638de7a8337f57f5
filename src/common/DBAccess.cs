using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace common
{
    /// <summary>
    /// دسترسی به بانک اطلاعاتی روی SQLDB.SQL_SERVER_CONNECTION.
    /// نام جدول، شرط (متن T-SQL بعد از WHERE)، ترتیب (بعد از ORDER BY) و فیلدها نگه داشته می شوند
    /// و Insert/Update/Delete/Get* از روی آنها دستور می سازند؛ مقادیر فیلدها پارامتر دستورند.
    /// اگر SelectSql پر باشد به جای SELECT * FROM جدول به کار می رود و شرط و ترتیب به دنبال آن می آیند.
    /// هر عمل اتصال خود را باز و بسته می کند، مگر KeepConnection روشن باشد که اتصال تا DisConnect یا Clear باز می ماند.
    /// خطای بانک به صورت استثنا به فراخواننده می رسد.
    /// </summary>
    public class DBAccess
    {
        private string tableName = "";
        private string condition = "";
        private string orderBy = "";
        private string selectFields = "";
        private string selectSql = "";
        private List<string> fieldNames = new List<string>();
        private List<SqlDbType> fieldTypes = new List<SqlDbType>();
        private List<object> fieldValues = new List<object>();
        private Dictionary<string, object> parameters = new Dictionary<string, object>();
        private SqlConnection connection;
        private bool keepConnection;

        /// <summary>
        /// دستور SELECT دلخواه؛ تا SetTableName یا Clear بعدی به کار می رود
        /// </summary>
        public string SelectSql
        {
            get { return selectSql; }
            set { selectSql = value ?? ""; }
        }

        /// <summary>
        /// اتصال بین عمل ها باز بماند؛ خاموش کردن آن اتصال باز را می بندد
        /// </summary>
        public bool KeepConnection
        {
            get { return keepConnection; }
            set
            {
                keepConnection = value;
                if (!value) DisConnect();
            }
        }

        /// <summary>
        /// جدول (یا عبارت join) عمل های بعدی؛ SelectSql و فیلدهای انتخابی پاک می شوند، شرط و ترتیب می مانند
        /// </summary>
        public void SetTableName(string tbl)
        {
            tableName = tbl ?? "";
            selectSql = "";
            selectFields = "";
        }

        public void SetCondition(string cond)
        {
            condition = cond ?? "";
        }

        public void RemoveCondition()
        {
            condition = "";
            parameters.Clear();
        }

        /// <summary>
        /// مقدار پارامتر نام دار (مثل @docId) که شرط یا SelectSql به کار می برد؛ تا RemoveCondition یا Clear می ماند
        /// </summary>
        public void AddParameter(string name, object value)
        {
            parameters[name] = value ?? DBNull.Value;
        }

        public void SetOrderBy(string order)
        {
            orderBy = order ?? "";
        }

        public void RemoveOrderBy()
        {
            orderBy = "";
        }

        /// <summary>
        /// ستون هایی که SELECT جدول برمی گرداند (پیش فرض *)
        /// </summary>
        public void SetSelectFields(string fields)
        {
            selectFields = fields ?? "";
        }

        public void ResetFieldCount()
        {
            fieldNames.Clear();
            fieldTypes.Clear();
            fieldValues.Clear();
        }

        public void AddLong(string name, long value)
        {
            AddField(name, SqlDbType.BigInt, value);
        }

        public void AddInteger(string name, int value)
        {
            AddField(name, SqlDbType.Int, value);
        }

        public void AddString(string name, string value)
        {
            AddField(name, SqlDbType.NVarChar, value);
        }

        /// <summary>
        /// ستون های پرچم عدد هستند، پس مقدار 0 یا 1 نوشته می شود
        /// </summary>
        public void AddBoolean(string name, bool value)
        {
            AddField(name, SqlDbType.Int, value ? 1 : 0);
        }

        public void AddDecimal(string name, decimal value)
        {
            AddField(name, SqlDbType.Decimal, value);
        }

        public void AddDouble(string name, double value)
        {
            AddField(name, SqlDbType.Float, value);
        }

        public void AddNull(string name)
        {
            AddField(name, SqlDbType.NVarChar, null);
        }

        private void AddField(string name, SqlDbType type, object value)
        {
            fieldNames.Add(name);
            fieldTypes.Add(type);
            fieldValues.Add(value ?? DBNull.Value);
        }

        /// <summary>
        /// INSERT INTO جدول با فیلدهای اضافه شده
        /// </summary>
        public void Insert()
        {
            List<string> names = new List<string>();
            for (int i = 0; i < fieldNames.Count; i++) names.Add("@p" + i);
            string sql = "INSERT INTO " + tableName + " (" + string.Join(", ", fieldNames) + ") VALUES (" + string.Join(", ", names) + ")";
            Execute(sql, true);
        }

        /// <summary>
        /// UPDATE جدول با فیلدهای اضافه شده؛ بدون شرط همه سطرها
        /// </summary>
        public void Update()
        {
            List<string> sets = new List<string>();
            for (int i = 0; i < fieldNames.Count; i++)
                sets.Add(fieldNames[i] + "=@p" + i);
            string sql = "UPDATE " + tableName + " SET " + string.Join(", ", sets) + WhereClause();
            Execute(sql, true);
        }

        /// <summary>
        /// DELETE از جدول؛ بدون شرط همه سطرها
        /// </summary>
        public void Delete()
        {
            Execute("DELETE FROM " + tableName + WhereClause(), false);
        }

        /// <summary>
        /// اجرای متن T-SQL همان گونه که داده شده است
        /// </summary>
        public void ExecuteSQL(string sql)
        {
            Execute(sql, false);
        }

        /// <summary>
        /// همه نتیجه های دستور SELECT جاری
        /// </summary>
        public DataSet GetDataSet()
        {
            DataSet ds = new DataSet();
            SqlConnection conn = Open();
            try
            {
                using (SqlCommand cmd = Command(BuildSelect(), conn))
                using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                {
                    da.Fill(ds);
                }
            }
            finally
            {
                Release();
            }
            return ds;
        }

        /// <summary>
        /// تعداد سطرهای نتیجه دستور SELECT جاری
        /// </summary>
        public int GetCount()
        {
            int count = 0;
            SqlConnection conn = Open();
            try
            {
                using (SqlCommand cmd = Command(BuildSelect(), conn))
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read()) count++;
                }
            }
            finally
            {
                Release();
            }
            return count;
        }

        /// <summary>
        /// شناسه بعدی: بیشترین مقدار ستون در سطرهای شرط جاری به اضافه یک، و 1 برای جدول خالی
        /// </summary>
        public long GetProperValue(string column)
        {
            object max;
            SqlConnection conn = Open();
            try
            {
                using (SqlCommand cmd = Command("SELECT MAX(" + column + ") FROM " + tableName + WhereClause(), conn))
                {
                    max = cmd.ExecuteScalar();
                }
            }
            finally
            {
                Release();
            }
            if (max == null || max == DBNull.Value) return 1;
            return Convert.ToInt64(max) + 1;
        }

        /// <summary>
        /// مقدار ستون در سطر اول نتیجه؛ بدون سطر یا با مقدار NULL استثنا می دهد
        /// </summary>
        public long GetLong(string column)
        {
            return Convert.ToInt64(FirstValue(column));
        }

        public int GetInt(string column)
        {
            return Convert.ToInt32(FirstValue(column));
        }

        public double GetDouble(string column)
        {
            return Convert.ToDouble(FirstValue(column));
        }

        public bool GetBool(string column)
        {
            return Convert.ToBoolean(FirstValue(column));
        }

        /// <summary>
        /// متن ستون در سطر اول نتیجه؛ بدون سطر null و برای NULL متن خالی
        /// </summary>
        public string GetString(string column)
        {
            DataTable dt = GetDataSet().Tables[0];
            if (dt.Rows.Count == 0) return null;
            return dt.Rows[0][column].ToString();
        }

        /// <summary>
        /// مقادیر ستون در همه سطرهای نتیجه؛ بدون سطر null
        /// </summary>
        public long[] GetLongArray(string column)
        {
            DataTable dt = GetDataSet().Tables[0];
            if (dt.Rows.Count == 0) return null;
            long[] res = new long[dt.Rows.Count];
            for (int i = 0; i < res.Length; i++) res[i] = Convert.ToInt64(dt.Rows[i][column]);
            return res;
        }

        public int[] GetINTArray(string column)
        {
            DataTable dt = GetDataSet().Tables[0];
            if (dt.Rows.Count == 0) return null;
            int[] res = new int[dt.Rows.Count];
            for (int i = 0; i < res.Length; i++) res[i] = Convert.ToInt32(dt.Rows[i][column]);
            return res;
        }

        public string[] GetStringArray(string column)
        {
            DataTable dt = GetDataSet().Tables[0];
            if (dt.Rows.Count == 0) return null;
            string[] res = new string[dt.Rows.Count];
            for (int i = 0; i < res.Length; i++) res[i] = dt.Rows[i][column].ToString();
            return res;
        }

        /// <summary>
        /// بستن اتصال باز
        /// </summary>
        public void DisConnect()
        {
            if (connection != null)
            {
                connection.Dispose();
                connection = null;
            }
        }

        /// <summary>
        /// بستن اتصال و پاک کردن شرط، ترتیب، فیلدها و SelectSql؛ KeepConnection هم خاموش می شود
        /// </summary>
        public void Clear()
        {
            keepConnection = false;
            DisConnect();
            condition = "";
            parameters.Clear();
            orderBy = "";
            selectSql = "";
            selectFields = "";
            ResetFieldCount();
        }

        private object FirstValue(string column)
        {
            return GetDataSet().Tables[0].Rows[0][column];
        }

        private string WhereClause()
        {
            return condition.Trim().Length == 0 ? "" : " WHERE " + condition;
        }

        private string BuildSelect()
        {
            string sql = selectSql.Trim().Length > 0
                ? selectSql
                : "SELECT " + (selectFields.Trim().Length > 0 ? selectFields : "*") + " FROM " + tableName;
            sql += WhereClause();
            if (orderBy.Trim().Length > 0) sql += " ORDER BY " + orderBy;
            return sql;
        }

        private void Execute(string sql, bool withFields)
        {
            SqlConnection conn = Open();
            try
            {
                using (SqlCommand cmd = Command(sql, conn))
                {
                    if (withFields)
                    {
                        for (int i = 0; i < fieldNames.Count; i++)
                            cmd.Parameters.Add("@p" + i, fieldTypes[i]).Value = fieldValues[i];
                    }
                    cmd.ExecuteNonQuery();
                }
            }
            finally
            {
                Release();
            }
        }

        private SqlCommand Command(string sql, SqlConnection conn)
        {
            SqlCommand cmd = new SqlCommand(sql, conn);
            foreach (KeyValuePair<string, object> p in parameters)
                cmd.Parameters.AddWithValue(p.Key, p.Value);
            return cmd;
        }

        private SqlConnection Open()
        {
            if (connection != null && connection.State != ConnectionState.Open)
                DisConnect();
            if (connection == null)
            {
                connection = new SqlConnection(SQLDB.SQL_SERVER_CONNECTION);
                try
                {
                    connection.Open();
                }
                catch
                {
                    connection.Dispose();
                    connection = null;
                    throw;
                }
            }
            return connection;
        }

        private void Release()
        {
            if (!keepConnection) DisConnect();
        }
    }
}
