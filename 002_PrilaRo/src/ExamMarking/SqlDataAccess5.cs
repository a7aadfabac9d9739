using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using Models;
using App.Data2; 
using UserDataAccess;
using SqlHelper = App.Data2.SqlHelper;

namespace ExamMarking
{
    public class SqlDataAccess5
    {
        #region 变量  
        string[] m_dbItems;
        UserContext item;
        DataStore2 db = new DataStore2();
        readonly Level iDbProviderType = Level.High;
        public readonly int retries = 0;
        #endregion

        #region 构造方法
        /// <summary>
        /// 使用的是数据库配置的方式
        /// </summary>
        /// <param name="Items">初始化数据库必要的信息</param> 
        public SqlDataAccess5(string[] Items)
        {
            m_dbItems = Items;
        }
        /// <summary>
        /// 普通的方式
        /// </summary>
        /// <param name="item">服务器端的数据库连接</param>
        public SqlDataAccess5(UserContext item)
        {
            this.item = item;
        }
        /// <summary>
        /// 使用的是传入参数的方式
        /// </summary>
        /// <param name="Items">初始化数据库必要的信息</param>
        /// <param name="item">服务器端的数据库连接(可为null)</param>
        public SqlDataAccess5(string[] Items, UserContext item)
        {
            this.db = new DataStore2();
            this.iDbProviderType = Level.High;
            this.retries = 0;
            this.m_dbItems = Items;
            this.item = item;
        }
        public SqlDataAccess5()
        {
        }
        #endregion

        #region 方法
        public void ChangeSortOrder(string tableName, int sortValue, string content)
        {
            Level b = this.iDbProviderType;
            if (b == Level.High)
            {
                QueryScripts.ApplyTableUpdate("", StringUtil.FromBase64Text("SQBEAA=="), tableName, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), sortValue, content);
                return;
            }
            QueryScripts.ApplyTableUpdate("", StringUtil.FromBase64Text("SQBEAA=="), tableName, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), -sortValue, content);
        }
        public void ChangeSortOrder(string tableName, int sortValue, Models.QueryRequest10 request)
        {
            App.Data2.CommandSpec tuple = this.BuildCommand(request);
            switch (this.iDbProviderType == Level.High ? 1 : 0)
            {
                case 1:
                    {
                        QueryScripts.ApplyTableUpdate("", StringUtil.FromBase64Text("SQBEAA=="), tableName, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), sortValue, tuple.QueryText, tuple.Parameters);
                        return;
                    }
            }
            QueryScripts.ApplyTableUpdate("", StringUtil.FromBase64Text("SQBEAA=="), tableName, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), -sortValue, tuple.QueryText, tuple.Parameters);
        }
        public string GetNewId()
        {
            return db.GetLastArticleId();
        }
        /// <summary>
        /// 返回一个提示值，空表示成功
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public string Insert(Models.QueryRequest10 request)
        {
            string err = this.db.ValidateInsert(request);
            if (!string.IsNullOrEmpty(err))
                return err;
            System.Data.SqlClient.SqlConnection connection = SqlHelper.CreateConnection();
            connection.Open();
            try
            {
                return db.Insert(connection, request);
            }
            catch (Exception e)
            {
                return e.Message;
            }
            finally
            {
                connection.Close();
            }
        }
        public string Update(Models.QueryRequest10 request)
        {

            var err = this.db.ValidateUpdate(request);
            if (!string.IsNullOrEmpty(err))
            {
                return err;
            }

            var connection = SqlHelper.CreateConnection();
            connection.Open();
            var trans = connection.BeginTransaction();
            try
            {
                err = this.db.Update(trans, request);
                if (string.IsNullOrEmpty(err))
                {

                    if (request.OldKey != request.NewKey)
                    {
                        err = this.db.ChangeId(trans, request.OldKey,
                            request.NewKey);
                    }
                    if (string.IsNullOrEmpty(err))
                    {
                        trans.Commit();
                    }
                    else
                    {
                        trans.Rollback();
                    }
                }
                else
                {
                    trans.Rollback();
                }


                return err;
            }
            catch (Exception e)
            {
                trans.Rollback();
                return e.Message;
            }
            finally
            {
                connection.Close();
            }

        }
        public string Delete(string key)
        {
            return this.db.Delete(key);
        }
        public Models.QueryRequest10 Load(string key)
        {
            return db.Load(key);
        }
        public string Count(Models.QueryRequest10 request)
        {
            App.Data2.CommandSpec pars = this.BuildCommand(request);
            return db.Count(pars.QueryText, pars.Parameters);
        }
        public DataSet GetDataSet(Models.QueryRequest10 request, int startIndex, int pageSize)
        {
            string str = "";
            string str2 = "";
            App.Data2.CommandSpec tuple = this.BuildCommand(request);
            string qString = tuple.QueryText;
            SqlParameter[] parArray = tuple.Parameters;
            int w4y0 = startIndex;
            int vg9i2 = pageSize;
            return db.GetDataSet(str, str2, qString, parArray, w4y0, vg9i2, StringUtil.FromBase64Text("SQBEAA=="), this.iDbProviderType);  
        }
        public DataSet GetDataSet(Models.QueryRequest10 request, int startIndex, int pageSize, string orderField, App.Data2.Level level)
        {
            string str = "";
            App.Data2.CommandSpec tuple = this.BuildCommand(request);
            return this.db.GetDataSet(str, "", tuple.QueryText, tuple.Parameters, startIndex, pageSize, orderField, level);
        }
        public DataSet GetDataSet(Models.QueryRequest10 request)
        {
            string str = "";
            string str2 = "";
            App.Data2.CommandSpec tuple = this.BuildCommand(request);
            return this.db.GetDataSet(str, str2, tuple.QueryText, tuple.Parameters);
        }
        public DataSet GetDataSetById(string id)
        {
            string str = "";
            string str2 = "";
            SqlParameter[] sqlParameterArray = new SqlParameter[] { new SqlParameter(StringUtil.FromBase64Text("QABJAEQA"), id) };
            return this.db.GetDataSet(str, str2, "", sqlParameterArray);
        }
        public DataSet GetDataSetPaged(Models.QueryRequest10 request, int startIndex, int pageSize, string orderBy)
        {
            string str = "";
            string str2 = "";
            App.Data2.CommandSpec tuple = this.BuildCommand(request);
            string qString = tuple.QueryText;
            SqlParameter[] parArray = tuple.Parameters;
            int w4y = startIndex;
            int vg9 = pageSize;
            return this.db.GetDataSetPaged(str, str2, qString, parArray, w4y, vg9, orderBy);
        }

        App.Data2.CommandSpec BuildCommand(Models.QueryRequest10 request)
        {
            App.Data2.CommandSpec tuple = new App.Data2.CommandSpec();
            return tuple;
        }

        #endregion

    }
}
