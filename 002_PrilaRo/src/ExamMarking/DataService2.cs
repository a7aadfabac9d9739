using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using App.Data2;
using Models;
using UserDataAccess;
using SqlHelper = App.Data2.SqlHelper;

namespace ExamMarking
{
	/// <summary>
	/// 试题库数据服务类
	/// </summary>
	public class DataService2
	{
		private string[] PermissionForUi;
		private UserContext userContext;
		private QuestionBankRepository manage = new QuestionBankRepository();
		private readonly Level level = Level.High;
		public readonly int Version = 1;
		private int intQnTyp = 1;

		/// <summary>
		/// 权限类构造函数
		/// </summary>
		/// <param name="PermissonForUi">权限数组string[]</param>
		public DataService2(string[] PermissonForUi)
		{
			this.PermissionForUi = PermissonForUi;
		}

		/// <summary>
		/// 用户上下文构造函数
		/// </summary>
		/// <param name="userContext">当前用户</param>
		public DataService2(UserContext userContext)
		{
			this.manage = new QuestionBankRepository();
			this.level = Level.High;
			this.Version = 1;
			this.intQnTyp = 1;
			this.userContext = userContext;
		}

		public DataService2(string[] PermissonForUi, UserContext userContext)
		{
			this.manage = new QuestionBankRepository();
			this.level = Level.High;
			this.Version = 1;
			this.intQnTyp = 1;
			this.PermissionForUi = PermissonForUi;
			this.userContext = userContext;
		}

		public DataService2()
		{
			this.manage = new QuestionBankRepository();
			this.level = Level.High;
			this.Version = 1;
			this.intQnTyp = 1;
		}

		public string GetNextSortNumber()
		{
			return manage.GetNextSortNumber();
		}

		#region "调整排序"
		/// <summary>
		/// 调整试题排序
		/// </summary>
		public void ChangeSortOrder(string questionBankId, int step, string condition)
		{
			if (level == Level.High)
			{
				QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAEUAXwBRAHUAZQBzAHQAaQBvAG4AQgBhAG4AawAgAHEAYgA="), StringUtil.FromBase64Text("UQB1AGUAcwB0AGkAbwBuAEIAYQBuAGsASQBEAA=="), questionBankId, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), step, condition);
			}
			else
			{
				QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAEUAXwBRAHUAZQBzAHQAaQBvAG4AQgBhAG4AawAgAHEAYgA="), StringUtil.FromBase64Text("UQB1AGUAcwB0AGkAbwBuAEIAYQBuAGsASQBEAA=="), questionBankId, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), -step, condition);
			}
		}

		/// <summary>
		/// 按查询条件调整试题排序
		/// </summary>
		public void ChangeSortOrder(string questionBankId, int step, QueryRequest13 request)
		{
			CommandSpec spec = BuildCommand(request);
			if (level == Level.High)
			{
				QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAEUAXwBRAHUAZQBzAHQAaQBvAG4AQgBhAG4AawAgAHEAYgA="), StringUtil.FromBase64Text("UQB1AGUAcwB0AGkAbwBuAEIAYQBuAGsASQBEAA=="), questionBankId, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), step, spec.Where, spec.Parameters);
			}
			else
			{
				QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAEUAXwBRAHUAZQBzAHQAaQBvAG4AQgBhAG4AawAgAHEAYgA="), StringUtil.FromBase64Text("UQB1AGUAcwB0AGkAbwBuAEIAYQBuAGsASQBEAA=="), questionBankId, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), -step, spec.Where, spec.Parameters);
			}
		}
		#endregion

		#region "保存试题"
		/// <summary>
		/// 保存试题
		/// </summary>
		/// <param name="request">试题对象</param>
		/// <returns>错误信息，成功为空</returns>
		public string Insert(QueryRequest13 request)
		{
			if (string.IsNullOrEmpty(request.StateId))
			{
				request.StateId = intQnTyp.ToString();
			}
			string message = manage.ValidateInsert(request);
			if (!string.IsNullOrEmpty(message))
			{
				return message;
			}
			if (string.IsNullOrEmpty(request.UserId))
			{
				request.UserId = userContext.UserId;
			}

			SqlConnection connection = SqlHelper.CreateConnection();
			connection.Open();
			string result;
			try
			{
				result = manage.Insert(null, connection, request);
				if (request.BelongQuestionBankId != StringUtil.FromBase64Text("MAA="))
				{
					result = result + manage.RecalculateBankScore(null, connection, request.BelongQuestionBankId);
				}
			}
			catch (Exception e)
			{
				result = e.Message;
			}
			finally
			{
				connection.Close();
			}
			return result;
		}

		/// <summary>
		/// 在事务中新增试题
		/// </summary>
		/// <param name="request">试题对象</param>
		/// <returns>错误信息，成功为空</returns>
		public string Update(QueryRequest13 request)
		{
			string result = manage.ValidateUpdate(request);
			if (!string.IsNullOrEmpty(result))
			{
				return result;
			}

			SqlConnection connection = SqlHelper.CreateConnection();
			connection.Open();
			SqlTransaction transaction = connection.BeginTransaction();
			try
			{
				result = manage.Update(transaction, null, request);
				if (string.IsNullOrEmpty(result) && request.QuestionBankId != request.OriginalQuestionBankId)
				{
					result = manage.ChangeId(transaction, request.QuestionBankId, request.OriginalQuestionBankId);
				}
				if (request.BelongQuestionBankId != StringUtil.FromBase64Text("MAA="))
				{
					result = result + manage.RecalculateBankScore(transaction, null, request.BelongQuestionBankId);
				}
				if (string.IsNullOrEmpty(result))
				{
					transaction.Commit();
				}
				else
				{
					transaction.Rollback();
				}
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
		#endregion

		#region "删除试题"
		/// <summary>
		/// 删除试题，无权限时只能删除本人的试题
		/// </summary>
		/// <param name="questionBankId">试题ID</param>
		/// <returns></returns>
		public string Delete(string questionBankId)
		{
			int permission = int.Parse(PermissionForUi[94]);
			bool allowed;
			if (userContext.UserId != StringUtil.FromBase64Text("MQAwAA=="))
			{
				allowed = (permission & 4) == 4;
			}
			else
			{
				allowed = true;
			}
			if (!allowed)
			{
				QueryRequest13 question = manage.LoadQuestion(null, questionBankId);
				if (question.UserId != userContext.UserId)
				{
					return StringUtil.FromBase64Text("qGANTv2AIFJklitSuk6EdpiYk14=");
				}
			}
			return manage.Delete(questionBankId);
		}

		/// <summary>
		/// 删除试题并重新计算所属试题库分数
		/// </summary>
		public string DeleteFromBank(string questionBankId, string belongQuestionBankId)
		{
			string result = manage.DeleteBankItems(null, questionBankId, belongQuestionBankId);
			result = result + manage.RecalculateBankScore(null, null, belongQuestionBankId);
			return result;
		}
		#endregion

		/// <summary>
		/// 试题信息的取得
		/// </summary>
		/// <param name="questionBankId">试题ID</param>
		/// <returns></returns>
		public QueryRequest13 Load(string questionBankId)
		{
			return manage.LoadQuestion(null, questionBankId);
		}

		public string Count(QueryRequest13 request)
		{
			CommandSpec spec = BuildCommand(request);
			return manage.CountQuestions(spec.Where, spec.Parameters);
		}

		#region "导出试题"
		/// <summary>
		/// 按题型取得导出用的试题表
		/// </summary>
		/// <param name="request">查询条件</param>
		/// <returns></returns>
		public DataSet BuildExportTables(QueryRequest13 request)
		{
			string fieldsForTypes1And2 = StringUtil.FromBase64Text("cQB0AC4AUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUATgBhAG0AZQArACcAOgAnACsAYwBvAG4AdgBlAHIAdAAoAHYAYQByAGMAaABhAHIAKAAzADIAKQAsAHEAYgAuAFEAdQBlAHMAdABpAG8AbgBCAGEAbgBrAEkARAApACAAmJiLVywAYwBvAG4AdgBlAHIAdAAoAHYAYQByAGMAaABhAHIAKAAzADIAKQAsAHEAYgAuAEIAYQBuAGsAVAB5AHAAZQApACAAmJiTXnt8i1csAHMAagAuAFMAdQBiAGoAZQBjAHQATgBhAG0AZQAgAEBiXlzRee52LABrAGwALgBLAG4AbwB3AGwAZQBkAGcAZQBOAGEAbQBlACAA5XfGi7lwLABkAHQALgBEAGkAZgBmAGkAYwB1AGwAdAB5AE4AYQBtAGUAIAC+lqZeLABxAGIALgBBAG4AcwB3AGUAcgBNAGUAbQBvACAAVHtIaPSLDmYsAHEAYgAuAEEAdAB0AGUAbgBkAEYAaQBsAGUAIABElvZOh2X2Tg1U8HksAHEAYgAuAFYAaQBkAGUAbwBGAGkAbABlACAAxomRmIdl9k4NVPB5LABRAHUAZQBzAHQAaQBvAG4AQwBvAG4AdABlAG4AdAAgANWLmJiFUblbLABDAG8AcgByAGUAYwB0AEEAbgBzAHcAZQByACAAwlMDgFR7SGgsAEEAbgBzAHcAZQByAE8AcAB0AGkAbwBuAHMAIAAJkHmYQQA=");
			string fieldsForType3 = StringUtil.FromBase64Text("cQB0AC4AUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUATgBhAG0AZQArACcAOgAnACsAYwBvAG4AdgBlAHIAdAAoAHYAYQByAGMAaABhAHIAKAAzADIAKQAsAHEAYgAuAFEAdQBlAHMAdABpAG8AbgBCAGEAbgBrAEkARAApACAAmJiLVywAYwBvAG4AdgBlAHIAdAAoAHYAYQByAGMAaABhAHIAKAAzADIAKQAsAHEAYgAuAEIAYQBuAGsAVAB5AHAAZQApACAAmJiTXnt8i1csAHMAagAuAFMAdQBiAGoAZQBjAHQATgBhAG0AZQAgAEBiXlzRee52LABrAGwALgBLAG4AbwB3AGwAZQBkAGcAZQBOAGEAbQBlACAA5XfGi7lwLABkAHQALgBEAGkAZgBmAGkAYwB1AGwAdAB5AE4AYQBtAGUAIAC+lqZeLABxAGIALgBBAG4AcwB3AGUAcgBNAGUAbQBvACAAVHtIaPSLDmYsAHEAYgAuAEEAdAB0AGUAbgBkAEYAaQBsAGUAIABElvZOh2X2Tg1U8HksAHEAYgAuAFYAaQBkAGUAbwBGAGkAbABlACAAxomRmIdl9k4NVPB5LABRAHUAZQBzAHQAaQBvAG4AQwBvAG4AdABlAG4AdAAgANWLmJiFUblbLABjAGEAcwBlACAAQwBvAHIAcgBlAGMAdABBAG4AcwB3AGUAcgAgAHcAaABlAG4AIAAnAEIAJwAgAHQAaABlAG4AIAAnAGNrbngnACAAZQBsAHMAZQAgACcAGZXviycAIABlAG4AZAAgAMJTA4BUe0hoLAAnAGNrbngnACAACZB5mEEALAAnABmV74snAAmQeZhCAA==");
			string fieldsForType4 = StringUtil.FromBase64Text("cQB0AC4AUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUATgBhAG0AZQArACcAOgAnACsAYwBvAG4AdgBlAHIAdAAoAHYAYQByAGMAaABhAHIAKAAzADIAKQAsAHEAYgAuAFEAdQBlAHMAdABpAG8AbgBCAGEAbgBrAEkARAApACAAmJiLVywAYwBvAG4AdgBlAHIAdAAoAHYAYQByAGMAaABhAHIAKAAzADIAKQAsAHEAYgAuAEIAYQBuAGsAVAB5AHAAZQApACAAmJiTXnt8i1csAHMAagAuAFMAdQBiAGoAZQBjAHQATgBhAG0AZQAgAEBiXlzRee52LABrAGwALgBLAG4AbwB3AGwAZQBkAGcAZQBOAGEAbQBlACAA5XfGi7lwLABkAHQALgBEAGkAZgBmAGkAYwB1AGwAdAB5AE4AYQBtAGUAIAC+lqZeLABxAGIALgBBAG4AcwB3AGUAcgBNAGUAbQBvACAAVHtIaPSLDmYsAHEAYgAuAEEAdAB0AGUAbgBkAEYAaQBsAGUAIABElvZOh2X2Tg1U8HksAHEAYgAuAFYAaQBkAGUAbwBGAGkAbABlACAAxomRmIdl9k4NVPB5LABRAHUAZQBzAHQAaQBvAG4AQwBvAG4AdABlAG4AdAAgANWLmJiFUblbLABjAGEAcwBlACAAcQBiAC4ATwBwAHQAaQBvAG4ATwByAGQAZQByAGUAZAAgAHcAaABlAG4AIAAxACAAdABoAGUAbgAgACcAL2YnAGUAbABzAGUAIAAnACZUJwAgAGUAbgBkACAAVHtIaC9mJlQJZ49eLABDAG8AcgByAGUAYwB0AEEAbgBzAHcAZQByACAAQQB5mFR7SGg=");
			string fieldsForTypes5To8 = StringUtil.FromBase64Text("cQB0AC4AUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUATgBhAG0AZQArACcAOgAnACsAYwBvAG4AdgBlAHIAdAAoAHYAYQByAGMAaABhAHIAKAAzADIAKQAsAHEAYgAuAFEAdQBlAHMAdABpAG8AbgBCAGEAbgBrAEkARAApACAAmJiLVywAYwBvAG4AdgBlAHIAdAAoAHYAYQByAGMAaABhAHIAKAAzADIAKQAsAHEAYgAuAEIAYQBuAGsAVAB5AHAAZQApACAAmJiTXnt8i1csAHMAagAuAFMAdQBiAGoAZQBjAHQATgBhAG0AZQAgAEBiXlzRee52LABrAGwALgBLAG4AbwB3AGwAZQBkAGcAZQBOAGEAbQBlACAA5XfGi7lwLABkAHQALgBEAGkAZgBmAGkAYwB1AGwAdAB5AE4AYQBtAGUAIAC+lqZeLABxAGIALgBBAG4AcwB3AGUAcgBNAGUAbQBvACAAVHtIaPSLDmYsAHEAYgAuAEEAdAB0AGUAbgBkAEYAaQBsAGUAIABElvZOh2X2Tg1U8HksAHEAYgAuAFYAaQBkAGUAbwBGAGkAbABlACAAxomRmIdl9k4NVPB5LABRAHUAZQBzAHQAaQBvAG4AQwBvAG4AdABlAG4AdAAgANWLmJiFUblbLABDAG8AcgByAGUAYwB0AEEAbgBzAHcAZQByACAAwlMDgFR7SGg=");
			string fieldsForType9 = StringUtil.FromBase64Text("cQB0AC4AUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUATgBhAG0AZQArACcAOgAnACsAYwBvAG4AdgBlAHIAdAAoAHYAYQByAGMAaABhAHIAKAAzADIAKQAsAHEAYgAuAFEAdQBlAHMAdABpAG8AbgBCAGEAbgBrAEkARAApACAAmJiLVywAYwBvAG4AdgBlAHIAdAAoAHYAYQByAGMAaABhAHIAKAAzADIAKQAsAHEAYgAuAEIAYQBuAGsAVAB5AHAAZQApACAAmJiTXnt8i1csAHMAagAuAFMAdQBiAGoAZQBjAHQATgBhAG0AZQAgAEBiXlzRee52LABrAGwALgBLAG4AbwB3AGwAZQBkAGcAZQBOAGEAbQBlACAA5XfGi7lwLABkAHQALgBEAGkAZgBmAGkAYwB1AGwAdAB5AE4AYQBtAGUAIAC+lqZeLABxAGIALgBBAG4AcwB3AGUAcgBNAGUAbQBvACAAVHtIaPSLDmYsAHEAYgAuAEEAdAB0AGUAbgBkAEYAaQBsAGUAIABElvZOh2X2Tg1U8HksAHEAYgAuAFYAaQBkAGUAbwBGAGkAbABlACAAxomRmIdl9k4NVPB5LABRAHUAZQBzAHQAaQBvAG4AQwBvAG4AdABlAG4AdAAgANWLmJiFUblbLABDAG8AcgByAGUAYwB0AEEAbgBzAHcAZQByACAAVHtIaIdl9k4sAEEAbgBzAHcAZQByAE8AcAB0AGkAbwBuAHMAIADNZFxPn1OYmA==");
			string tables = StringUtil.FromBase64Text("UwBOAEUAXwBRAHUAZQBzAHQAaQBvAG4AQgBhAG4AawAgAHEAYgAgAGkAbgBuAGUAcgAgAGoAbwBpAG4AIABTAE4ARABfAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlACAAcQB0ACAAbwBuACAAcQBiAC4AUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBEAD0AcQB0AC4AUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBEACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBEAF8AUwB0AGEAdABlACAAcwB0ACAAbwBuACAAcQBiAC4AUwB0AGEAdABlAEkARAA9AHMAdAAuAFMAdABhAHQAZQBJAEQAIABpAG4AbgBlAHIAIABqAG8AaQBuACAAUwBOAEQAXwBLAG4AbwB3AGwAZQBkAGcAZQAgAGsAbAAgAG8AbgAgAHEAYgAuAEsAbgBvAHcAbABlAGQAZwBlAEkARAA9AGsAbAAuAEsAbgBvAHcAbABlAGQAZwBlAEkARAAgAGkAbgBuAGUAcgAgAGoAbwBpAG4AIABTAE4ARABfAEQAaQBmAGYAaQBjAHUAbAB0AHkAIABkAHQAIABvAG4AIABxAGIALgBEAGkAZgBmAGkAYwB1AGwAdAB5AEkARAA9AGQAdAAuAEQAaQBmAGYAaQBjAHUAbAB0AHkASQBEACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBEAF8AUwB1AGIAagBlAGMAdAAgAHMAagAgAG8AbgAgAHEAYgAuAFMAdQBiAGoAZQBjAHQASQBEAD0AcwBqAC4AUwB1AGIAagBlAGMAdABJAEQA");
			CommandSpec spec = BuildCommand(request);

			StringBuilder sql = new StringBuilder();
			AppendTypeQuery(sql, fieldsForTypes1And2, tables, spec,
				StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIABxAGIALgBRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBJAEQAPQAxACAAYQBuAGQAIABCAGUAbABvAG4AZwBRAHUAZQBzAHQAaQBvAG4AQgBhAG4AawBJAEQAPQAwADsA"),
				StringUtil.FromBase64Text("IABhAG4AZAAgAHEAYgAuAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlAEkARAA9ADEAIABhAG4AZAAgAEIAZQBsAG8AbgBnAFEAdQBlAHMAdABpAG8AbgBCAGEAbgBrAEkARAA9ADAAOwA="));
			AppendTypeQuery(sql, fieldsForTypes1And2, tables, spec,
				StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIABxAGIALgBRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBJAEQAPQAyACAAYQBuAGQAIABCAGUAbABvAG4AZwBRAHUAZQBzAHQAaQBvAG4AQgBhAG4AawBJAEQAPQAwADsA"),
				StringUtil.FromBase64Text("IABhAG4AZAAgAHEAYgAuAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlAEkARAA9ADIAIABhAG4AZAAgAEIAZQBsAG8AbgBnAFEAdQBlAHMAdABpAG8AbgBCAGEAbgBrAEkARAA9ADAAOwA="));
			AppendTypeQuery(sql, fieldsForType3, tables, spec,
				StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIABxAGIALgBRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBJAEQAPQAzACAAYQBuAGQAIABCAGUAbABvAG4AZwBRAHUAZQBzAHQAaQBvAG4AQgBhAG4AawBJAEQAPQAwADsA"),
				StringUtil.FromBase64Text("IABhAG4AZAAgAHEAYgAuAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlAEkARAA9ADMAIABhAG4AZAAgAEIAZQBsAG8AbgBnAFEAdQBlAHMAdABpAG8AbgBCAGEAbgBrAEkARAA9ADAAOwA="));
			AppendTypeQuery(sql, fieldsForType4, tables, spec,
				StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIABxAGIALgBRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBJAEQAPQA0ACAAYQBuAGQAIABCAGUAbABvAG4AZwBRAHUAZQBzAHQAaQBvAG4AQgBhAG4AawBJAEQAPQAwADsA"),
				StringUtil.FromBase64Text("IABhAG4AZAAgAHEAYgAuAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlAEkARAA9ADQAIABhAG4AZAAgAEIAZQBsAG8AbgBnAFEAdQBlAHMAdABpAG8AbgBCAGEAbgBrAEkARAA9ADAAOwA="));
			AppendTypeQuery(sql, fieldsForTypes5To8, tables, spec,
				StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIABxAGIALgBRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBJAEQAPQA1ACAAYQBuAGQAIABCAGUAbABvAG4AZwBRAHUAZQBzAHQAaQBvAG4AQgBhAG4AawBJAEQAPQAwADsA"),
				StringUtil.FromBase64Text("IABhAG4AZAAgAHEAYgAuAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlAEkARAA9ADUAIABhAG4AZAAgAEIAZQBsAG8AbgBnAFEAdQBlAHMAdABpAG8AbgBCAGEAbgBrAEkARAA9ADAAOwA="));
			AppendTypeQuery(sql, fieldsForTypes5To8, tables, spec,
				StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIABxAGIALgBRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBJAEQAPQA2ACAAYQBuAGQAIABCAGUAbABvAG4AZwBRAHUAZQBzAHQAaQBvAG4AQgBhAG4AawBJAEQAPQAwADsA"),
				StringUtil.FromBase64Text("IABhAG4AZAAgAHEAYgAuAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlAEkARAA9ADYAIABhAG4AZAAgAEIAZQBsAG8AbgBnAFEAdQBlAHMAdABpAG8AbgBCAGEAbgBrAEkARAA9ADAAOwA="));
			AppendTypeQuery(sql, fieldsForTypes5To8, tables, spec,
				StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIABxAGIALgBRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBJAEQAPQA3ACAAYQBuAGQAIABCAGUAbABvAG4AZwBRAHUAZQBzAHQAaQBvAG4AQgBhAG4AawBJAEQAPQAwADsA"),
				StringUtil.FromBase64Text("IABhAG4AZAAgAHEAYgAuAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlAEkARAA9ADcAIABhAG4AZAAgAEIAZQBsAG8AbgBnAFEAdQBlAHMAdABpAG8AbgBCAGEAbgBrAEkARAA9ADAAOwA="));
			AppendTypeQuery(sql, fieldsForTypes5To8, tables, spec,
				StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIABxAGIALgBRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBJAEQAPQA4ACAAYQBuAGQAIABCAGUAbABvAG4AZwBRAHUAZQBzAHQAaQBvAG4AQgBhAG4AawBJAEQAPQAwADsA"),
				StringUtil.FromBase64Text("IABhAG4AZAAgAHEAYgAuAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlAEkARAA9ADgAIABhAG4AZAAgAEIAZQBsAG8AbgBnAFEAdQBlAHMAdABpAG8AbgBCAGEAbgBrAEkARAA9ADAAOwA="));
			AppendTypeQuery(sql, fieldsForType9, tables, spec,
				StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIABxAGIALgBRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBJAEQAPQA5ACAAYQBuAGQAIABCAGUAbABvAG4AZwBRAHUAZQBzAHQAaQBvAG4AQgBhAG4AawBJAEQAPQAwADsA"),
				StringUtil.FromBase64Text("IABhAG4AZAAgAHEAYgAuAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlAEkARAA9ADkAIABhAG4AZAAgAEIAZQBsAG8AbgBnAFEAdQBlAHMAdABpAG8AbgBCAGEAbgBrAEkARAA9ADAAOwA="));

			DataSet ds = SqlHelper.ExecuteDataset(SqlHelper.GetConnectionString(), CommandType.Text, sql.ToString(), spec.Parameters);

			int tableCount = ds.Tables.Count;
			for (int tableIndex = 0; tableIndex < tableCount; tableIndex++)
			{
				DataTable table = ds.Tables[tableIndex];
				for (int rowIndex = 0; rowIndex < table.Rows.Count; rowIndex++)
				{
					DataRow row = table.Rows[rowIndex];
					row[1] = PasswordHasher.EncodeId(int.Parse(row[1].ToString()));
					row[6] = LastPathPart(row[6].ToString());
					row[7] = LastPathPart(row[7].ToString());

					if (tableIndex == 1)
					{
						row[9] = row[9].ToString().Replace('\b', ',');
					}
					if (tableIndex == 8)
					{
						row[9] = LastPathPart(row[9].ToString());
						row[10] = LastPathPart(row[10].ToString());
					}

					//选项拆分到各列
					if (tableIndex == 0 || tableIndex == 1)
					{
						string[] options = row[10].ToString().Split('\b');
						for (int i = 0; i < options.Length; i++)
						{
							if (table.Columns.Count < 11 + i)
							{
								table.Columns.Add(StringUtil.FromBase64Text("CZB5mA==") + NumberWords.ToUpperLetters(i));
							}
							row[i + 10] = options[i];
						}
					}

					//答案拆分到各列
					if (tableIndex == 3)
					{
						string[] answers = row[10].ToString().Split('\b');
						for (int i = 0; i < answers.Length; i++)
						{
							if (table.Columns.Count < 11 + i)
							{
								table.Columns.Add(NumberWords.ToUpperLetters(i) + StringUtil.FromBase64Text("eZhUe0ho"));
							}
							row[i + 10] = answers[i];
						}
					}
				}
			}

			for (int tableIndex = ds.Tables.Count - 1; tableIndex >= 0; tableIndex--)
			{
				DataTable table = ds.Tables[tableIndex];
				if (table.Rows.Count == 0)
				{
					ds.Tables.Remove(table);
				}
				else
				{
					table.TableName = table.Rows[0][0].ToString().Split(':')[0];
				}
			}
			return ds;
		}

		private static void AppendTypeQuery(StringBuilder sql, string fields, string tables, CommandSpec spec, string allRowsClause, string whereSuffix)
		{
			sql.Append(string.Concat(new string[]
			{
				StringUtil.FromBase64Text(""),
				fields,
				StringUtil.FromBase64Text("IABmAHIAbwBtACAA"),
				tables,
				string.IsNullOrEmpty(spec.Where) ? allRowsClause : string.Concat(StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA="), spec.Where, whereSuffix)
			}));
		}

		private static string LastPathPart(string path)
		{
			string[] parts = path.Replace('\\', '/').Split('/');
			return parts[parts.Length - 1];
		}
		#endregion

		/// <summary>
		/// 无权限的用户只能查询本人的试题
		/// </summary>
		public void ApplyUserFilter(QueryRequest13 request)
		{
			if (userContext.UserId == StringUtil.FromBase64Text("MQAwAA=="))
			{
				return;
			}
			int permission = int.Parse(PermissionForUi[94]);
			if (permission != 0)
			{
				return;
			}
			if (string.IsNullOrEmpty(request.Filter))
			{
				request.Filter = StringUtil.FromBase64Text("cQBiAC4AdQBzAGUAcgBpAGQAPQA=") + userContext.UserId;
			}
			else
			{
				request.Filter = string.Concat(request.Filter, StringUtil.FromBase64Text("IABhAG4AZAAgAHEAYgAuAHUAcwBlAHIAaQBkAD0A"), userContext.UserId);
			}
		}

		#region "试题查询"
		/// <summary>
		/// 分页查询试题
		/// </summary>
		public DataSet GetPagedData(QueryRequest13 request, int pageSize, int pageIndex)
		{
			string fields = StringUtil.FromBase64Text("cQBiAC4AUQB1AGUAcwB0AGkAbwBuAEIAYQBuAGsASQBEACwAcQBiAC4AUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBEACwAcQB0AC4AUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUATgBhAG0AZQAsAHEAYgAuAFMAdABhAHQAZQBJAEQALABzAHQALgBTAHQAYQB0AGUATgBhAG0AZQAsAHEAYgAuAEsAbgBvAHcAbABlAGQAZwBlAEkARAAsAGsAbAAuAEsAbgBvAHcAbABlAGQAZwBlAE4AYQBtAGUALABxAGIALgBEAGkAZgBmAGkAYwB1AGwAdAB5AEkARAAsAGQAdAAuAEQAaQBmAGYAaQBjAHUAbAB0AHkATgBhAG0AZQAsAHEAYgAuAFMAdQBiAGoAZQBjAHQASQBEACwAcwBqAC4AUwB1AGIAagBlAGMAdABOAGEAbQBlACwAcQBiAC4AUQB1AGUAcwB0AGkAbwBuAFAAcgBlACwAcQBiAC4AUwBlAGwAZQBjAHQAQwBvAHUAbgB0ACwAcQBiAC4AQwBvAHIAcgBlAGMAdABDAG8AdQBuAHQALABxAGIALgBCAGEAbgBrAFQAeQBwAGUALAB1AHMALgB1AHMAZQByAGMAbwBkAGUA");
			string tables = StringUtil.FromBase64Text("UwBOAEUAXwBRAHUAZQBzAHQAaQBvAG4AQgBhAG4AawAgAHEAYgAgAGkAbgBuAGUAcgAgAGoAbwBpAG4AIABTAE4ARABfAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlACAAcQB0ACAAbwBuACAAcQBiAC4AUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBEAD0AcQB0AC4AUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBEACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBEAF8AUwB0AGEAdABlACAAcwB0ACAAbwBuACAAcQBiAC4AUwB0AGEAdABlAEkARAA9AHMAdAAuAFMAdABhAHQAZQBJAEQAIABpAG4AbgBlAHIAIABqAG8AaQBuACAAUwBOAEQAXwBLAG4AbwB3AGwAZQBkAGcAZQAgAGsAbAAgAG8AbgAgAHEAYgAuAEsAbgBvAHcAbABlAGQAZwBlAEkARAA9AGsAbAAuAEsAbgBvAHcAbABlAGQAZwBlAEkARAAgAGkAbgBuAGUAcgAgAGoAbwBpAG4AIABTAE4ARABfAEQAaQBmAGYAaQBjAHUAbAB0AHkAIABkAHQAIABvAG4AIABxAGIALgBEAGkAZgBmAGkAYwB1AGwAdAB5AEkARAA9AGQAdAAuAEQAaQBmAGYAaQBjAHUAbAB0AHkASQBEACAAbABlAGYAdAAgAGoAbwBpAG4AIABTAE4ARABfAFMAdQBiAGoAZQBjAHQAIABzAGoAIABvAG4AIABxAGIALgBTAHUAYgBqAGUAYwB0AEkARAA9AHMAagAuAFMAdQBiAGoAZQBjAHQASQBEACAAbABlAGYAdAAgAGoAbwBpAG4AIABzAG4AcwBfAHUAcwBlAHIAIAB1AHMAIABvAG4AIABxAGIALgB1AHMAZQByAGkAZAA9AHUAcwAuAHUAcwBlAHIAaQBkAA==");
			CommandSpec spec = BuildCommand(request);
			return manage.QueryQuestionDataSet(fields, tables, spec.Where, spec.Parameters, pageSize, pageIndex, StringUtil.FromBase64Text("UQB1AGUAcwB0AGkAbwBuAEIAYQBuAGsASQBEAA=="), this.level);
		}

		/// <summary>
		/// 分页查询试题，指定排序字段
		/// </summary>
		public DataSet GetPagedDataWithAccess(QueryRequest13 request, int pageSize, int pageIndex, string orderField, Level orderLevel)
		{
			string fields = StringUtil.FromBase64Text("cQBiAC4AUQB1AGUAcwB0AGkAbwBuAEIAYQBuAGsASQBEACwAcQBiAC4AUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBEACwAcQB0AC4AUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUATgBhAG0AZQAsAHEAYgAuAFMAdABhAHQAZQBJAEQALABzAHQALgBTAHQAYQB0AGUATgBhAG0AZQAsAHEAYgAuAEsAbgBvAHcAbABlAGQAZwBlAEkARAAsAGsAbAAuAEsAbgBvAHcAbABlAGQAZwBlAE4AYQBtAGUALABxAGIALgBEAGkAZgBmAGkAYwB1AGwAdAB5AEkARAAsAGQAdAAuAEQAaQBmAGYAaQBjAHUAbAB0AHkATgBhAG0AZQAsAHEAYgAuAFMAdQBiAGoAZQBjAHQASQBEACwAcwBqAC4AUwB1AGIAagBlAGMAdABOAGEAbQBlACwAcQBiAC4AUQB1AGUAcwB0AGkAbwBuAFAAcgBlACwAcQBiAC4AUwBlAGwAZQBjAHQAQwBvAHUAbgB0ACwAcQBiAC4AQwBvAHIAcgBlAGMAdABDAG8AdQBuAHQALABxAGIALgBCAGEAbgBrAFQAeQBwAGUA");
			string tables = StringUtil.FromBase64Text("UwBOAEUAXwBRAHUAZQBzAHQAaQBvAG4AQgBhAG4AawAgAHEAYgAgAGkAbgBuAGUAcgAgAGoAbwBpAG4AIABTAE4ARABfAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlACAAcQB0ACAAbwBuACAAcQBiAC4AUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBEAD0AcQB0AC4AUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBEACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBEAF8AUwB0AGEAdABlACAAcwB0ACAAbwBuACAAcQBiAC4AUwB0AGEAdABlAEkARAA9AHMAdAAuAFMAdABhAHQAZQBJAEQAIABpAG4AbgBlAHIAIABqAG8AaQBuACAAUwBOAEQAXwBLAG4AbwB3AGwAZQBkAGcAZQAgAGsAbAAgAG8AbgAgAHEAYgAuAEsAbgBvAHcAbABlAGQAZwBlAEkARAA9AGsAbAAuAEsAbgBvAHcAbABlAGQAZwBlAEkARAAgAGkAbgBuAGUAcgAgAGoAbwBpAG4AIABTAE4ARABfAEQAaQBmAGYAaQBjAHUAbAB0AHkAIABkAHQAIABvAG4AIABxAGIALgBEAGkAZgBmAGkAYwB1AGwAdAB5AEkARAA9AGQAdAAuAEQAaQBmAGYAaQBjAHUAbAB0AHkASQBEACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBEAF8AUwB1AGIAagBlAGMAdAAgAHMAagAgAG8AbgAgAHEAYgAuAFMAdQBiAGoAZQBjAHQASQBEAD0AcwBqAC4AUwB1AGIAagBlAGMAdABJAEQA");
			CommandSpec spec = BuildCommand(request);
			return manage.QueryQuestionDataSet(fields, tables, spec.Where, spec.Parameters, pageSize, pageIndex, orderField, orderLevel);
		}

		/// <summary>
		/// 按查询条件取得全部试题
		/// </summary>
		public DataSet GetDataByRequest(QueryRequest13 request)
		{
			string fields = StringUtil.FromBase64Text("cQBiAC4AUQB1AGUAcwB0AGkAbwBuAEIAYQBuAGsASQBEACwAcQBiAC4AUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBEACwAcQB0AC4AUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUATgBhAG0AZQAsAHEAYgAuAFMAdABhAHQAZQBJAEQALABzAHQALgBTAHQAYQB0AGUATgBhAG0AZQAsAHEAYgAuAEsAbgBvAHcAbABlAGQAZwBlAEkARAAsAGsAbAAuAEsAbgBvAHcAbABlAGQAZwBlAE4AYQBtAGUALABxAGIALgBEAGkAZgBmAGkAYwB1AGwAdAB5AEkARAAsAGQAdAAuAEQAaQBmAGYAaQBjAHUAbAB0AHkATgBhAG0AZQAsAHEAYgAuAFMAdQBiAGoAZQBjAHQASQBEACwAcwBqAC4AUwB1AGIAagBlAGMAdABOAGEAbQBlACwAcQBiAC4AUQB1AGUAcwB0AGkAbwBuAFAAcgBlACwAcQBiAC4AUwBlAGwAZQBjAHQAQwBvAHUAbgB0ACwAcQBiAC4AQwBvAHIAcgBlAGMAdABDAG8AdQBuAHQALABxAGIALgBCAGEAbgBrAFQAeQBwAGUALABxAGIALgBiAGUAbABvAG4AZwBRAHUAZQBzAHQAaQBvAG4AQgBhAG4AawBJAEQA");
			string tables = StringUtil.FromBase64Text("UwBOAEUAXwBRAHUAZQBzAHQAaQBvAG4AQgBhAG4AawAgAHEAYgAgAGkAbgBuAGUAcgAgAGoAbwBpAG4AIABTAE4ARABfAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlACAAcQB0ACAAbwBuACAAcQBiAC4AUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBEAD0AcQB0AC4AUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBEACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBEAF8AUwB0AGEAdABlACAAcwB0ACAAbwBuACAAcQBiAC4AUwB0AGEAdABlAEkARAA9AHMAdAAuAFMAdABhAHQAZQBJAEQAIABpAG4AbgBlAHIAIABqAG8AaQBuACAAUwBOAEQAXwBLAG4AbwB3AGwAZQBkAGcAZQAgAGsAbAAgAG8AbgAgAHEAYgAuAEsAbgBvAHcAbABlAGQAZwBlAEkARAA9AGsAbAAuAEsAbgBvAHcAbABlAGQAZwBlAEkARAAgAGkAbgBuAGUAcgAgAGoAbwBpAG4AIABTAE4ARABfAEQAaQBmAGYAaQBjAHUAbAB0AHkAIABkAHQAIABvAG4AIABxAGIALgBEAGkAZgBmAGkAYwB1AGwAdAB5AEkARAA9AGQAdAAuAEQAaQBmAGYAaQBjAHUAbAB0AHkASQBEACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBEAF8AUwB1AGIAagBlAGMAdAAgAHMAagAgAG8AbgAgAHEAYgAuAFMAdQBiAGoAZQBjAHQASQBEAD0AcwBqAC4AUwB1AGIAagBlAGMAdABJAEQA");
			CommandSpec spec = BuildCommand(request);
			return manage.QueryQuestionDataSet(fields, tables, spec.Where, spec.Parameters);
		}

		/// <summary>
		/// 取得试题库下的试题
		/// </summary>
		/// <param name="belongQuestionBankId">所属试题库ID</param>
		public DataSet GetBankData(string belongQuestionBankId)
		{
			string fields = StringUtil.FromBase64Text("cQBiAC4AUQB1AGUAcwB0AGkAbwBuAEIAYQBuAGsASQBEACwAcQBiAC4AUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBEACwAcQB0AC4AUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUATgBhAG0AZQAsAHEAYgAuAFMAdABhAHQAZQBJAEQALABzAHQALgBTAHQAYQB0AGUATgBhAG0AZQAsAHEAYgAuAEsAbgBvAHcAbABlAGQAZwBlAEkARAAsAHEAYgAuAEQAaQBmAGYAaQBjAHUAbAB0AHkASQBEACwAcQBiAC4AUwB1AGIAagBlAGMAdABJAEQALABxAGIALgBRAHUAZQBzAHQAaQBvAG4AUAByAGUALABxAGIALgBTAGUAbABlAGMAdABDAG8AdQBuAHQALABxAGIALgBDAG8AcgByAGUAYwB0AEMAbwB1AG4AdAAsAHEAYgAuAEIAYQBuAGsAVAB5AHAAZQAsAHEAYgAuAGIAZQBsAG8AbgBnAFEAdQBlAHMAdABpAG8AbgBCAGEAbgBrAEkARAAsAHEAYgAuAFEAdQBlAHMAdABpAG8AbgBTAGMAbwByAGUA");
			string tables = StringUtil.FromBase64Text("UwBOAEUAXwBRAHUAZQBzAHQAaQBvAG4AQgBhAG4AawAgAHEAYgAgAGkAbgBuAGUAcgAgAGoAbwBpAG4AIABTAE4ARABfAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlACAAcQB0ACAAbwBuACAAcQBiAC4AUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBEAD0AcQB0AC4AUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBEACAAbABlAGYAdAAgAGoAbwBpAG4AIABTAE4ARABfAFMAdABhAHQAZQAgAHMAdAAgAG8AbgAgAHEAYgAuAFMAdABhAHQAZQBJAEQAPQBzAHQALgBTAHQAYQB0AGUASQBEAA==");
			SqlParameter[] parameters = new SqlParameter[1];
			parameters[0] = new SqlParameter("@BelongQuestionBankID", (object)belongQuestionBankId);
			return manage.QueryQuestionDataSet(fields, tables, StringUtil.FromBase64Text("YgBlAGwAbwBuAGcAUQB1AGUAcwB0AGkAbwBuAEIAYQBuAGsASQBEAD0A") + "@BelongQuestionBankID" + StringUtil.FromBase64Text("IABvAHIAZABlAHIAIABiAHkAIABxAGIALgBzAG8AcgB0AG4AdQBtACAAZABlAHMAYwA="), parameters);
		}

		/// <summary>
		/// 按条件语句取得试题
		/// </summary>
		public DataSet GetDataByKey(string where)
		{
			string fields = StringUtil.FromBase64Text("cQBiAC4AUQB1AGUAcwB0AGkAbwBuAEIAYQBuAGsASQBEACwAcQBiAC4AUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBEACwAcQB0AC4AUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUATgBhAG0AZQAsAHEAYgAuAFMAdABhAHQAZQBJAEQALABzAHQALgBTAHQAYQB0AGUATgBhAG0AZQAsAHEAYgAuAEsAbgBvAHcAbABlAGQAZwBlAEkARAAsAGsAbAAuAEsAbgBvAHcAbABlAGQAZwBlAE4AYQBtAGUALABxAGIALgBEAGkAZgBmAGkAYwB1AGwAdAB5AEkARAAsAGQAdAAuAEQAaQBmAGYAaQBjAHUAbAB0AHkATgBhAG0AZQAsAHEAYgAuAFMAdQBiAGoAZQBjAHQASQBEACwAcwBqAC4AUwB1AGIAagBlAGMAdABOAGEAbQBlACwAcQBiAC4AUQB1AGUAcwB0AGkAbwBuAFAAcgBlACwAcQBiAC4AUwBlAGwAZQBjAHQAQwBvAHUAbgB0ACwAcQBiAC4AQwBvAHIAcgBlAGMAdABDAG8AdQBuAHQALABxAGIALgBCAGEAbgBrAFQAeQBwAGUA");
			string tables = StringUtil.FromBase64Text("UwBOAEUAXwBRAHUAZQBzAHQAaQBvAG4AQgBhAG4AawAgAHEAYgAgAGkAbgBuAGUAcgAgAGoAbwBpAG4AIABTAE4ARABfAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlACAAcQB0ACAAbwBuACAAcQBiAC4AUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBEAD0AcQB0AC4AUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBEACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBEAF8AUwB0AGEAdABlACAAcwB0ACAAbwBuACAAcQBiAC4AUwB0AGEAdABlAEkARAA9AHMAdAAuAFMAdABhAHQAZQBJAEQAIABpAG4AbgBlAHIAIABqAG8AaQBuACAAUwBOAEQAXwBLAG4AbwB3AGwAZQBkAGcAZQAgAGsAbAAgAG8AbgAgAHEAYgAuAEsAbgBvAHcAbABlAGQAZwBlAEkARAA9AGsAbAAuAEsAbgBvAHcAbABlAGQAZwBlAEkARAAgAGkAbgBuAGUAcgAgAGoAbwBpAG4AIABTAE4ARABfAEQAaQBmAGYAaQBjAHUAbAB0AHkAIABkAHQAIABvAG4AIABxAGIALgBEAGkAZgBmAGkAYwB1AGwAdAB5AEkARAA9AGQAdAAuAEQAaQBmAGYAaQBjAHUAbAB0AHkASQBEACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBEAF8AUwB1AGIAagBlAGMAdAAgAHMAagAgAG8AbgAgAHEAYgAuAFMAdQBiAGoAZQBjAHQASQBEAD0AcwBqAC4AUwB1AGIAagBlAGMAdABJAEQA");
			return manage.QueryQuestionDataSet(fields, tables, where, (SqlParameter[])null);
		}

		/// <summary>
		/// 按试题ID取得试题
		/// </summary>
		public DataSet GetDataByUserId(string questionBankId)
		{
			string fields = StringUtil.FromBase64Text("cQBiAC4AUQB1AGUAcwB0AGkAbwBuAEIAYQBuAGsASQBEACwAcQBiAC4AUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBEACwAcQB0AC4AUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUATgBhAG0AZQAsAHEAYgAuAFMAdABhAHQAZQBJAEQALABzAHQALgBTAHQAYQB0AGUATgBhAG0AZQAsAHEAYgAuAEsAbgBvAHcAbABlAGQAZwBlAEkARAAsAGsAbAAuAEsAbgBvAHcAbABlAGQAZwBlAE4AYQBtAGUALABxAGIALgBEAGkAZgBmAGkAYwB1AGwAdAB5AEkARAAsAGQAdAAuAEQAaQBmAGYAaQBjAHUAbAB0AHkATgBhAG0AZQAsAHEAYgAuAFMAdQBiAGoAZQBjAHQASQBEACwAcwBqAC4AUwB1AGIAagBlAGMAdABOAGEAbQBlACwAcQBiAC4AUQB1AGUAcwB0AGkAbwBuAFAAcgBlACwAcQBiAC4AUwBlAGwAZQBjAHQAQwBvAHUAbgB0ACwAcQBiAC4AQwBvAHIAcgBlAGMAdABDAG8AdQBuAHQALABxAGIALgBCAGEAbgBrAFQAeQBwAGUA");
			string tables = StringUtil.FromBase64Text("UwBOAEUAXwBRAHUAZQBzAHQAaQBvAG4AQgBhAG4AawAgAHEAYgAgAGkAbgBuAGUAcgAgAGoAbwBpAG4AIABTAE4ARABfAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlACAAcQB0ACAAbwBuACAAcQBiAC4AUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBEAD0AcQB0AC4AUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBEACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBEAF8AUwB0AGEAdABlACAAcwB0ACAAbwBuACAAcQBiAC4AUwB0AGEAdABlAEkARAA9AHMAdAAuAFMAdABhAHQAZQBJAEQAIABpAG4AbgBlAHIAIABqAG8AaQBuACAAUwBOAEQAXwBLAG4AbwB3AGwAZQBkAGcAZQAgAGsAbAAgAG8AbgAgAHEAYgAuAEsAbgBvAHcAbABlAGQAZwBlAEkARAA9AGsAbAAuAEsAbgBvAHcAbABlAGQAZwBlAEkARAAgAGkAbgBuAGUAcgAgAGoAbwBpAG4AIABTAE4ARABfAEQAaQBmAGYAaQBjAHUAbAB0AHkAIABkAHQAIABvAG4AIABxAGIALgBEAGkAZgBmAGkAYwB1AGwAdAB5AEkARAA9AGQAdAAuAEQAaQBmAGYAaQBjAHUAbAB0AHkASQBEACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBEAF8AUwB1AGIAagBlAGMAdAAgAHMAagAgAG8AbgAgAHEAYgAuAFMAdQBiAGoAZQBjAHQASQBEAD0AcwBqAC4AUwB1AGIAagBlAGMAdABJAEQA");
			SqlParameter[] parameters = new SqlParameter[1];
			parameters[0] = new SqlParameter(StringUtil.FromBase64Text("QABRAHUAZQBzAHQAaQBvAG4AQgBhAG4AawBJAEQA"), (object)questionBankId);
			return manage.QueryQuestionDataSet(fields, tables, StringUtil.FromBase64Text("cQBiAC4AUQB1AGUAcwB0AGkAbwBuAEIAYQBuAGsASQBEACAAPQBAAFEAdQBlAHMAdABpAG8AbgBCAGEAbgBrAEkARAA="), parameters);
		}

		/// <summary>
		/// 分页查询试题，指定排序语句
		/// </summary>
		public DataSet GetPagedDataByText(QueryRequest13 request, int pageSize, int pageIndex, string orderText)
		{
			string fields = StringUtil.FromBase64Text("cQBiAC4AUQB1AGUAcwB0AGkAbwBuAEIAYQBuAGsASQBEACwAcQBiAC4AUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBEACwAcQB0AC4AUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUATgBhAG0AZQAsAHEAYgAuAFMAdABhAHQAZQBJAEQALABzAHQALgBTAHQAYQB0AGUATgBhAG0AZQAsAHEAYgAuAEsAbgBvAHcAbABlAGQAZwBlAEkARAAsAGsAbAAuAEsAbgBvAHcAbABlAGQAZwBlAE4AYQBtAGUALABxAGIALgBEAGkAZgBmAGkAYwB1AGwAdAB5AEkARAAsAGQAdAAuAEQAaQBmAGYAaQBjAHUAbAB0AHkATgBhAG0AZQAsAHEAYgAuAFMAdQBiAGoAZQBjAHQASQBEACwAcwBqAC4AUwB1AGIAagBlAGMAdABOAGEAbQBlACwAcQBiAC4AUQB1AGUAcwB0AGkAbwBuAFAAcgBlACwAcQBiAC4AUwBlAGwAZQBjAHQAQwBvAHUAbgB0ACwAcQBiAC4AQwBvAHIAcgBlAGMAdABDAG8AdQBuAHQALABxAGIALgBCAGEAbgBrAFQAeQBwAGUA");
			string tables = StringUtil.FromBase64Text("UwBOAEUAXwBRAHUAZQBzAHQAaQBvAG4AQgBhAG4AawAgAHEAYgAgAGkAbgBuAGUAcgAgAGoAbwBpAG4AIABTAE4ARABfAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlACAAcQB0ACAAbwBuACAAcQBiAC4AUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBEAD0AcQB0AC4AUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBEACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBEAF8AUwB0AGEAdABlACAAcwB0ACAAbwBuACAAcQBiAC4AUwB0AGEAdABlAEkARAA9AHMAdAAuAFMAdABhAHQAZQBJAEQAIABpAG4AbgBlAHIAIABqAG8AaQBuACAAUwBOAEQAXwBLAG4AbwB3AGwAZQBkAGcAZQAgAGsAbAAgAG8AbgAgAHEAYgAuAEsAbgBvAHcAbABlAGQAZwBlAEkARAA9AGsAbAAuAEsAbgBvAHcAbABlAGQAZwBlAEkARAAgAGkAbgBuAGUAcgAgAGoAbwBpAG4AIABTAE4ARABfAEQAaQBmAGYAaQBjAHUAbAB0AHkAIABkAHQAIABvAG4AIABxAGIALgBEAGkAZgBmAGkAYwB1AGwAdAB5AEkARAA9AGQAdAAuAEQAaQBmAGYAaQBjAHUAbAB0AHkASQBEACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBEAF8AUwB1AGIAagBlAGMAdAAgAHMAagAgAG8AbgAgAHEAYgAuAFMAdQBiAGoAZQBjAHQASQBEAD0AcwBqAC4AUwB1AGIAagBlAGMAdABJAEQA");
			CommandSpec spec = BuildCommand(request);
			return manage.QueryQuestionPage(fields, tables, spec.Where, spec.Parameters, pageSize, pageIndex, orderText);
		}
		#endregion

		/// <summary>
		/// 根据查询对象生成条件语句及参数
		/// </summary>
		private CommandSpec BuildCommand(QueryRequest13 request)
		{
			ArrayList parameters = new ArrayList(7);
			StringBuilder where = new StringBuilder();
			SqlParameter parameter;

			if (PasswordHasher.IsEqual(request.BelongQuestionBankId, StringUtil.FromBase64Text("MAA=")))
			{
				where.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAEIAZQBsAG8AbgBnAFEAdQBlAHMAdABpAG8AbgBCAGEAbgBrAEkARAA9ADAA"));
			}
			else
			{
				parameter = new SqlParameter(StringUtil.FromBase64Text("QABCAGUAbABvAG4AZwBRAHUAZQBzAHQAaQBvAG4AQgBhAG4AawBJAEQA"), SqlDbType.Int, 32);
				parameter.Value = request.BelongQuestionBankId;
				parameters.Add(parameter);
				where.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAHEAYgAuAEIAZQBsAG8AbgBnAFEAdQBlAHMAdABpAG8AbgBCAGEAbgBrAEkARAAgAD0AIABAAEIAZQBsAG8AbgBnAFEAdQBlAHMAdABpAG8AbgBCAGEAbgBrAEkARAA="));
			}

			if (!string.IsNullOrEmpty(request.Filter))
			{
				where.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAA==") + request.Filter);
			}

			if (!PasswordHasher.IsEqual(request.QuestionTypeId, StringUtil.FromBase64Text("MAA=")))
			{
				parameter = new SqlParameter(StringUtil.FromBase64Text("QABRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBJAEQA"), SqlDbType.Int, 32);
				parameter.Value = request.QuestionTypeId;
				parameters.Add(parameter);
				where.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAHEAYgAuAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlAEkARAAgAD0AIABAAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlAEkARAA="));
			}

			if (!PasswordHasher.IsEqual(request.StateId, StringUtil.FromBase64Text("LQAxAA==")))
			{
				parameter = new SqlParameter(StringUtil.FromBase64Text("QABTAHQAYQB0AGUASQBEAA=="), SqlDbType.Int, 32);
				parameter.Value = request.StateId;
				parameters.Add(parameter);
				where.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAHEAYgAuAFMAdABhAHQAZQBJAEQAIAA9ACAAQABTAHQAYQB0AGUASQBEAA=="));
			}

			if (!PasswordHasher.IsEqual(request.SubjectId, StringUtil.FromBase64Text("MAA=")))
			{
				parameter = new SqlParameter(StringUtil.FromBase64Text("QABTAHUAYgBqAGUAYwB0AEkARAA="), SqlDbType.Int, 32);
				parameter.Value = request.SubjectId;
				parameters.Add(parameter);
				where.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAHEAYgAuAFMAdQBiAGoAZQBjAHQASQBEACAAPQAgAEAAUwB1AGIAagBlAGMAdABJAEQA"));
			}

			if (!PasswordHasher.IsEqual(request.KnowledgeId, StringUtil.FromBase64Text("MAA=")))
			{
				parameter = new SqlParameter(StringUtil.FromBase64Text("QABLAG4AbwB3AGwAZQBkAGcAZQBJAEQA"), SqlDbType.Int, 32);
				parameter.Value = request.KnowledgeId;
				parameters.Add(parameter);
				where.Append(StringUtil.FromBase64Text(""));
			}

			if (!PasswordHasher.IsEqual(request.DifficultyId, StringUtil.FromBase64Text("MAA=")))
			{
				parameter = new SqlParameter(StringUtil.FromBase64Text(""), SqlDbType.Int, 32);
				parameter.Value = request.DifficultyId;
				parameters.Add(parameter);
				where.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAHEAYgAuAEQAaQBmAGYAaQBjAHUAbAB0AHkASQBEACAAPQAgAEAARABpAGYAZgBpAGMAdQBsAHQAeQBJAEQA"));
			}

			if (!string.IsNullOrEmpty(request.BankTypes))
			{
				string[] bankTypes = request.BankTypes.Split(',');
				where.Append(StringUtil.FromBase64Text(""));
				for (int i = 0; i < bankTypes.Length; i++)
				{
					string typeName = "@BankType" + i;
					SqlParameter typeParameter = new SqlParameter(typeName, SqlDbType.Int, 32);
					typeParameter.Value = bankTypes[i];
					parameters.Add(typeParameter);
					if (i == 0)
					{
						where.Append(string.Concat(new string[] { StringUtil.FromBase64Text("IAAoAHEAYgAuAEIAYQBuAGsAVAB5AHAAZQAgACYAIAA="), typeName, StringUtil.FromBase64Text("IAA9ACAA"), typeName, StringUtil.FromBase64Text("KQA=") }));
					}
					else
					{
						where.Append(string.Concat(new string[] { StringUtil.FromBase64Text("IABvAHIAIAAoAHEAYgAuAEIAYQBuAGsAVAB5AHAAZQAgACYAIAA="), typeName, StringUtil.FromBase64Text("IAA9ACAA"), typeName, StringUtil.FromBase64Text("KQA=") }));
					}
				}
				where.Append(StringUtil.FromBase64Text("KQA="));
			}

			if (!string.IsNullOrEmpty(request.QuestionPre))
			{
				parameter = new SqlParameter(StringUtil.FromBase64Text("QABRAHUAZQBzAHQAaQBvAG4AUAByAGUA"), SqlDbType.VarChar, 32);
				parameter.Value = request.QuestionPre;
				parameters.Add(parameter);
				where.Append(string.Concat(StringUtil.FromBase64Text("IABhAG4AZAAgAHEAYgAuAFEAdQBlAHMAdABpAG8AbgBQAHIAZQAgAGwAaQBrAGUAIAAnAA=="), PermissionForUi[12], StringUtil.FromBase64Text("")));
			}

			if (where.Length > 1)
			{
				where.Remove(0, 4);
			}

			CommandSpec spec = new CommandSpec();
			spec.Where = where.ToString();
			spec.Parameters = (SqlParameter[])parameters.ToArray(typeof(SqlParameter));
			parameters.Clear();
			parameters.TrimToSize();
			return spec;
		}
	}
}
