using System;
using System.Data.SqlClient;

namespace DataAccess
{
    public class SqlDataService2
    {
        public string GetNextSortNumber()
        {
            return subjectUserDao.GetNextSortNumber();
        }
        private Models2.ConfigurationRecord configuration;

        private string[] authorizations;
        private DataAccess2.SubjectUserDao subjectUserDao = new DataAccess2.SubjectUserDao();
        public readonly int DefaultFlags = 0;
        private readonly App.Data.LevelState levelState = App.Data.LevelState.High;


        public SqlDataService2(string[] authorizations)
        {
            this.authorizations = authorizations;

        }

        public SqlDataService2(Models2.ConfigurationRecord configuration)
        {
            this.configuration = configuration;
        }

        public SqlDataService2(string[] authorizations, Models2.ConfigurationRecord configuration)
        {
            this.authorizations = authorizations;
            this.configuration = configuration;
        }



        public SqlDataService2()
        {
        }
        #region 部门管理

        public void ChangeSortOrder(string id, int sortNumber, string condition)
        {
            string tableName = TextCodec.DecodeBase64("UwBOAFIAZQBsAF8AUwB1AGIAagBlAGMAdABFAGQAaQB0AFUAcwBlAHIAIAByAHMAZQA=");
            string keyField = TextCodec.DecodeBase64("SQBEAA==");
            string sortField = TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA=");
            if (this.levelState == App.Data.LevelState.Low)
                App.Data.QueryBuilder.ChangeSortOrder(tableName, keyField, id, sortField, sortNumber, condition);
            else
                App.Data.QueryBuilder.ChangeSortOrder(tableName, keyField, id, sortField, -sortNumber, condition);
        }
        public void ChangeSortOrder(string id, int sortNumber, Models2.AddressTriple item)
        {
            App.Data.SqlCommandContext context = this.BuildCommandContext(item);
            string tableName = TextCodec.DecodeBase64("UwBOAFIAZQBsAF8AUwB1AGIAagBlAGMAdABFAGQAaQB0AFUAcwBlAHIAIAByAHMAZQA=");
            string keyField = TextCodec.DecodeBase64("SQBEAA==");
            string sortField = TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA=");
            if (this.levelState == App.Data.LevelState.Low)
                App.Data.QueryBuilder.ChangeSortOrder(tableName, keyField, id, sortField, sortNumber, context.ProcedureName, context.Parameters);
            else
                App.Data.QueryBuilder.ChangeSortOrder(tableName, keyField, id, sortField, -sortNumber, context.ProcedureName, context.Parameters);
        }
        ///  修改指定部门信息
        public string Insert(Models2.AddressTriple item)
        {
            string result = this.subjectUserDao.ValidateInsert(item);
            if (!string.IsNullOrEmpty(result)) return result;
            if (string.IsNullOrEmpty(item.CompanyId)) //如果 CompanyId 为空
                item.CompanyId = this.configuration.CompanyId;
            SqlConnection conn = App.Data.SqlHelper.CreateConnection();
            conn.Open();
            try
            {
                return this.subjectUserDao.Insert(conn, item);
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            finally
            {
                conn.Close();
            }
        }
        public string Update(Models2.AddressTriple item)
        {
            string result = this.subjectUserDao.ValidateUpdate(item);
            if (!string.IsNullOrEmpty(result)) return result;
            if (string.IsNullOrEmpty(item.CompanyId)) //如果 CompanyId 为空
                item.CompanyId = this.configuration.CompanyId;
            SqlConnection conn = App.Data.SqlHelper.CreateConnection();
            conn.Open();
            SqlTransaction sqlTransaction = conn.BeginTransaction();
            try
            {
                result = this.subjectUserDao.Update(sqlTransaction, item);
                if (string.IsNullOrEmpty(result) && item.Name != item.OriginalName)   //部门名称与原部门名称相同为名称不做验证
                    result = this.subjectUserDao.ChangeId(sqlTransaction, item.Name, item.OriginalName);
                if (string.IsNullOrEmpty(result))
                    sqlTransaction.Commit();
                else
                    sqlTransaction.Rollback();
                return result;
            }
            catch (Exception ex)
            {
                sqlTransaction.Rollback();
                return ex.Message;
            }
            finally
            {
                conn.Close();
            }
        }
        ///  删除指定的部门信息
        public string Delete(string id)
        {
            return this.subjectUserDao.Delete(id);
        }
        public string DeleteOrSetState(string ids, string newSortNumber)
        {
            if (string.IsNullOrEmpty(newSortNumber)) return "新序号不为空";
            string[] idArray = ids.Split(new char[1] { ',' });
            int Count = idArray.Length;
            using (SqlConnection conn = App.Data.SqlHelper.CreateConnection())
            {
                System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
                conn.Open();

                SqlTransaction sqlTransaction = conn.BeginTransaction();
                try
                {
                    for (int i = 0; i < Count; i++)
                    {
                        string result;
                        if (newSortNumber == TextCodec.DecodeBase64("OQA5AA=="))
                        {
                            result = this.subjectUserDao.Delete(idArray[i]);
                            if (!string.IsNullOrEmpty(result))
                            {
                                sqlTransaction.Rollback();
                                return result;
                            }
                            continue;
                        }
                        result = this.subjectUserDao.UpdateState(sqlTransaction, idArray[i], newSortNumber);
                        if (!string.IsNullOrEmpty(result))
                            stringBuilder.AppendLine(TextCodec.DecodeBase64("cGVuYw==") + idArray[i] + "：" + result);
                    }
                    sqlTransaction.Commit();
                }
                catch
                {
                    sqlTransaction.Rollback();
                }
                if (stringBuilder.Length != 0)
                    stringBuilder.Insert(0, "以下记录排序失败：");
                return stringBuilder.ToString();
            }
        }

        ///  查找指定部门信息
        public Models2.AddressTriple Load(string id)
        {
            return this.subjectUserDao.Load(id);
        }
        public string Count(Models2.AddressTriple item)
        {
            App.Data.SqlCommandContext context = this.BuildCommandContext(item);
            return this.subjectUserDao.Count(context.ProcedureName, context.Parameters);
        }

        ///  根据条件返回部门列表
        public System.Data.DataSet GetPage(Models2.AddressTriple item, int pageIndex, int pageSize)
        {
            string prefix = "";
            string tableName = TextCodec.DecodeBase64("UwBOAFIAZQBsAF8AUwB1AGIAagBlAGMAdABFAGQAaQB0AFUAcwBlAHIAIAByAHMAZQA=");
            App.Data.SqlCommandContext context = this.BuildCommandContext(item);
            return this.subjectUserDao.GetPagedDataSet(prefix, tableName, context.ProcedureName, context.Parameters, pageIndex, pageSize, TextCodec.DecodeBase64("SQBEAA=="), this.levelState);


        }

        ///  根据条件返回部门列表
        public System.Data.DataSet GetPage(Models2.AddressTriple item, int pageIndex, int pageSize, string sortField, App.Data.LevelState level)
        {
            string prefix = "";
            string tableName = TextCodec.DecodeBase64("UwBOAFIAZQBsAF8AUwB1AGIAagBlAGMAdABFAGQAaQB0AFUAcwBlAHIAIAByAHMAZQA=");
            App.Data.SqlCommandContext context = this.BuildCommandContext(item);
            return this.subjectUserDao.GetPagedDataSet(prefix, tableName, context.ProcedureName, context.Parameters, pageIndex, pageSize, sortField, level);


        }
        ///  根据条件返回部门列表
        public System.Data.DataSet GetList(Models2.AddressTriple item)
        {
            string prefix = "";
            string tableName = TextCodec.DecodeBase64("UwBOAFIAZQBsAF8AUwB1AGIAagBlAGMAdABFAGQAaQB0AFUAcwBlAHIAIAByAHMAZQA=");
            App.Data.SqlCommandContext context = this.BuildCommandContext(item);
            return this.subjectUserDao.GetDataSet(prefix, tableName, context.ProcedureName, context.Parameters);
        }
        ///  返回执行SQL的部门视图list
        public System.Data.DataSet FillByIdentifier(string id)
        {
            string prefix = "";
            string tableName = TextCodec.DecodeBase64("UwBOAFIAZQBsAF8AUwB1AGIAagBlAGMAdABFAGQAaQB0AFUAcwBlAHIAIAByAHMAZQA=");
            string condition = TextCodec.DecodeBase64("cgBzAGUALgBJAEQAIAA9AEAASQBEAA==");
            return this.subjectUserDao.GetDataSet(prefix, tableName, condition, new SqlParameter[1] { new SqlParameter(TextCodec.DecodeBase64("QABJAEQA"), id) });
        }

        ///  根据条件返回部门列表
        public System.Data.DataSet FillPaged(Models2.AddressTriple item, int pageIndex, int pageSize, string orderBy)
        {
            string prefix = "";
            string tableName = TextCodec.DecodeBase64("UwBOAFIAZQBsAF8AUwB1AGIAagBlAGMAdABFAGQAaQB0AFUAcwBlAHIAIAByAHMAZQA=");
            App.Data.SqlCommandContext context = this.BuildCommandContext(item);
            return this.subjectUserDao.GetPagedDataSetBuilt(prefix, tableName, context.ProcedureName, context.Parameters, pageIndex, pageSize, orderBy);
        }
        #endregion
        #region 未来保留未启用

        private App.Data.SqlCommandContext BuildCommandContext(Models2.AddressTriple item)
        {
            App.Data.SqlCommandContext context = new App.Data.SqlCommandContext();
            return context;
        }
        #endregion
    }
}
