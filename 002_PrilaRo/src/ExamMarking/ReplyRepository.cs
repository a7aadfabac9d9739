using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Data.SqlClient;


namespace ExamMarking
{
    public class ReplyRepository
    {
        public readonly int RetryCount = 0;
        private string[] args;
        private Models.UserContext userContext;
        private UserDataAccess.SqlDataStore dataStore = new UserDataAccess.SqlDataStore();

        private readonly App.Data2.Level level = 
            App.Data2.Level.High;

        public ReplyRepository(string[] args)
        {
            this.args = args;
        }
        public ReplyRepository(Models.UserContext userContext)
        {
            this.userContext = userContext;
        }
        public ReplyRepository(string[] args, Models.UserContext userContext): this()
        {
            this.args = args;
            this.userContext = userContext;
        }
        public ReplyRepository()
        {
        }
        public string GetNewId()
        {
            return this.dataStore.GetNextSortNumber();
        }



        public void ChangeSortOrder(string ids, int step, string condition)
        {
            if (level == App.Data2.Level.High)
            {
                App.Data2.QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAEkAXwBOAGUAdwBzAFIAZQBwAGwAeQAgAG4AcgA="), StringUtil.FromBase64Text(""),
                    ids, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), step, condition);
            }
            else
            {
                App.Data2.QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAEkAXwBOAGUAdwBzAFIAZQBwAGwAeQAgAG4AcgA="),
                    StringUtil.FromBase64Text(""), ids, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), -step, condition);
            }
        }
        public void ChangeSortOrder(string ids, int step, Models.ReplyInfo reply)
        {
            App.Data2.CommandSpec spec = CreateCommandSpec(reply);

            if (level == App.Data2.Level.High)
                App.Data2.QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAEkAXwBOAGUAdwBzAFIAZQBwAGwAeQAgAG4AcgA="),
                    StringUtil.FromBase64Text(""), ids, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), step, spec.WhereClause,
                    spec.Parameters);
            else
                App.Data2.QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAEkAXwBOAGUAdwBzAFIAZQBwAGwAeQAgAG4AcgA="),
                    StringUtil.FromBase64Text(""), ids, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), -step, spec.WhereClause,
                    spec.Parameters);
        }

        public string Insert(Models.ReplyInfo reply)
        {
            string validationError = this.dataStore.ValidateInsert(reply);
            if (!string.IsNullOrEmpty(validationError)) return validationError;
            using (
                SqlConnection connection = App.Data2.SqlHelper.CreateConnection())
            {
                connection.Open();
                try
                {
                    return this.dataStore.Insert(connection, reply);
                }
                catch (Exception ex)
                {
                    return ex.Message;
                }
                finally
                {
                    connection.Close();
                }
            }
        }
        public string Update(Models.ReplyInfo reply)
        {
            var error = this.dataStore.ValidateUpdate(reply);

            if (!string.IsNullOrEmpty(error)) return error;

            using (var connection = App.Data2.SqlHelper.CreateConnection())
            {
                connection.Open();
                var transaction = connection.BeginTransaction();

                try
                {
                    error = this.dataStore.Update(transaction, reply);

                    string sourceId = reply.SourceId;
                    if (sourceId != reply.TargetId && string.IsNullOrEmpty(error))
                    {
                        error = this.dataStore.ChangeId(transaction, reply.SourceId,
                            reply.TargetId);
                    }

                    if (string.IsNullOrEmpty(error)) transaction.Commit();
                    else transaction.Rollback();

                    return error;
                }
                catch (Exception ex)
                {
                    transaction.Rollback();
                    return ex.Message;
                }
                finally
                {
                    connection.Close();
                }
            }
        }
        public string Delete(string id)
        {
            return this.dataStore.Delete(id);
        }
        public string DeleteOrSetState(string idList, string mode)
        {
            if (!string.IsNullOrEmpty(mode))
            {
                string[] ids = idList.Split(',');

                int count = ids.Length;

                var connection = App.Data2.SqlHelper.CreateConnection();

                try
                {
                    StringBuilder messages;
                    messages = new System.Text.StringBuilder();
                    connection.Open();
                    var transaction = connection.BeginTransaction();

                    try
                    {
                        for (int j = 0; j < count; j++)
                        {
                            string error;

                            if (mode == StringUtil.FromBase64Text("OQA5AA=="))
                            {
                                error = this.dataStore.Delete(transaction, ids[j]);

                                if (!string.IsNullOrEmpty(error))
                                {
                                    transaction.Rollback();
                                    return error;
                                }
                            }
                            else
                            {
                                error = this.dataStore.UpdateState(transaction, ids[j], mode);
                            }

                            if (!string.IsNullOrEmpty(error))
                                messages.AppendLine(StringUtil.FromBase64Text("cGVuYw==") + ids[j] + StringUtil.FromBase64Text("") + error);
                        }

                        transaction.Commit();
                    }
                    catch (Exception ex)
                    {
                        transaction.Rollback();
                        return ex.Message;
                    }

                    if (messages.Length != 0)
                        messages.Insert(0, StringUtil.FromBase64Text(""));

                    return messages.ToString();
                }
                finally
                {
                    if (connection != null) connection.Dispose();
                }
            }

            return StringUtil.FromBase64Text("");
        }
        public Models.ReplyInfo Load(string id)
        {
            return this.dataStore.Load(id);
        }
        public string Count(Models.ReplyInfo reply)
        {
            App.Data2.CommandSpec spec = CreateCommandSpec(reply);
            return dataStore.Count(spec.WhereClause, spec.Parameters);
        }



        public DataSet LoadRepliesPage(Models.ReplyInfo reply, int pageIndex,
            int pageSize)
        {
            App.Data2.CommandSpec spec = CreateCommandSpec(reply);

            return this.dataStore.Select(StringUtil.FromBase64Text(""), StringUtil.FromBase64Text("UwBOAEkAXwBOAGUAdwBzAFIAZQBwAGwAeQAgAG4AcgA="), spec.WhereClause,
                    spec.Parameters, pageIndex, pageSize, StringUtil.FromBase64Text(""), this.level);
        }

        public DataSet LoadRepliesPageByMode(Models.ReplyInfo reply, int pageIndex,
            int pageSize, string orderBy, App.Data2.Level sortLevel)
        {
            App.Data2.CommandSpec spec = CreateCommandSpec(reply);

            return this.dataStore.Select(StringUtil.FromBase64Text(""), StringUtil.FromBase64Text("UwBOAEkAXwBOAGUAdwBzAFIAZQBwAGwAeQAgAG4AcgA="), spec.WhereClause,
                spec.Parameters, pageIndex, pageSize, orderBy, sortLevel);
        }
        public DataSet LoadReplies(Models.ReplyInfo reply)
        {
            App.Data2.CommandSpec spec = CreateCommandSpec(reply);

            return this.dataStore.Select(StringUtil.FromBase64Text(""), StringUtil.FromBase64Text("UwBOAEkAXwBOAGUAdwBzAFIAZQBwAGwAeQAgAG4AcgA="), spec.WhereClause,
                spec.Parameters);
        }
        public DataSet LoadReplyById(string replyId)
        {
            SqlParameter[] parameters = {
                new SqlParameter(StringUtil.FromBase64Text("QABOAGUAdwBzAFIAZQBwAGwAeQBJAEQA"), replyId)
            };

            return this.dataStore.Select(StringUtil.FromBase64Text(""), StringUtil.FromBase64Text("UwBOAEkAXwBOAGUAdwBzAFIAZQBwAGwAeQAgAG4AcgA="),
                StringUtil.FromBase64Text(
                    "bgByAC4ATgBlAHcAcwBSAGUAcABsAHkASQBEACAAPQBAAE4AZQB3AHMAUgBlAHAAbAB5AEkARAA="), parameters);
        }
        public DataSet LoadRepliesWithFilter(Models.ReplyInfo reply, int pageIndex,
            int pageSize, string filter)
        {
            App.Data2.CommandSpec spec = CreateCommandSpec(reply);

            return this.dataStore.Search(StringUtil.FromBase64Text(""), StringUtil.FromBase64Text("UwBOAEkAXwBOAGUAdwBzAFIAZQBwAGwAeQAgAG4AcgA="), spec.WhereClause,
                spec.Parameters, pageIndex, pageSize, filter);
        }
        private App.Data2.CommandSpec CreateCommandSpec(Models.ReplyInfo reply)
        {
            return new App.Data2.CommandSpec();
        }


        static ReplyRepository()
        {
        }
    }
}
