using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Models;
using SqlHelper = App.Data.SqlHelper;

namespace ExamMarking
{
    /// <summary>
    /// 打字练习试卷（表 SNP_TypedPaper，主键 TypedPaperID）的数据存取类：查询、添加、修改、删除、排序、
    /// 批量操作，以及可练习用户（列 TypedPaperUser，逗号分隔的用户编号）。
    /// </summary>
    public class RecordRepository : DataAccess2.TableAccess
    {
        private static readonly string[] Columns = new string[] {
            "TypedBankID", "PeriodStart", "PeriodEnd", "AllowExamCount", "CostNetMoney", "CreditGet", "TypedPaperUser", "SortNum" };

        private string[] settings;
        private UserContext userContext;

        public RecordRepository()
            : base("SNP_TypedPaper", "TypedPaperID")
        {
        }

        public RecordRepository(string[] settings, UserContext userContext)
            : this()
        {
            this.settings = settings;
            this.userContext = userContext;
        }

        /// <summary>
        /// 在事务中添加一份试卷，排序号取最大值加一。
        /// </summary>
        /// <returns>添加的记录数，或错误信息</returns>
        public string SaveWithTransaction(RecordRequest request)
        {
            SqlConnection connection = SqlHelper.CreateConnection();
            connection.Open();
            SqlTransaction transaction = connection.BeginTransaction();
            try
            {
                string result = this.Insert(null, transaction, Columns, Values(request, this.NextValue(transaction, "SortNum")));
                if (App.Data2.PasswordHasher.IsNumber(result))
                    transaction.Commit();
                else
                    transaction.Rollback();
                return result;
            }
            catch (Exception e)
            {
                transaction.Rollback();
                return e.Message;
            }
            finally
            {
                connection.Close();
            }
        }

        /// <summary>
        /// 修改编号为 TypedPaperIDHide 的试卷。
        /// </summary>
        /// <returns>成功时为空，否则为错误信息</returns>
        public string ReplaceRecord(RecordRequest request)
        {
            SqlConnection connection = SqlHelper.CreateConnection();
            connection.Open();
            try
            {
                return this.Update(connection, null, Columns, Values(request, null), request.TypedPaperIDHide);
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

        /// <summary>
        /// 删除一份试卷。
        /// </summary>
        public string ResolveKey(string id)
        {
            return this.DeleteInTransaction(id);
        }

        /// <summary>
        /// 批量操作：在一个事务中，删除状态删除每条记录，其它状态设到每条记录上。
        /// </summary>
        public string JoinIdentifiers(string ids, string state)
        {
            return DataAccess.BatchRunner.Run(ids, state, this.Delete, this.ChangeState);
        }

        /// <summary>
        /// 按查询条件把试卷上移（-1）或下移（1）一位。
        /// </summary>
        public void ChangeSortOrder(string id, int step, RecordRequest search)
        {
            ArrayList parameters = new ArrayList();
            string where = Condition(search, parameters);
            App.Data2.QueryScripts.ApplyTableUpdate(this.TableName, this.KeyColumn, id, "SortNum", step, where,
                (SqlParameter[])parameters.ToArray(typeof(SqlParameter)));
        }

        /// <summary>
        /// 根据编号取试卷；没有时各值为空。
        /// </summary>
        public RecordRequest LookupRequest(string id)
        {
            RecordRequest request = new RecordRequest();
            Fill(request, this.LoadRow(null, id));
            return request;
        }

        /// <summary>
        /// 试卷的可练习用户。
        /// </summary>
        public string ReadValue(string id)
        {
            return Scalar(null, "select TypedPaperUser from SNP_TypedPaper where TypedPaperID=@TypedPaperID", Parameter("@TypedPaperID", id));
        }

        /// <summary>
        /// 保存试卷的可练习用户。
        /// </summary>
        /// <returns>成功时为空，否则为错误信息</returns>
        public string RunCommand(string id, string users)
        {
            int changed = SqlHelper.ExecuteNonQuery(SqlHelper.GetConnectionString(), CommandType.Text,
                "update SNP_TypedPaper set TypedPaperUser=@TypedPaperUser where TypedPaperID=@TypedPaperID",
                Parameter("@TypedPaperUser", users), Parameter("@TypedPaperID", id));
            return changed == 1 ? "" : "记录不存在：" + id;
        }

        /// <summary>
        /// 符合查询条件的试卷数。
        /// </summary>
        public string ExecuteWithParameters(RecordRequest search)
        {
            ArrayList parameters = new ArrayList();
            string where = Condition(search, parameters);
            return this.Count(null, where, (SqlParameter[])parameters.ToArray(typeof(SqlParameter)));
        }

        /// <summary>
        /// 符合查询条件的一页试卷，按排序号排列。
        /// </summary>
        public DataSet GetPagedRecords(RecordRequest search, int pageIndex, int pageSize)
        {
            ArrayList parameters = new ArrayList();
            string where = Condition(search, parameters);
            parameters.Add(new SqlParameter("@FirstRow", (pageIndex - 1) * pageSize + 1));
            parameters.Add(new SqlParameter("@LastRow", pageIndex * pageSize));
            return SelectText(null, "select TypedPaperID,PeriodStart,PeriodEnd,AllowExamCount,CostNetMoney,CreditGet from"
                + " (select row_number() over (order by SortNum, TypedPaperID) as RowNumber,* from SNP_TypedPaper" + Where(where) + ") t"
                + " where RowNumber between @FirstRow and @LastRow order by RowNumber",
                (SqlParameter[])parameters.ToArray(typeof(SqlParameter)));
        }

        /// <summary>
        /// 查询条件：开始时间不早于、结束时间不晚于所给的时间。
        /// </summary>
        private static string Condition(RecordRequest search, ArrayList parameters)
        {
            StringBuilder where = new StringBuilder();
            if (!string.IsNullOrEmpty(search.PeriodStart))
            {
                where.Append(" and PeriodStart>=@PeriodStart");
                parameters.Add(Parameter("@PeriodStart", search.PeriodStart));
            }
            if (!string.IsNullOrEmpty(search.PeriodEnd))
            {
                where.Append(" and PeriodEnd<=@PeriodEnd");
                parameters.Add(Parameter("@PeriodEnd", search.PeriodEnd));
            }
            return where.Length == 0 ? "" : where.ToString(5, where.Length - 5);
        }

        private static string[] Values(RecordRequest request, string sortNum)
        {
            return new string[] {
                request.TypedBankID, request.PeriodStart, request.PeriodEnd, request.AllowExamCount, request.CostNetMoney,
                request.CreditGet, request.TypedPaperUser, sortNum };
        }
    }
}
