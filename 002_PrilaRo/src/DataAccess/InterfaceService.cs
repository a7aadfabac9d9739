using System;
using System.Data;
using System.Data.SqlClient;
using Models2;
using App.Data;
using DataAccess2;

namespace DataAccess
{
    public partial class InterfaceService
    {
        private string[] columns;
        private ConfigurationRecord record;
        private string fieldList = TextCodec.Decode("aQBpAGMALgBJAG4AdABlAHIAZgBhAGMAZQBJAEQALABpAGkAYwAuAEkAbgB0AGUAcgBmAGEAYwBlAEMAbwBkAGUALABpAGkAYwAuAEkAbgB0AGUAcgBmAGEAYwBlAE4AYQBtAGUALABpAGkAYwAuAEUAbgBjAG8AZABlACwAYwBhAHMAZQAgAGkAaQBjAC4ATgBvAFUAcwBlAHIAQQBkAGQAIAB3AGgAZQBuACAAMQAgAHQAaABlAG4AIAAnAC9mJwAgAGUAbABzAGUAIAAnACZUJwAgAGUAbgBkACAATgBvAFUAcwBlAHIAQQBkAGQALABjAGEAcwBlACAAaQBpAGMALgBTAHQAYQB0AGUASQBEACAAdwBoAGUAbgAgADEAIAB0AGgAZQBuACAAJwAJZ0hlJwAgAGUAbABzAGUAIAAnAOBlSGUnACAAZQBuAGQAIABTAHQAYQB0AGUASQBEAA==");

        private string tableSql = TextCodec.Decode("");
        private SqlRecordStore store = new SqlRecordStore();


        private readonly LevelState levelState = LevelState.High;

        public InterfaceService(string[] colList)
        {
            this.columns = colList;

        }

        public InterfaceService(ConfigurationRecord obj)
        {
            record = obj;
        }
        public InterfaceService(string[] colList, ConfigurationRecord obj)
        {
            this.columns = colList;
            record = obj;
        }

        public InterfaceService()
        {
        }

        public readonly int DefaultPageSize = 0;

        private int defaultIndex = 0;

        public string Insert(EndpointConfig item)
        {
            if (string.IsNullOrEmpty(item.StateId))
            {
                item.StateId = defaultIndex.ToString();
            }

            string check = this.store.CheckInterfaceCode(null, item);
            if (!string.IsNullOrEmpty(check))
            {
                return check;
            }

            using (SqlConnection conn = SqlHelper.CreateConnection())
            {
                conn.Open();
                try
                {
                    return this.store.BuildInterfaceCommand(null, conn, item);
                }
                catch (Exception e)
                {
                    return e.Message;
                }
                finally
                {
                    conn.Close();
                }
            }
        }
        /// <summary>
        /// 执行事务-增,加,改
        /// </summary>
        /// <param name="item">实例</param>
        /// <returns></returns>
        public string UpdateInterface(EndpointConfig item)
        {
            string result = this.store.CheckInterfaceCodeAndId(null, item);
            if (!string.IsNullOrEmpty(result))
            {
                return result;
            }

            using (SqlConnection conn = SqlHelper.CreateConnection())
            {
                conn.Open();
                SqlTransaction tran = conn.BeginTransaction();

                try
                {
                    result = this.store.BuildInterfaceUpdateCommand(tran, null, item);
                    if (item.InterfaceId != item.OriginalInterfaceId && string.IsNullOrEmpty(result))
                    {
                        result = this.store.ValidateTransaction(tran, item.InterfaceId, item.OriginalInterfaceId);
                    }
                    if (!string.IsNullOrEmpty(result))
                    {
                        tran.Rollback();
                    }
                    else
                    {
                        tran.Commit();
                    }

                    return result;
                }
                catch (Exception err)
                {
                    tran.Rollback();
                    return err.Message;
                }
                finally
                {
                    conn.Close();
                }

            }
        }

        public string Delete(string id)
        {
            return this.store.RunInTransaction(id);
        }

        public EndpointConfig Load(string id)
        {
            return this.store.ReadInterfaceRecord(null, id);
        }

        public string Count(EndpointConfig item)
        {
            SqlCommandContext wkey = BuildWhere(item);

            return this.store.ExecuteStringScalarWithParams(null,
                wkey.WhereSql, wkey.Parameters);
        }

        public DataSet QueryPage(EndpointConfig item,
            int pageIndex, int pageSize)
        {
            SqlCommandContext wkey = BuildWhere(item);


            return this.store.FillDataSetWithCacheMode(null, fieldList, tableSql, wkey.WhereSql, wkey.Parameters,
                pageIndex, pageSize, TextCodec.Decode("SQBuAHQAZQByAGYAYQBjAGUASQBEAA=="), levelState);
        }

        public DataSet QueryPageMode(EndpointConfig item,
            int pageIndex, int pageSize, string orderName, LevelState orderType)
        {
            SqlCommandContext wkey = BuildWhere(item);

            return this.store.FillDataSetWithCacheMode(null, fieldList, tableSql, wkey.WhereSql, wkey.Parameters,
                pageIndex, pageSize, orderName, orderType);
        }

        public DataSet QueryByText(EndpointConfig item, string whereEnd)
        {
            SqlCommandContext wkey = BuildWhere(item);

            return this.store.FillDataSetWithOrder(null, fieldList, tableSql, wkey.WhereSql, wkey.Parameters, whereEnd);
        }

        /// <summary>
        /// 绑定默认接口列表
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public DataSet QueryAll(EndpointConfig item)
        {
            SqlCommandContext wkey = BuildWhere(item);
            return this.store.FillDataSetByText(null, fieldList, tableSql, wkey.WhereSql, wkey.Parameters);

        }

        public DataSet QueryText(string where)
        {
            return store.FillDataSetByCommand(null, where, null);
        }

        public DataSet QueryById(string interfaceId)
        {
            SqlParameter[] parameters ={
			    new SqlParameter(TextCodec.Decode("QABJAG4AdABlAHIAZgBhAGMAZQBJAEQA"), interfaceId)
            };

            return this.store.FillDataSetByText(null, fieldList, tableSql,
                TextCodec.Decode("aQBpAGMALgBJAG4AdABlAHIAZgBhAGMAZQBJAEQAIAA9AEAASQBuAHQAZQByAGYAYQBjAGUASQBEAA=="),
                parameters);
        }

        public DataSet QueryFiltered(EndpointConfig item,
            int pageIndex, int pageSize, string fieldList)
        {
            SqlCommandContext wkey = BuildWhere(item);
            return this.store.FillDataSetWithSort(null, this.fieldList, tableSql, wkey.WhereSql,
                wkey.Parameters, pageIndex, pageSize, fieldList);
        }



        public string SaveAll(string interfaceID, TextResolver resolver, ConfigurationRecord item)
        {
            using (SqlConnection conn = SqlHelper.CreateConnection())
            {
                conn.Open();
                SqlTransaction tran = conn.BeginTransaction();
                try
                {
                    string result = SaveAllInTransaction(tran, interfaceID, resolver, item);
                    if (!string.IsNullOrEmpty(result))
                    {
                        tran.Rollback();
                    }
                    else
                    {
                        tran.Commit();
                    }
                    return result;
                }
                catch (Exception err)
                {
                    tran.Rollback();
                    return "" + err.Message;
                }
                finally
                {
                    conn.Close();
                }
            }
        }


        public string SaveAllInTransaction(SqlTransaction trans, string interfaceID, TextResolver resolver, ConfigurationRecord item)
        {
            InterfaceService service = new InterfaceService();
            EndpointConfig config = service.Load(interfaceID);
            if (config.InterfaceId == null)
            {
                return TextCodec.Decode("");
            }

            if (config.StateId != TextCodec.Decode("MQA="))
            {
                string message = TextCodec.Decode("5YulY+NTgXlia6VjZVEsAKVj41MNVPB5Ok4=");
                string interfaceName = config.InterfaceName;

                return message + interfaceName;
            }

            int passed = 0;
            if (!string.IsNullOrEmpty(config.CheckKey))
            {
                string checkValue = resolver.Resolve(config.CheckKey);
                if (checkValue != TextCodec.Decode("MQA="))
                {
                    return TextCodec.Decode("");
                }
                passed++;
            }
            if (!string.IsNullOrEmpty(config.VerifyUrl))
            {
                string url = resolver.Resolve(config.VerifyUrl);
                string response = WebHelpers.FetchUrl(url, config.Encoding);
                if (response != config.VerifyValue)
                {
                    return TextCodec.Decode("");
                }
                passed++;
            }
            if (passed == 0)
            {
                return TextCodec.Decode("");
            }

            string userCode = resolver.Resolve(config.UserCodeKey);
            string userName = resolver.Resolve(config.UserNameKey);
            if (string.IsNullOrEmpty(userCode))
            {
                return TextCodec.Decode("");
            }

            SqlBuilder builder = new SqlBuilder();
            item.UserCode = userCode;
            string existing = builder.SaveUserCodeParameter(trans, item);
            if (string.IsNullOrEmpty(existing))
            {
                if (config.AllowAdd != TextCodec.Decode("MQA="))
                {
                    return TextCodec.Decode("KHU3Yg1OWFsoVw==");
                }

                item.IsSystem = TextCodec.Decode("MAA=");
                item.IsActive = TextCodec.Decode("MQA=");
                item.UserType = TextCodec.Decode("MwA=");
                item.Password = TextCodec.Decode("MQAyADMANAA1ADYA");
                item.IsDep = TextCodec.Decode("MAA=");
                item.RelatedOrgan = TextCodec.Decode("MAA=");
                item.IsOrgan = TextCodec.Decode("MAA=");
                item.IsDepart = TextCodec.Decode("MAA=");
                item.IsAll = TextCodec.Decode("MAA=");
                item.StateId = TextCodec.Decode("MQA=");
                item.ShowMyStatis = TextCodec.Decode("MAA=");
                item.UserName = userName;
                item.UserSet = TextCodec.Decode("MAA=");
                item.DepartSet = TextCodec.Decode("MAA=");
                item.NoUserAdd = TextCodec.Decode("MQA=");
                item.SysUserDepart = "";
                item.SysUserRole = "";
                item.CodeSet = "";
                item.IsPath = TextCodec.Decode("MAA=");
                item.KeyNumber = TextCodec.Decode("MwA=");

                string userId = builder.Insert(trans, item);
                if (!WebHelpers.IsDecimal(userId))
                {
                    return userId;
                }

                item.RoleId = TextCodec.Decode("MQA=");
                builder.AddUserToGroups(trans, userId, item.RoleId, TextCodec.Decode("LQAxAA=="));
            }

            item.HomeUrl = config.ToUrl;

            return "";
        }
        /// <summary>
        /// The condition and parameters the queries add to their own: none is built here (the tables the
        /// queries name give their columns aliases of their own), so every row is selected, as in the services
        /// whose builder is reserved.
        /// </summary>
        private SqlCommandContext BuildWhere(EndpointConfig item)
        {
            return new SqlCommandContext();
        }

        #region The names the pages call these members by
        public string Add(EndpointConfig item) { return this.Insert(item); }
        public string Update(EndpointConfig item) { return this.UpdateInterface(item); }
        public string Del(string id) { return this.Delete(id); }
        public EndpointConfig GetDataInfo(string id) { return this.Load(id); }
        public string GetInfosCount(EndpointConfig item) { return this.Count(item); }
        public DataSet GetInfos(EndpointConfig item, int pageIndex, int pageSize) { return this.QueryPage(item, pageIndex, pageSize); }
        #endregion
    }
}
