using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using App.Data;

namespace DataAccess2
{
    /// <summary>
    /// The steps that the table repositories written for callers without one (DataAccess2, DataAccess and
    /// DataAccess4) share: each works on one table with one key column, by App.Data.SqlHelper, and every
    /// value goes in as a SqlParameter. A write step returns "" when it is done, else the message.
    /// </summary>
    public class TableAccess
    {
        private readonly string tableName;
        private readonly string keyColumn;

        protected TableAccess(string tableName, string keyColumn)
        {
            this.tableName = tableName;
            this.keyColumn = keyColumn;
        }

        protected string TableName
        {
            get { return this.tableName; }
        }

        protected string KeyColumn
        {
            get { return this.keyColumn; }
        }

        /// <summary>The first value of the first row, as text ("" when there is none).</summary>
        protected static string Scalar(SqlTransaction transaction, string sql, params SqlParameter[] parameters)
        {
            object value = transaction == null
                ? SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, sql, parameters)
                : SqlHelper.ExecuteScalar(transaction, CommandType.Text, sql, parameters);
            return value == null || value is DBNull ? "" : value.ToString();
        }

        /// <summary>The count of rows the condition selects ("0" when the database answers no row).</summary>
        protected string Count(SqlTransaction transaction, string where, SqlParameter[] parameters)
        {
            string count = Scalar(transaction, "select count(*) from " + this.tableName + Where(where), parameters);
            return count == "" ? "0" : count;
        }

        /// <summary>The largest value of the column plus one (1 on an empty table).</summary>
        protected string NextValue(SqlTransaction transaction, string column)
        {
            return Scalar(transaction, "select coalesce(max(" + column + "),0)+1 from " + this.tableName);
        }

        protected static DataSet Select(SqlTransaction transaction, string fields, string tables, string where, SqlParameter[] parameters)
        {
            return SelectText(transaction, "select " + fields + " from " + tables + Where(where), parameters);
        }

        protected static DataSet SelectText(SqlTransaction transaction, string sql, SqlParameter[] parameters)
        {
            if (transaction == null)
                return SqlHelper.ExecuteDataSet(SqlHelper.GetConnectionString(), CommandType.Text, sql, parameters);
            return SqlHelper.ExecuteDataSet(transaction, CommandType.Text, sql, parameters);
        }

        protected static DataSet SelectPage(string fields, string tables, string where, SqlParameter[] parameters,
            int pageIndex, int pageSize, string orderBy, LevelState level)
        {
            return SelectText(null, QueryBuilder.BuildPagedQuery(tables, fields, where, pageIndex, pageSize, orderBy, level), parameters);
        }

        protected static DataSet SelectPage(string fields, string tables, string where, SqlParameter[] parameters,
            int pageIndex, int pageSize, string orderBy)
        {
            return SelectText(null, QueryBuilder.BuildPagedQuery(tables, fields, where, pageIndex, pageSize, orderBy), parameters);
        }

        /// <summary>
        /// Inserts one row with the columns whose value is not null or empty, on the connection or within the
        /// transaction (one of them is given). Returns the count of rows added as text, or the message.
        /// </summary>
        protected string Insert(SqlConnection connection, SqlTransaction transaction, string[] columns, string[] values)
        {
            StringBuilder names = new StringBuilder();
            StringBuilder marks = new StringBuilder();
            ArrayList parameters = new ArrayList();
            for (int i = 0; i < columns.Length; i++)
            {
                if (string.IsNullOrEmpty(values[i]))
                    continue;
                names.Append(names.Length == 0 ? "" : ",").Append(columns[i]);
                marks.Append(marks.Length == 0 ? "@" : ",@").Append(columns[i]);
                parameters.Add(new SqlParameter("@" + columns[i], values[i]));
            }
            if (names.Length == 0)
                return "没有要保存的数据。";
            string sql = "insert into " + this.tableName + "(" + names + ") values(" + marks + ")";
            SqlParameter[] array = (SqlParameter[])parameters.ToArray(typeof(SqlParameter));
            int added = transaction != null
                ? SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, sql, array)
                : SqlHelper.ExecuteNonQuery(connection, CommandType.Text, sql, array);
            return added > 0 ? added.ToString() : "保存失败。";
        }

        /// <summary>
        /// Sets the columns whose value is not null on the row whose key is keyValue; "" when one row changed.
        /// </summary>
        protected string Update(SqlConnection connection, SqlTransaction transaction, string[] columns, string[] values, string keyValue)
        {
            StringBuilder sets = new StringBuilder();
            ArrayList parameters = new ArrayList();
            for (int i = 0; i < columns.Length; i++)
            {
                if (values[i] == null)
                    continue;
                sets.Append(sets.Length == 0 ? "" : ",").Append(columns[i]).Append("=@").Append(columns[i]);
                parameters.Add(new SqlParameter("@" + columns[i], values[i]));
            }
            if (sets.Length == 0)
                return "";
            parameters.Add(Parameter("@KeyValue", keyValue));
            string sql = "update " + this.tableName + " set " + sets + " where " + this.keyColumn + "=@KeyValue";
            SqlParameter[] array = (SqlParameter[])parameters.ToArray(typeof(SqlParameter));
            int changed = transaction != null
                ? SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, sql, array)
                : SqlHelper.ExecuteNonQuery(connection, CommandType.Text, sql, array);
            return changed == 1 ? "" : "记录不存在：" + keyValue;
        }

        /// <summary>Sets column to newValue on the rows where it is oldValue (a key or code that changed).</summary>
        protected string ChangeValue(SqlTransaction transaction, string table, string column, string newValue, string oldValue)
        {
            SqlHelper.ExecuteNonQuery(transaction, CommandType.Text,
                "update " + table + " set " + column + "=@NewValue where " + column + "=@OldValue",
                Parameter("@NewValue", newValue), Parameter("@OldValue", oldValue));
            return "";
        }

        public string Delete(SqlTransaction transaction, string keyValue)
        {
            SqlHelper.ExecuteNonQuery(transaction, CommandType.Text,
                "delete from " + this.tableName + " where " + this.keyColumn + "=@KeyValue", Parameter("@KeyValue", keyValue));
            return "";
        }

        /// <summary>Deletes the row in a transaction of its own; commits when the step returns "".</summary>
        protected string DeleteInTransaction(string keyValue)
        {
            SqlConnection connection = SqlHelper.CreateConnection();
            SqlTransaction transaction = null;
            try
            {
                connection.Open();
                transaction = connection.BeginTransaction();
                string result = this.Delete(transaction, keyValue);
                if (string.IsNullOrEmpty(result))
                    transaction.Commit();
                else
                    transaction.Rollback();
                return result;
            }
            catch (Exception ex)
            {
                if (transaction != null)
                    transaction.Rollback();
                return ex.Message;
            }
            finally
            {
                connection.Close();
            }
        }

        /// <summary>
        /// Replaces the rows of a relation table (keyColumn, itemColumn): deletes those of oldKey, then adds one
        /// row of newKey for each id of the comma list ids.
        /// </summary>
        protected static string ReplaceRelation(SqlTransaction transaction, string table, string keyColumn, string itemColumn,
            string newKey, string ids, string oldKey)
        {
            SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, "delete from " + table + " where " + keyColumn + "=@KeyValue",
                Parameter("@KeyValue", oldKey));
            if (string.IsNullOrEmpty(ids))
                return "";
            string[] items = ids.Split(',');
            for (int i = 0; i < items.Length; i++)
            {
                if (items[i].Length == 0)
                    continue;
                SqlHelper.ExecuteNonQuery(transaction, CommandType.Text,
                    "insert into " + table + "(" + keyColumn + "," + itemColumn + ") values(@KeyValue,@ItemID)",
                    Parameter("@KeyValue", newKey), new SqlParameter("@ItemID", items[i]));
            }
            return "";
        }

        /// <summary>ReplaceRelation for key in a transaction of its own; commits when it returns "".</summary>
        protected static string ReplaceRelationInTransaction(string table, string keyColumn, string itemColumn, string key, string ids)
        {
            using (SqlConnection connection = SqlHelper.CreateConnection())
            {
                connection.Open();
                SqlTransaction transaction = connection.BeginTransaction();
                try
                {
                    string result = ReplaceRelation(transaction, table, keyColumn, itemColumn, key, ids, key);
                    if (string.IsNullOrEmpty(result))
                        transaction.Commit();
                    else
                        transaction.Rollback();
                    return result;
                }
                catch (Exception ex)
                {
                    transaction.Rollback();
                    return ex.Message;
                }
            }
        }

        /// <summary>The itemColumn values of key's rows in a relation table, as a comma list.</summary>
        protected static string RelationIds(string table, string keyColumn, string itemColumn, string key)
        {
            DataSet dataSet = SelectText(null, "select " + itemColumn + " from " + table + " where " + keyColumn + "=@KeyValue",
                new SqlParameter[] { Parameter("@KeyValue", key) });
            StringBuilder list = new StringBuilder();
            if (dataSet.Tables.Count != 0)
            {
                foreach (DataRow row in dataSet.Tables[0].Rows)
                    list.Append(list.Length == 0 ? "" : ",").Append(row[0].ToString());
            }
            return list.ToString();
        }

        /// <summary>
        /// Adds stateChange to the state flags of the row, as the other repositories do: a negative value
        /// clears a flag that is set, a positive one sets a flag that is clear.
        /// </summary>
        protected string ChangeState(SqlTransaction transaction, string keyValue, string stateChange)
        {
            int state = int.Parse(stateChange);
            string sql = "update " + this.tableName + " set StateID=StateID+@State where (StateID & @Flag)"
                + (state < 0 ? "=" : "<>") + "@Flag and " + this.keyColumn + "=@KeyValue";
            SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, sql, new SqlParameter("@State", state),
                new SqlParameter("@Flag", Math.Abs(state)), Parameter("@KeyValue", keyValue));
            return "";
        }

        /// <summary>The row whose key is keyValue, or null.</summary>
        protected DataRow LoadRow(SqlTransaction transaction, string keyValue)
        {
            DataSet dataSet = SelectText(transaction, "select * from " + this.tableName + " where " + this.keyColumn + "=@KeyValue",
                new SqlParameter[] { Parameter("@KeyValue", keyValue) });
            if (dataSet.Tables.Count == 0 || dataSet.Tables[0].Rows.Count == 0)
                return null;
            return dataSet.Tables[0].Rows[0];
        }

        /// <summary>The column's value of the row as text; null when there is no row or no such column.</summary>
        protected static string Text(DataRow row, string column)
        {
            if (row == null || !row.Table.Columns.Contains(column))
                return null;
            return row[column].ToString();
        }

        /// <summary>message when another row (key other than exceptKey, when given) has the value, else "".</summary>
        protected string CheckUnique(string column, string value, string exceptKey, string message)
        {
            ArrayList parameters = new ArrayList();
            parameters.Add(Parameter("@Value", value));
            string where = column + "=@Value";
            if (exceptKey != null)
            {
                where += " and " + this.keyColumn + "<>@ExceptKey";
                parameters.Add(Parameter("@ExceptKey", exceptKey));
            }
            string count = this.Count(null, where, (SqlParameter[])parameters.ToArray(typeof(SqlParameter)));
            return count == "0" || count == "" ? "" : message;
        }

        /// <summary>
        /// Sets each writable text property of the model whose name is a column of the row to the column's value.
        /// </summary>
        protected static void Fill(object model, DataRow row)
        {
            if (row == null)
                return;
            foreach (System.Reflection.PropertyInfo property in model.GetType().GetProperties())
            {
                if (property.PropertyType == typeof(string) && property.CanWrite && property.GetIndexParameters().Length == 0
                    && row.Table.Columns.Contains(property.Name))
                    property.SetValue(model, row[property.Name].ToString(), null);
            }
        }

        /// <summary>The parameter with the value, DBNull when the value is null.</summary>
        protected static SqlParameter Parameter(string name, string value)
        {
            return new SqlParameter(name, (object)value ?? DBNull.Value);
        }

        /// <summary>The table's name out of a caller's "table alias" text (the text up to its first space).</summary>
        protected static string TableOf(string tableAndAlias)
        {
            string text = tableAndAlias.Trim();
            int space = text.IndexOf(' ');
            return space < 0 ? text : text.Substring(0, space);
        }

        protected static string Where(string where)
        {
            return string.IsNullOrEmpty(where) ? "" : " where " + where;
        }
    }
}
