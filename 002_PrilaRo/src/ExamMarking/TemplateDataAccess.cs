/*
 * Reads and writes exam paper template records by building conditions and parameters and passing
 * them to a SqlDataLayer instance. Query methods share one pattern: encoded field and table text
 * is decoded at runtime, BuildCommand turns a PaperTemplateInfo into a condition string and
 * SqlParameter array, and the data layer runs it with no transaction. Insert and Update validate
 * first and return an error message string instead of throwing. Update also runs a follow-up id
 * change in the same transaction, committing only when both steps report no error.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using App.Data2;
using Models;
using UserDataAccess;
using SqlHelper = App.Data2.SqlHelper;

namespace ExamMarking
{
	/// <summary>
	/// 试卷模板对象TemplateDataAccess类
	/// </summary>
	public class TemplateDataAccess
	{
		private string[] _sqlKey;
		private UserContext _userContext;
		/// <summary>
		/// Each instance owns its own data layer object; every method below routes its database
		/// work through it.
		/// </summary>
		private SqlDataLayer _dataLayer=new SqlDataLayer();
		/// <summary>
		/// Fixed at High by its initializer and never reassigned, so ChangeSortOrder and the first
		/// paged Query always see High.
		/// </summary>
		private readonly Level _level=Level.High;
        public readonly int Timeout=0;
		#region 构造方法定义

		/// <summary>
		/// Only stores the key array; none of the methods below read it.
		/// </summary>
		public TemplateDataAccess(string[] key){
			_sqlKey=key;
		}
        public TemplateDataAccess(UserContext context)
		{
		    _userContext=context;
		}
        public TemplateDataAccess(string[] key,UserContext context)
		{
		    _sqlKey=key;
		    _userContext=context;
		}
		public TemplateDataAccess(){}
		#endregion

		#region 方法定义
		public string GetNewId()
		{			
			return _dataLayer.GetNewId(null);
		}
		
		/// <summary>
		/// Sends a sort-number update for one template through QueryScripts.ApplyTableUpdate, using
		/// the caller's raw condition text; the table, key column and sort column names are decoded
		/// from encoded text.
		/// </summary>
		public void ChangeSortOrder(string paperTemplateID,int value,string condition){
			// When the level is High the delta is passed as given, otherwise negated; for example
			// value 1 stays 1 under High and would become -1 otherwise.
			bool isHigh=_level==Level.High;
			if(isHigh){
				QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAEQAXwBQAGEAcABlAHIAVABlAG0AcABsAGEAdABlACAAcAB0AA=="), StringUtil.FromBase64Text("UABhAHAAZQByAFQAZQBtAHAAbABhAHQAZQBJAEQA"), paperTemplateID, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), value, condition);
			}else{
                QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAEQAXwBQAGEAcABlAHIAVABlAG0AcABsAGEAdABlACAAcAB0AA=="), StringUtil.FromBase64Text("UABhAHAAZQByAFQAZQBtAHAAbABhAHQAZQBJAEQA"), paperTemplateID, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), -value, condition);
			}
		}
        /// <summary>
        /// Same update as the overload above, but the condition and its parameters come from
        /// BuildCommand, so the filter is taken from the template object instead of raw text.
        /// </summary>
        public void ChangeSortOrder(string paperTemplateID, int value, PaperTemplateInfo data)
		{
			CommandSpec spec=BuildCommand(data);
			bool isHigh=_level==Level.High;
			if(isHigh){
				QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAEQAXwBQAGEAcABlAHIAVABlAG0AcABsAGEAdABlACAAcAB0AA=="), StringUtil.FromBase64Text("UABhAHAAZQByAFQAZQBtAHAAbABhAHQAZQBJAEQA"), paperTemplateID, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), value, spec.Condition, spec.Parameters);
			}else{
                QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAEQAXwBQAGEAcABlAHIAVABlAG0AcABsAGEAdABlACAAcAB0AA=="), StringUtil.FromBase64Text("UABhAHAAZQByAFQAZQBtAHAAbABhAHQAZQBJAEQA"), paperTemplateID, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), -value, spec.Condition, spec.Parameters);
			}
		}
		/// <summary>
		/// 校验后提交一条纪录
		/// </summary>
		/// <param name="data">被提交对象</param>
		/// <returns>错误信息</returns>
		public string Insert(PaperTemplateInfo data)
		{
            // A non-empty validation message ends the call before any connection is opened.
            string errMsg = _dataLayer.ValidateInsert(null, data);
			if(!string.IsNullOrEmpty(errMsg))return errMsg;
			string result;
			SqlConnection conn=SqlHelper.CreateConnection();
			// Open sits outside the try, so a failure to open propagates to the caller instead of
			// being returned as a message.
			conn.Open();
			try
			{
				result=_dataLayer.Insert(null,conn,data);
			}
			catch(System.Exception ex)
			{
				// Any exception from the insert is turned into its message, so callers only ever
				// see a string result.
				result=ex.Message;
			}
			finally
			{
				// Runs on success and failure alike so the connection is released in both cases.
				conn.Close();
			}
			return result;
		}
		/// <summary>
		/// 校验后在事务中更新一条纪录
		/// </summary>
		/// <param name="data">被更新对象</param>
		/// <returns>错误信息</returns>
        public string Update(PaperTemplateInfo data)
		{
			// Validation happens before a connection or transaction exists, so a rejected record
			// costs no database round trip.
			string errMsg=_dataLayer.ValidateUpdate(null,data);
			if(!string.IsNullOrEmpty(errMsg))return errMsg;
			SqlConnection conn=SqlHelper.CreateConnection();
			conn.Open();
			SqlTransaction sqlTransaction=conn.BeginTransaction();
			try
			{
				string result=_dataLayer.Update(sqlTransaction,null,data);
				// The id change runs only when the update reported no error and the two totals
				// differ; for example Total 100 and StrucTotal 90 trigger ChangeId(transaction,
				// 100, 90), while equal totals skip it.
				if(data.Total!=data.StrucTotal && string.IsNullOrEmpty(result)){
					result=_dataLayer.ChangeId(sqlTransaction,data.Total,data.StrucTotal);
				}
				// A non-empty result from either step rolls back both, so the record update never
				// persists without the id change it needed.
				if(!string.IsNullOrEmpty(result)){
					sqlTransaction.Rollback();
				}else{
					sqlTransaction.Commit();
				}
				return result;
			}
			catch(System.Exception ex)
			{
				// An exception from either step also undoes the whole transaction, and its message
				// becomes the return value.
				sqlTransaction.Rollback();
				return ex.Message;
			}
			finally
			{
				conn.Close();
			}
		}
        /// <summary>
        /// Delegates directly; no validation or transaction is set up here.
        /// </summary>
        public string Delete(string paperTemplateID)
        {
            return _dataLayer.Delete(paperTemplateID);
        }
        public PaperTemplateInfo Load(string paperTemplateID)
        {
            return _dataLayer.Load(null, paperTemplateID);
        }
		/// <summary>
		/// Counts rows matching the filter built from the template object, with no transaction.
		/// </summary>
		public string Count(PaperTemplateInfo data)
		{
            CommandSpec spec = BuildCommand(data);
            SqlTransaction sqlTran = null;
            return _dataLayer.Count(sqlTran, spec.Condition, spec.Parameters);
		}
		/// <summary>
		/// 查询
		/// </summary>
		/// <param name="data">查询条件</param>
		/// <returns>数据集</returns>
        public DataSet Query(PaperTemplateInfo data, int pageIndex, int pageSize)
		{
            // Column list and joined table text are decoded at runtime; the same pair is repeated
            // in each query overload below.
            string fields = StringUtil.FromBase64Text("cAB0AC4AUABhAHAAZQByAFQAZQBtAHAAbABhAHQAZQBJAEQALABwAHQALgBEAGkAZgBmAGkAYwB1AGwAdAB5AEkARAAsAGQAdAAuAEQAaQBmAGYAaQBjAHUAbAB0AHkATgBhAG0AZQAsAHAAdAAuAFAAYQBwAGUAcgBUAGUAbQBwAGwAYQB0AGUATgBhAG0AZQAsAHAAdAAuAFAAYQBwAGUAcgBTAGMAbwByAGUA");
			string tables = StringUtil.FromBase64Text("UwBOAEQAXwBQAGEAcABlAHIAVABlAG0AcABsAGEAdABlACAAcAB0ACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBEAF8ARABpAGYAZgBpAGMAdQBsAHQAeQAgAGQAdAAgAG8AbgAgAHAAdAAuAEQAaQBmAGYAaQBjAHUAbAB0AHkASQBEAD0AZAB0AC4ARABpAGYAZgBpAGMAdQBsAHQAeQBJAEQA");
            CommandSpec spec = BuildCommand(data);
            SqlTransaction sqlTran = null;
            // Pages with a fixed encoded order field and the class-wide level.
            return _dataLayer.Query(sqlTran, fields, tables, spec.Condition, spec.Parameters, pageIndex, pageSize, StringUtil.FromBase64Text("UABhAHAAZQByAFQAZQBtAHAAbABhAHQAZQBJAEQA"), _level);
		}
        /// <summary>
        /// Same as the overload above, but the caller chooses the order field and level.
        /// </summary>
        public DataSet Query(PaperTemplateInfo data, int pageIndex, int pageSize, string orderField, Level level)
		{
            string fields = StringUtil.FromBase64Text("cAB0AC4AUABhAHAAZQByAFQAZQBtAHAAbABhAHQAZQBJAEQALABwAHQALgBEAGkAZgBmAGkAYwB1AGwAdAB5AEkARAAsAGQAdAAuAEQAaQBmAGYAaQBjAHUAbAB0AHkATgBhAG0AZQAsAHAAdAAuAFAAYQBwAGUAcgBUAGUAbQBwAGwAYQB0AGUATgBhAG0AZQAsAHAAdAAuAFAAYQBwAGUAcgBTAGMAbwByAGUA");
			string tables = StringUtil.FromBase64Text("UwBOAEQAXwBQAGEAcABlAHIAVABlAG0AcABsAGEAdABlACAAcAB0ACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBEAF8ARABpAGYAZgBpAGMAdQBsAHQAeQAgAGQAdAAgAG8AbgAgAHAAdAAuAEQAaQBmAGYAaQBjAHUAbAB0AHkASQBEAD0AZAB0AC4ARABpAGYAZgBpAGMAdQBsAHQAeQBJAEQA");
            CommandSpec spec = BuildCommand(data);
            SqlTransaction sqlTran = null;
            return _dataLayer.Query(sqlTran, fields, tables, spec.Condition, spec.Parameters, pageIndex, pageSize, orderField, level);
		}
		/// <summary>
		/// 查询结构
		/// </summary>
		/// <param name="data">被查询对象</param>
		/// <returns>数据集</returns>
        public DataSet Query(PaperTemplateInfo data)
		{
            string fields = StringUtil.FromBase64Text("cAB0AC4AUABhAHAAZQByAFQAZQBtAHAAbABhAHQAZQBJAEQALABwAHQALgBEAGkAZgBmAGkAYwB1AGwAdAB5AEkARAAsAGQAdAAuAEQAaQBmAGYAaQBjAHUAbAB0AHkATgBhAG0AZQAsAHAAdAAuAFAAYQBwAGUAcgBUAGUAbQBwAGwAYQB0AGUATgBhAG0AZQAsAHAAdAAuAFAAYQBwAGUAcgBTAGMAbwByAGUA");
			string tables = StringUtil.FromBase64Text("UwBOAEQAXwBQAGEAcABlAHIAVABlAG0AcABsAGEAdABlACAAcAB0ACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBEAF8ARABpAGYAZgBpAGMAdQBsAHQAeQAgAGQAdAAgAG8AbgAgAHAAdAAuAEQAaQBmAGYAaQBjAHUAbAB0AHkASQBEAD0AZAB0AC4ARABpAGYAZgBpAGMAdQBsAHQAeQBJAEQA");
            CommandSpec spec = BuildCommand(data);
            SqlTransaction sqlTran = null;
            return _dataLayer.Query(sqlTran, fields, tables, spec.Condition, spec.Parameters);
		}
		/// <summary>
		/// 根据条件与属主查询结构
		/// </summary>
		/// <param name="data">被查询对象</param>
		/// <param name="belongToUser">属主</param>
		/// <returns></returns>
        public DataSet Query(PaperTemplateInfo data, string belongToUser)
		{
            string fields = StringUtil.FromBase64Text("cAB0AC4AUABhAHAAZQByAFQAZQBtAHAAbABhAHQAZQBJAEQALABwAHQALgBEAGkAZgBmAGkAYwB1AGwAdAB5AEkARAAsAGQAdAAuAEQAaQBmAGYAaQBjAHUAbAB0AHkATgBhAG0AZQAsAHAAdAAuAFAAYQBwAGUAcgBUAGUAbQBwAGwAYQB0AGUATgBhAG0AZQAsAHAAdAAuAFAAYQBwAGUAcgBTAGMAbwByAGUA");
			string tables = StringUtil.FromBase64Text("UwBOAEQAXwBQAGEAcABlAHIAVABlAG0AcABsAGEAdABlACAAcAB0ACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBEAF8ARABpAGYAZgBpAGMAdQBsAHQAeQAgAGQAdAAgAG8AbgAgAHAAdAAuAEQAaQBmAGYAaQBjAHUAbAB0AHkASQBEAD0AZAB0AC4ARABpAGYAZgBpAGMAdQBsAHQAeQBJAEQA");
            CommandSpec spec = BuildCommand(data);
            SqlTransaction sqlTran = null;
            return _dataLayer.Query(sqlTran, fields, tables, spec.Condition, spec.Parameters, belongToUser);
		}
		/// <summary>
		/// 根据SQL语句查询
		/// </summary>
		/// <param name="sql">SQL语句</param>
		/// <returns>数据集</returns>
		public DataSet Query(string sql){
			// Runs the given SQL text as-is, with no parameters and no transaction.
			return _dataLayer.Query((SqlTransaction)null, sql, (SqlParameter[])null);
		}
        /// <summary>
        /// 根据试卷模板ID查询试卷模板
        /// </summary>
        /// <param name="paperTemplateID">试卷模板</param>
        /// <returns></returns>
        public DataSet QueryById(string paperTemplateID)
        {
            string fields = StringUtil.FromBase64Text("cAB0AC4AUABhAHAAZQByAFQAZQBtAHAAbABhAHQAZQBJAEQALABwAHQALgBEAGkAZgBmAGkAYwB1AGwAdAB5AEkARAAsAGQAdAAuAEQAaQBmAGYAaQBjAHUAbAB0AHkATgBhAG0AZQAsAHAAdAAuAFAAYQBwAGUAcgBUAGUAbQBwAGwAYQB0AGUATgBhAG0AZQAsAHAAdAAuAFAAYQBwAGUAcgBTAGMAbwByAGUA");
			string tables = StringUtil.FromBase64Text("UwBOAEQAXwBQAGEAcABlAHIAVABlAG0AcABsAGEAdABlACAAcAB0ACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBEAF8ARABpAGYAZgBpAGMAdQBsAHQAeQAgAGQAdAAgAG8AbgAgAHAAdAAuAEQAaQBmAGYAaQBjAHUAbAB0AHkASQBEAD0AZAB0AC4ARABpAGYAZgBpAGMAdQBsAHQAeQBJAEQA");
            // The id is bound through a single parameter instead of being placed into the
            // condition text.
            string condition = StringUtil.FromBase64Text("cAB0AC4AUABhAHAAZQByAFQAZQBtAHAAbABhAHQAZQBJAEQAIAA9AEAAUABhAHAAZQByAFQAZQBtAHAAbABhAHQAZQBJAEQA");
            SqlParameter[] parameters = new SqlParameter[1];
            parameters[0] = new SqlParameter(StringUtil.FromBase64Text("QABQAGEAcABlAHIAVABlAG0AcABsAGEAdABlAEkARAA="), paperTemplateID);
            SqlTransaction sqlTran = null;
            return _dataLayer.Query(sqlTran, fields, tables, condition, parameters);
		}
		/// <summary>
		/// 分页查询
		/// </summary>
		/// <param name="data">被查询对象</param>
		/// <returns>数据集</returns>
        public DataSet QueryPaged(PaperTemplateInfo data, int pageIndex, int pageSize, string orderField)
		{
            string fields = StringUtil.FromBase64Text("cAB0AC4AUABhAHAAZQByAFQAZQBtAHAAbABhAHQAZQBJAEQALABwAHQALgBEAGkAZgBmAGkAYwB1AGwAdAB5AEkARAAsAGQAdAAuAEQAaQBmAGYAaQBjAHUAbAB0AHkATgBhAG0AZQAsAHAAdAAuAFAAYQBwAGUAcgBUAGUAbQBwAGwAYQB0AGUATgBhAG0AZQAsAHAAdAAuAFAAYQBwAGUAcgBTAGMAbwByAGUA");
			string tables = StringUtil.FromBase64Text("UwBOAEQAXwBQAGEAcABlAHIAVABlAG0AcABsAGEAdABlACAAcAB0ACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBEAF8ARABpAGYAZgBpAGMAdQBsAHQAeQAgAGQAdAAgAG8AbgAgAHAAdAAuAEQAaQBmAGYAaQBjAHUAbAB0AHkASQBEAD0AZAB0AC4ARABpAGYAZgBpAGMAdQBsAHQAeQBJAEQA");
            CommandSpec spec = BuildCommand(data);
            SqlTransaction sqlTran = null;
            return _dataLayer.QueryPaged(sqlTran, fields, tables, spec.Condition, spec.Parameters, pageIndex, pageSize, orderField);
		}
        /// <summary>
        /// 根据试卷模板对象生成查询条件
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private CommandSpec BuildCommand(PaperTemplateInfo data)
		{
            // Capacity 2 matches the two score parameters this method can add.
            System.Collections.ArrayList parameterList = new System.Collections.ArrayList(2);
			//00 创建查询条件
			StringBuilder condition = new StringBuilder();
			string extraCondition=data.Condition;
			if(!String.IsNullOrEmpty(extraCondition))
			{
				// Caller-supplied condition text is appended unparameterized, after an encoded
				// connector.
				condition.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAA==") + data.Condition);
			}
			if(!String.IsNullOrEmpty(data.PaperScore))
			{
				// The parameter is typed Int, but its value is the score string as given, so
				// conversion happens when the command runs.
				System.Data.SqlClient.SqlParameter parameter=new System.Data.SqlClient.SqlParameter(StringUtil.FromBase64Text("QABQAGEAcABlAHIAUwBjAG8AcgBlAA=="),System.Data.SqlDbType.Int,32);
				parameter.Value=data.PaperScore;
				parameterList.Add(parameter);
				condition.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAHAAdAAuAFAAYQBwAGUAcgBTAGMAbwByAGUAPgA9ACAAQABQAGEAcABlAHIAUwBjAG8AcgBlAA==")); 
			}
			// The upper bound is independent of the lower one; either, both or neither may be set.
			if(!String.IsNullOrEmpty(data.PaperScoreEnd))
			{
				System.Data.SqlClient.SqlParameter parameter=new System.Data.SqlClient.SqlParameter(StringUtil.FromBase64Text("QABQAGEAcABlAHIAUwBjAG8AcgBlAEUAbgBkAA=="),System.Data.SqlDbType.Int,32);
				parameter.Value=data.PaperScoreEnd;
				parameterList.Add(parameter);
				condition.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAHAAdAAuAFAAYQBwAGUAcgBTAGMAbwByAGUAIAA8AD0AIABAAFAAYQBwAGUAcgBTAGMAbwByAGUARQBuAGQA")); 
			}
			// Removes the first four characters of the first fragment appended, whichever of the
			// three it was, so the returned condition does not start with that text; an empty
			// builder is left as is.
			if(condition.Length>1)
			{
				condition.Remove(0,4);
			}
			CommandSpec spec=new CommandSpec();
			spec.Condition=condition.ToString();

			// Copies the list into a typed SqlParameter array, which is what the data layer calls
			// take.
			System.Array parameterArray=parameterList.ToArray(typeof(System.Data.SqlClient.SqlParameter));
            spec.Parameters=(System.Data.SqlClient.SqlParameter[])parameterArray;
			// The array is already a separate copy, so clearing and trimming the list does not
			// affect the returned parameters.
			parameterList.Clear();
			parameterList.TrimToSize();
			return spec;
		}
		#endregion
	}
}
