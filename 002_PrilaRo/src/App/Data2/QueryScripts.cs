using System;
using System.Data;
using System.Data.SqlClient;

namespace App.Data2
{
    public sealed class QueryScripts
    {
        public static string cachedLiteral = StringUtil.FromBase64Text("OQA5ADkA");

        public static void ApplyTableUpdate(string tableName, string matchField, string matchValue, string idField, int direction, string condition, params SqlParameter[] parameters)
        {
            SqlConnection connection = SqlHelper.CreateConnection();
            SqlTransaction transaction = null;
            try
            {
                connection.Open();
                transaction = connection.BeginTransaction();
                string leftBracket = StringUtil.FromBase64Text("WwA=");
                string fieldName = matchField;
                matchField = leftBracket + fieldName + StringUtil.FromBase64Text("XQA=");//包含中括号
                idField = StringUtil.FromBase64Text("WwA=") + idField + StringUtil.FromBase64Text("XQA=");//包含中括号
                if (!string.IsNullOrEmpty(condition))
                {
                    condition = " and " + condition;
                }

                object currentValue = SqlHelper.ExecuteScalar(transaction, CommandType.Text, "select " + idField + StringUtil.FromBase64Text("IABmAHIAbwBtACAA") + tableName + StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + matchField + StringUtil.FromBase64Text("PQA=") + "@matchValue", new SqlParameter("@matchValue", matchValue));
                if (currentValue == null)
                {
                    return;
                }
                string currentId = currentValue.ToString();

                object countValue = SqlHelper.ExecuteScalar(transaction, CommandType.Text,
                    "select count(*) from "
                    + tableName
                    + StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + idField + StringUtil.FromBase64Text("PQA=") + currentId);

                int recordCount = int.Parse(countValue.ToString());
                if (recordCount > 1)
                {
                    SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, StringUtil.FromBase64Text("dQBwAGQAYQB0AGUAIAA=") + tableName
                        + StringUtil.FromBase64Text("IABzAGUAdAAgAA==") + idField + StringUtil.FromBase64Text("PQA=") + idField
                        + StringUtil.FromBase64Text("KwAxACAAdwBoAGUAcgBlACAA") + idField + StringUtil.FromBase64Text("PgA9AA==") + currentId
                        + StringUtil.FromBase64Text("IABhAG4AZAAgAA==") + matchField + StringUtil.FromBase64Text("PAA+AA==") + "@matchValue", new SqlParameter("@matchValue", matchValue));
                }

                object neighborValue;
                if (direction == 1)
                {
                    neighborValue = SqlHelper.ExecuteScalar(transaction, CommandType.Text,
                        StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIAB0AG8AcAAgADEAIAA=") + idField + StringUtil.FromBase64Text("IABmAHIAbwBtACAA") + tableName
                        + StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + idField + StringUtil.FromBase64Text("PAA=") + currentId + condition
                        + StringUtil.FromBase64Text("IABvAHIAZABlAHIAIABiAHkAIAA=") + idField + StringUtil.FromBase64Text("IABkAGUAcwBjAA=="), parameters);
                }
                else
                {
                    neighborValue = SqlHelper.ExecuteScalar(transaction, CommandType.Text,
                        StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIAB0AG8AcAAgADEAIAA=") + idField + StringUtil.FromBase64Text("IABmAHIAbwBtACAA") + tableName
                        + StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + idField + StringUtil.FromBase64Text("PgA=") + currentId + condition
                        + StringUtil.FromBase64Text("IABvAHIAZABlAHIAIABiAHkAIAA=") + idField + StringUtil.FromBase64Text("IAA="), parameters);
                }

                if (neighborValue == null)
                {
                    transaction.Commit();
                    return;
                }
                string neighborId = neighborValue.ToString();

                SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, StringUtil.FromBase64Text("dQBwAGQAYQB0AGUAIAA=") + tableName
                    + StringUtil.FromBase64Text("IABzAGUAdAAgAA==") + idField + StringUtil.FromBase64Text("PQAgAA==") + currentId
                    + StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + idField + StringUtil.FromBase64Text("PQA=") + neighborId);

                SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, StringUtil.FromBase64Text("dQBwAGQAYQB0AGUAIAA=") + tableName
                    + StringUtil.FromBase64Text("IABzAGUAdAAgAA==") + idField + StringUtil.FromBase64Text("PQAgAA==") + neighborId
                    + StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + matchField + StringUtil.FromBase64Text("PQA=") + "@matchValue", new SqlParameter("@matchValue", matchValue));
                transaction.Commit();
            }
            catch
            {
                if (transaction != null)
                    transaction.Rollback();
                throw;
            }
            finally
            {
                if (connection != null)
                    connection.Close();
            }
        }

        /// <summary>
        /// 在服务器上分页
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="pageSize">页大小</param>
        /// <param name="pageIndex">当前页</param>
        /// <returns>SQL语句</returns>
        public static string BuildPagedQuery(string tableName, string fieldList, string condition, int pageIndex, int pageSize, string orderField)
        {
            bool hasPreviousPages = pageIndex >= 2;
            if (hasPreviousPages)
            {
                string keyField = orderField.IndexOf('.') > 0 ? orderField.Split('.')[1] : orderField;

                return StringUtil.FromBase64Text("UwBFAEwARQBDAFQAIABUAE8AUAAgAA==") + pageSize + StringUtil.FromBase64Text("IAA=") + fieldList + StringUtil.FromBase64Text("IABGAFIATwBNACAA") + tableName + StringUtil.FromBase64Text("IAAgAA==") + (string.IsNullOrEmpty(condition) ? StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + condition + StringUtil.FromBase64Text("IABhAG4AZAAgAA==")) + orderField + StringUtil.FromBase64Text("") + keyField + StringUtil.FromBase64Text("KQAgAGYAcgBvAG0AIAAoAFMARQBMAEUAQwBUACAAVABPAFAAIAA=") + pageSize * (pageIndex - 1) + StringUtil.FromBase64Text("IAA=") + orderField + StringUtil.FromBase64Text("IABGAFIATwBNACAA") + tableName + StringUtil.FromBase64Text("IAA=") + (string.IsNullOrEmpty(condition) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + condition) + StringUtil.FromBase64Text("IABvAHIAZABlAHIAIABiAHkAIAA=") + orderField + StringUtil.FromBase64Text("IABhAHMAYwApAHQAMQApACAAbwByAGQAZQByACAAYgB5ACAA") + orderField + StringUtil.FromBase64Text("IABhAHMAYwA=");
            }

            return StringUtil.FromBase64Text("UwBFAEwARQBDAFQAIABUAE8AUAAgAA==") + pageSize + StringUtil.FromBase64Text("IAA=") + fieldList + StringUtil.FromBase64Text("IABmAHIAbwBtACAA") + tableName + StringUtil.FromBase64Text("IAA=") + (string.IsNullOrEmpty(condition) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + condition) + StringUtil.FromBase64Text("IABvAHIAZABlAHIAIABiAHkAIAA=") + orderField + StringUtil.FromBase64Text("IABhAHMAYwA=");
        }

        public static string BuildSortedPagedQuery(string tableName, string fieldList, string condition, int pageIndex, int pageSize, string orderField, Level level)
        {
            bool hasPreviousPages = pageIndex >= 2;
            if (hasPreviousPages)
            {
                string keyField = orderField.IndexOf('.') > 0 ? orderField.Split('.')[1] : orderField;

                switch (level)
                {
                    case Level.High:
                        {
                            return StringUtil.FromBase64Text("UwBFAEwARQBDAFQAIABUAE8AUAAgAA==") + pageSize + StringUtil.FromBase64Text("IAA=") + fieldList + StringUtil.FromBase64Text("IABGAFIATwBNACAA") + tableName + StringUtil.FromBase64Text("IAAgAA==") + (string.IsNullOrEmpty(condition) ? StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + condition + StringUtil.FromBase64Text("IABhAG4AZAAgAA==")) + orderField + StringUtil.FromBase64Text("PAAoAHMAZQBsAGUAYwB0ACAAbQBpAG4AKAA=") + keyField + StringUtil.FromBase64Text("KQAgAGYAcgBvAG0AIAAoAFMARQBMAEUAQwBUACAAVABPAFAAIAA=") + pageSize * (pageIndex - 1) + StringUtil.FromBase64Text("IAA=") + orderField + StringUtil.FromBase64Text("IABGAFIATwBNACAA") + tableName + StringUtil.FromBase64Text("IAA=") + (string.IsNullOrEmpty(condition) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + condition) + StringUtil.FromBase64Text("IABvAHIAZABlAHIAIABiAHkAIAA=") + orderField + StringUtil.FromBase64Text("") + orderField + StringUtil.FromBase64Text("IABkAGUAcwBjAA==");
                        }
                    case Level.Low:
                        {
                            return StringUtil.FromBase64Text("UwBFAEwARQBDAFQAIABUAE8AUAAgAA==") + pageSize + StringUtil.FromBase64Text("IAA=") + fieldList + StringUtil.FromBase64Text("IABGAFIATwBNACAA") + tableName + StringUtil.FromBase64Text("IAAgAA==") + (string.IsNullOrEmpty(condition) ? StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + condition + StringUtil.FromBase64Text("IABhAG4AZAAgAA==")) + orderField + StringUtil.FromBase64Text("") + keyField + StringUtil.FromBase64Text("KQAgAGYAcgBvAG0AIAAoAFMARQBMAEUAQwBUACAAVABPAFAAIAA=") + pageSize * (pageIndex - 1) + StringUtil.FromBase64Text("IAA=") + orderField + StringUtil.FromBase64Text("IABGAFIATwBNACAA") + tableName + StringUtil.FromBase64Text("IAA=") + (string.IsNullOrEmpty(condition) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + condition) + StringUtil.FromBase64Text("IABvAHIAZABlAHIAIABiAHkAIAA=") + orderField + StringUtil.FromBase64Text("IABhAHMAYwApAHQAMQApACAAbwByAGQAZQByACAAYgB5ACAA") + orderField + StringUtil.FromBase64Text("IABhAHMAYwA=");
                        }
                    default:
                        {
                            return StringUtil.FromBase64Text("UwBFAEwARQBDAFQAIABUAE8AUAAgAA==") + pageSize + StringUtil.FromBase64Text("IAA=") + fieldList + StringUtil.FromBase64Text("IABGAFIATwBNACAA") + tableName + StringUtil.FromBase64Text("IABXAEgARQBSAEUAIAA=") + orderField + StringUtil.FromBase64Text("IABOAE8AVAAgAEkATgAgACgAUwBFAEwARQBDAFQAIABUAE8AUAAgAA==") + pageSize * (pageIndex - 1) + StringUtil.FromBase64Text("IAA=") + keyField + StringUtil.FromBase64Text("IABGAFIATwBNACAA") + tableName + StringUtil.FromBase64Text("IAAgAA==") + (string.IsNullOrEmpty(condition) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + condition) + StringUtil.FromBase64Text("KQA=");
                        }
                }
            }

            switch (level)
            {
                case Level.Low:
                    return StringUtil.FromBase64Text("UwBFAEwARQBDAFQAIABUAE8AUAAgAA==") + pageSize + StringUtil.FromBase64Text("IAA=") + fieldList + StringUtil.FromBase64Text("IABmAHIAbwBtACAA") + tableName + StringUtil.FromBase64Text("IAA=") + (string.IsNullOrEmpty(condition) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + condition) + StringUtil.FromBase64Text("IABvAHIAZABlAHIAIABiAHkAIAA=") + orderField + StringUtil.FromBase64Text("IABhAHMAYwA=");
                case Level.High:
                    return StringUtil.FromBase64Text("UwBFAEwARQBDAFQAIABUAE8AUAAgAA==") + pageSize + StringUtil.FromBase64Text("IAA=") + fieldList + StringUtil.FromBase64Text("IABmAHIAbwBtACAA") + tableName + StringUtil.FromBase64Text("IAA=") + (string.IsNullOrEmpty(condition) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + condition) + StringUtil.FromBase64Text("IABvAHIAZABlAHIAIABiAHkAIAA=") + orderField + StringUtil.FromBase64Text("IABkAGUAcwBjAA==");
                default:
                    return StringUtil.FromBase64Text("UwBFAEwARQBDAFQAIABUAE8AUAAgAA==") + pageSize + StringUtil.FromBase64Text("IAA=") + fieldList + StringUtil.FromBase64Text("IABmAHIAbwBtACAA") + tableName + StringUtil.FromBase64Text("IAA=") + (string.IsNullOrEmpty(condition) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + condition);
            }
        }

        public static string BuildRowNumberQuery(string tableName, string fieldList, string condition, int pageIndex, int pageSize, string orderBy)
        {
            if (!string.IsNullOrEmpty(condition))
            {
                condition = StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + condition;
            }
            orderBy = StringUtil.FromBase64Text("IABvAHIAZABlAHIAIABiAHkAIAA=") + orderBy;

            if (pageIndex >= 2)
            {
                return StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIAAqACAAZgByAG8AbQAgACgAcwBlAGwAZQBjAHQAIAByAG8AdwBfAG4AdQBtAGIAZQByACgAKQAgAG8AdgBlAHIAIAAoAA==") + orderBy + StringUtil.FromBase64Text("KQAgAHIAbwB3AGkAZAAsAA==") + fieldList + StringUtil.FromBase64Text("IABmAHIAbwBtACAA") + tableName + condition + StringUtil.FromBase64Text("KQAgAHQAYQBiAGwAZQBUAGUAbQBwACAAdwBoAGUAcgBlACAAcgBvAHcAaQBkACAAYgBlAHQAdwBlAGUAbgAgAA==") + pageSize.ToString() + StringUtil.FromBase64Text("KgAoAA==") + pageIndex + StringUtil.FromBase64Text("LQAxACkAIABhAG4AZAAgAA==") + pageSize.ToString() + StringUtil.FromBase64Text("KgA=") + pageIndex;
            }
            return StringUtil.FromBase64Text("UwBFAEwARQBDAFQAIABUAE8AUAAgAA==") + pageSize + StringUtil.FromBase64Text("IAA=") + fieldList + StringUtil.FromBase64Text("IABmAHIAbwBtACAA") + tableName + condition + orderBy;
        }

        public static string BuildSearchQuery(string tableName, string fieldList, string condition, int pageIndex, int pageSize, string orderBy)
        {
            if (!(string.IsNullOrEmpty(condition)))
            {
                condition = StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + condition;
            }
            orderBy = StringUtil.FromBase64Text("IABvAHIAZABlAHIAIABiAHkAIAA=") + orderBy;
            if (!(pageIndex < 2))
            {
                string reversedOrder = orderBy.ToLower().Replace(StringUtil.FromBase64Text("IABkAGUAcwBjAA=="), StringUtil.FromBase64Text("JQBhACUA")).Replace(StringUtil.FromBase64Text("IABhAHMAYwA="), StringUtil.FromBase64Text("JQBiACUA"));
                reversedOrder = reversedOrder.Replace(StringUtil.FromBase64Text("JQBhACUA"), StringUtil.FromBase64Text("IABhAHMAYwA=")).Replace(StringUtil.FromBase64Text("JQBiACUA"), StringUtil.FromBase64Text("IABkAGUAcwBjAA=="));

                return StringUtil.FromBase64Text("") + pageSize + StringUtil.FromBase64Text("IAA=") + fieldList + StringUtil.FromBase64Text("IABmAHIAbwBtACAAKABzAGUAbABlAGMAdAAgAHQAbwBwACAA") + pageSize + StringUtil.FromBase64Text("IAA=") + fieldList + StringUtil.FromBase64Text("IABmAHIAbwBtACAAKABzAGUAbABlAGMAdAAgAHQAbwBwACAA") + pageSize * pageIndex + StringUtil.FromBase64Text("IAA=") + fieldList + StringUtil.FromBase64Text("IABmAHIAbwBtACAA") + tableName + condition + orderBy + StringUtil.FromBase64Text("KQBhAA==") + reversedOrder + StringUtil.FromBase64Text("KQBiAA==") + orderBy;//返回SQL语句
            }
            return StringUtil.FromBase64Text("") + pageSize + StringUtil.FromBase64Text("IAA=") + fieldList + StringUtil.FromBase64Text("IABmAHIAbwBtACAA") + tableName + condition + orderBy;
        }

        //根据排序字段获取选择的排序
        public static string BuildCountQuery(string sql, int pageIndex, int pageSize, string orderField)
        {
            if (pageIndex < 2)
            {
                sql = StringUtil.FromBase64Text("UwBFAEwARQBDAFQAIABUAE8AUAAgAA==") + pageSize + StringUtil.FromBase64Text("IAAqACAAZgByAG8AbQAgACgA") + sql + StringUtil.FromBase64Text("KQAgAHQA");
            }
            else
            {
                sql = StringUtil.FromBase64Text("KAA=") + sql + StringUtil.FromBase64Text("KQAgAHQA");
                sql = StringUtil.FromBase64Text("UwBFAEwARQBDAFQAIABUAE8AUAAgAA==") + pageSize + StringUtil.FromBase64Text("IAAqACAARgBSAE8ATQAgAA==") + sql + StringUtil.FromBase64Text("IABXAEgARQBSAEUAIAA=") + orderField + StringUtil.FromBase64Text("") + orderField + StringUtil.FromBase64Text("KQAgAGYAcgBvAG0AIAAoAFMARQBMAEUAQwBUACAAVABPAFAAIAA=") + pageSize * (pageIndex - 1) + StringUtil.FromBase64Text("IAA=") + orderField + StringUtil.FromBase64Text("IABGAFIATwBNACAA") + sql + StringUtil.FromBase64Text("KQB0ADEAKQA=");
            }
            return sql;
        }

        //根据排序字段获取选择的排序
        public static string BuildSortedCountQuery(string sql, int pageIndex, int pageSize, string orderField, Level level)
        {
            bool hasPreviousPages = pageIndex >= 2;
            if (hasPreviousPages)
            {
                switch (level)
                {
                    case Level.None:
                        {
                            sql = StringUtil.FromBase64Text("KAA=") + sql + StringUtil.FromBase64Text("KQAgAHQA");
                            sql = StringUtil.FromBase64Text("UwBFAEwARQBDAFQAIABUAE8AUAAgAA==") + pageSize + StringUtil.FromBase64Text("IAAqACAARgBSAE8ATQAgAA==") + sql + StringUtil.FromBase64Text("IABXAEgARQBSAEUAIAA=") + orderField + StringUtil.FromBase64Text("IABOAE8AVAAgAEkATgAgACgAUwBFAEwARQBDAFQAIABUAE8AUAAgAA==") + pageSize * (pageIndex - 1) + StringUtil.FromBase64Text("IAA=") + orderField + StringUtil.FromBase64Text("IABGAFIATwBNACAA") + sql + StringUtil.FromBase64Text("KQA=");
                            break;
                        }
                    case Level.Low:
                        {
                            sql = StringUtil.FromBase64Text("KAA=") + sql + StringUtil.FromBase64Text("KQAgAHQA");
                            sql = StringUtil.FromBase64Text("UwBFAEwARQBDAFQAIABUAE8AUAAgAA==") + pageSize + StringUtil.FromBase64Text("IAAqACAARgBSAE8ATQAgAA==") + sql + StringUtil.FromBase64Text("IABXAEgARQBSAEUAIAA=") + orderField + StringUtil.FromBase64Text("") + orderField + StringUtil.FromBase64Text("KQAgAGYAcgBvAG0AIAAoAFMARQBMAEUAQwBUACAAVABPAFAAIAA=") + pageSize * (pageIndex - 1) + StringUtil.FromBase64Text("IAA=") + orderField + StringUtil.FromBase64Text("IABGAFIATwBNACAA") + sql + StringUtil.FromBase64Text("KQB0ADEAKQA=");
                            break;
                        }
                    case Level.High:
                        {
                            sql = StringUtil.FromBase64Text("KAA=") + sql + StringUtil.FromBase64Text("KQAgAHQA");
                            sql = StringUtil.FromBase64Text("UwBFAEwARQBDAFQAIABUAE8AUAAgAA==") + pageSize + StringUtil.FromBase64Text("IAAqACAARgBSAE8ATQAgAA==") + sql + StringUtil.FromBase64Text("IABXAEgARQBSAEUAIAA=") + orderField + StringUtil.FromBase64Text("") + orderField + StringUtil.FromBase64Text("KQAgAGYAcgBvAG0AIAAoAFMARQBMAEUAQwBUACAAVABPAFAAIAA=") + pageSize * (pageIndex - 1) + StringUtil.FromBase64Text("IAA=") + orderField + StringUtil.FromBase64Text("IABGAFIATwBNACAA") + sql + StringUtil.FromBase64Text("KQB0ADEAKQA=");
                            break;
                        }
                }
                return sql;
            }
            sql = StringUtil.FromBase64Text("") + pageSize + StringUtil.FromBase64Text("IAAqACAAZgByAG8AbQAgACgA") + sql + StringUtil.FromBase64Text("KQAgAHQA");
            return sql;
        }
    }
}
