using System;
using System.Data;
using System.Data.SqlClient;
using Models2;
using App.Data;

namespace DataAccess2 {
	public class LookupService {
		public ConfigurationRecord ServiceContext;

		public LookupService() {
		}

		public string ResolvePath(SqlTransaction transaction, string unitPath) {
			if (string.IsNullOrEmpty(unitPath)) {
				return TextCodec.DecodeBase64("MAA=");
			}
			string[] parts = unitPath.Split(new char[] {
				'/'
			});
			string code = null;
			for (int i = 0; i < parts.Length; i++) {
				if (i == 0) {
					code = this.FindUnitCodeByName(transaction, parts[i].Trim(), TextCodec.DecodeBase64("MAA="));
				} else {
					code = this.FindUnitCodeByName(transaction, parts[i].Trim(), code);
				}
				if (!WebHelpers.IsDecimal(code)) {
					return code;
				}
			}
			return code;
		}

		public string FindUnitCodeByName(SqlTransaction transaction, string unitName, string parentCode) {
			string sql = TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIAB1AG4AaQB0AGMAbwBkAGUAIABmAHIAbwBtACAAcwBuAHMAXwB1AG4AaQB0ACAAdQBzACAAdwBoAGUAcgBlACAAdQBuAGkAdABOAGEAbQBlAD0AQAB1AG4AaQB0AE4AYQBtAGUA");
			SqlParameter[] parameters = new SqlParameter[1];
			parameters[0] = new SqlParameter(TextCodec.DecodeBase64("QAB1AG4AaQB0AE4AYQBtAGUA"), unitName);
			SqlDataReader sqlDataReader = null;
			try {
				if (transaction == null) {
					sqlDataReader = SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, sql, parameters);
				} else {
					sqlDataReader = SqlHelper.ExecuteReader(transaction, CommandType.Text, sql, parameters);
				}
				if (sqlDataReader.Read()) {
					return sqlDataReader[TextCodec.DecodeBase64("")].ToString();
				}
				sqlDataReader.Close();
				FourteenSlotRecord unit = new FourteenSlotRecord();
				UnitRepository unitRepository = new UnitRepository();
				unit.UnitCode = unitRepository.NextUnitCode(transaction, parentCode);
				if (!WebHelpers.IsDecimal(unit.UnitCode)) {
					return unit.UnitCode;
				}
				unit.UnitName = unitName;
				unit.State = TextCodec.DecodeBase64("MQA=");
				unit.ParentCode = parentCode;
				unit.SortNum = unit.UnitCode;
				string result = unitRepository.Insert(transaction, unit);
				if (!WebHelpers.IsInteger(result)) {
					return result;
				}
				return unit.UnitCode;
			} catch (Exception ex) {
				return ex.Message;
			} finally {
				if (sqlDataReader != null) sqlDataReader.Close();
			}
		}

		public string ResolveSegments(SqlTransaction transaction, string typePath) {
			string[] parts = typePath.Split(new char[] {
				'/'
			});
			string typeId = null;
			for (int i = 0; i < parts.Length; i++) {
				if (i == 0) {
					typeId = this.FindKeyByName(transaction, parts[i].Trim(), TextCodec.DecodeBase64("MAA="));
				} else {
					typeId = this.FindKeyByName(transaction, parts[i].Trim(), typeId);
				}
				if (!WebHelpers.IsDecimal(typeId)) {
					return typeId;
				}
			}
			return typeId;
		}

		public string FindKeyByName(SqlTransaction transaction, string typeName, string parentId) {
			string sql = TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABUAGUAYQBjAGgAVAB5AHAAZQBJAEQAIABmAHIAbwBtACAAcwBuAEQAXwBUAGUAYQBjAGgAVAB5AHAAZQAgAHUAcwAgAHcAaABlAHIAZQAgAFQAZQBhAGMAaABUAHkAcABlAE4AYQBtAGUAPQBAAFQAZQBhAGMAaABUAHkAcABlAE4AYQBtAGUA");
			SqlParameter[] parameters = new SqlParameter[1];
			parameters[0] = new SqlParameter(TextCodec.DecodeBase64("QABUAGUAYQBjAGgAVAB5AHAAZQBOAGEAbQBlAA=="), typeName);
			SqlDataReader sqlDataReader = null;
			try {
				if (transaction != null) {
					sqlDataReader = SqlHelper.ExecuteReader(transaction, CommandType.Text, sql, parameters);
				} else {
					sqlDataReader = SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, sql, parameters);
				}
				if (sqlDataReader.Read()) {
					return sqlDataReader[TextCodec.DecodeBase64("VABlAGEAYwBoAFQAeQBwAGUASQBEAA==")].ToString();
				}
				sqlDataReader.Close();
				RequestParts teachType = new RequestParts();
				RecordDataAccess recordDataAccess = new RecordDataAccess();
				teachType.TypeId = recordDataAccess.GenerateNextCode(transaction, parentId);
				if (!WebHelpers.IsDecimal(teachType.TypeId)) {
					return teachType.TypeId;
				}
				teachType.TypeName = typeName;
				teachType.ParentId = parentId;
				teachType.SortNum = teachType.TypeId;
				string result = recordDataAccess.Insert(transaction, teachType);
				if (!WebHelpers.IsInteger(result)) {
					return result;
				}
				return teachType.TypeId;
			} catch (Exception ex) {
				return ex.Message;
			} finally {
				if (sqlDataReader != null) sqlDataReader.Close();
			}
		}

		public string ResolveIdPath(SqlTransaction transaction, string teachListId, string contentPath) {
			char[] separator = new char[1];
			separator[0] = '/';
			string[] parts = contentPath.Split(separator);
			if (string.IsNullOrEmpty(contentPath)) {
				return TextCodec.DecodeBase64("MAA=");
			}
			string contentId = null;
			for (int i = 0; i < parts.Length; i++) {
				if (i == 0) {
					contentId = this.FindContentId(transaction, teachListId, parts[i].Trim(), TextCodec.DecodeBase64("MAA="));
				} else {
					contentId = this.FindContentId(transaction, teachListId, parts[i].Trim(), contentId);
				}
				if (!WebHelpers.IsDecimal(contentId)) {
					return contentId;
				}
			}
			return contentId;
		}

		public string FindContentId(SqlTransaction transaction, string teachListId, string teachName, string parentContentId) {
			string sql = TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABUAGUAYQBjAGgAQwBvAG4AdABlAG4AdABJAEQAIABmAHIAbwBtACAAcwBuAHAAXwBUAGUAYQBjAGgAQwBvAG4AdABlAG4AdAAgAHUAcwAgAHcAaABlAHIAZQAgAFMATgBQAF8AVABlAGEAYwBoAEMAbwBuAHQAZQBuAHQASQBEAD0AQABTAE4AUABfAFQAZQBhAGMAaABDAG8AbgB0AGUAbgB0AEkARAAgAGEAbgBkACAAVABlAGEAYwBoAE4AYQBtAGUAPQBAAFQAZQBhAGMAaABOAGEAbQBlACAAYQBuAGQAIABUAGUAYQBjAGgATABpAHMAdABJAEQAPQBAAFQAZQBhAGMAaABMAGkAcwB0AEkARAA=");
			SqlParameter[] parameters = new SqlParameter[3];
			parameters[0] = new SqlParameter(TextCodec.DecodeBase64(""), teachName);
			parameters[1] = new SqlParameter(TextCodec.DecodeBase64("QABUAGUAYQBjAGgATABpAHMAdABJAEQA"), teachListId);
			parameters[2] = new SqlParameter(TextCodec.DecodeBase64("QABTAE4AUABfAFQAZQBhAGMAaABDAG8AbgB0AGUAbgB0AEkARAA="), parentContentId);
			SqlDataReader sqlDataReader = null;
			string result;
			try {
				if (transaction != null) {
					sqlDataReader = SqlHelper.ExecuteReader(transaction, CommandType.Text, sql, parameters);
				} else {
					sqlDataReader = SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, sql, parameters);
				}
				if (sqlDataReader.Read()) {
					result = sqlDataReader[TextCodec.DecodeBase64("VABlAGEAYwBoAEMAbwBuAHQAZQBuAHQASQBEAA==")].ToString();
				} else {
					sqlDataReader.Close();
					ReportRecord content = new ReportRecord();
					TeachContentStore teachContentStore = new TeachContentStore();
					content.TeachName = teachName;
					content.ParentContentId = parentContentId;
					content.TeachListId = teachListId;
					content.UserId = this.ServiceContext.UserId;
					content.SortNum = teachContentStore.GetNextSortNumberInTransaction(transaction);
					result = teachContentStore.SaveTeachContentInTransaction(transaction, content);
				}
			} catch (Exception ex) {
				result = ex.Message;
			} finally {
				if (sqlDataReader != null) sqlDataReader.Close();
			}
			return result;
		}

		public string FindUserLevelName(SqlTransaction transaction, string userLevelName) {
			string text = userLevelName;
			string value = TextCodec.DecodeBase64("WWUIXg==");
			userLevelName = text.Replace(value, TextCodec.DecodeBase64("AYAIXg==")).Replace(TextCodec.DecodeBase64("A4AfdQ=="), "");
			string sql = TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABVAHMAZQByAEwAZQB2AGUAbABJAEQAIABmAHIAbwBtACAAUwBOAEQAXwBVAHMAZQByAEwAZQB2AGUAbAAgAHUAcwAgAHcAaABlAHIAZQAgAFUAcwBlAHIATABlAHYAZQBsAE4AYQBtAGUAPQBAAFUAcwBlAHIATABlAHYAZQBsAE4AYQBtAGUA");
			SqlParameter[] parameters = new SqlParameter[]
			{
				new SqlParameter(TextCodec.DecodeBase64("QABVAHMAZQByAEwAZQB2AGUAbABOAGEAbQBlAA=="), userLevelName.Trim())
			};
			SqlDataReader sqlDataReader = null;
			string result;
			try {
				if (transaction != null) {
					sqlDataReader = SqlHelper.ExecuteReader(transaction, CommandType.Text, sql, parameters);
				} else {
					sqlDataReader = SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, sql, parameters);
				}
				if (sqlDataReader.Read()) {
					result = sqlDataReader[TextCodec.DecodeBase64("VQBzAGUAcgBMAGUAdgBlAGwASQBEAA==")].ToString();
				} else {
					string str = TextCodec.DecodeBase64("oWwJZ35iMFIodTdip34rUjoA");
					string str2 = userLevelName.Replace(TextCodec.DecodeBase64("LAA="), TextCodec.DecodeBase64("DP8="));
					result = str + str2;
				}
			} catch (Exception ex) {
				result = ex.Message;
			} finally {
				if (sqlDataReader != null) sqlDataReader.Close();
			}
			return result;
		}

		public string FindQuestionTypeId(SqlTransaction transaction, string questionTypeName) {
			string sql = TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBJAEQAIABmAHIAbwBtACAAUwBOAEQAXwBRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQAgAHUAcwAgAHcAaABlAHIAZQAgAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlAE4AYQBtAGUAPQBAAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlAE4AYQBtAGUA");
			SqlParameter[] parameters = new SqlParameter[1];
			parameters[0] = new SqlParameter(TextCodec.DecodeBase64("QABRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBOAGEAbQBlAA=="), questionTypeName.Trim());
			SqlDataReader sqlDataReader = null;
			string result;
			try {
				if (transaction == null) {
					sqlDataReader = SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, sql, parameters);
				} else {
					sqlDataReader = SqlHelper.ExecuteReader(transaction, CommandType.Text, sql, parameters);
				}
				if (sqlDataReader.Read()) {
					result = sqlDataReader[TextCodec.DecodeBase64("UQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBEAA==")].ToString();
				} else {
					result = TextCodec.DecodeBase64("");
				}
			} catch (Exception ex) {
				result = ex.Message;
			} finally {
				if (sqlDataReader != null) sqlDataReader.Close();
			}
			return result;
		}

		public string FindRecordValue(SqlTransaction transaction, string name) {
			string sql = TextCodec.DecodeBase64("");
			SqlParameter[] parameters = new SqlParameter[1];
			parameters[0] = new SqlParameter(TextCodec.DecodeBase64(""), name.Trim());
			SqlDataReader sqlDataReader = null;
			string result;
			try {
				if (transaction != null) {
					sqlDataReader = SqlHelper.ExecuteReader(transaction, CommandType.Text, sql, parameters);
				} else {
					sqlDataReader = SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, sql, parameters);
				}
				if (sqlDataReader.Read()) {
					result = sqlDataReader[TextCodec.DecodeBase64("")].ToString();
				} else {
					sqlDataReader.Close();
					Banner record = new Banner();
					SqlDataAccess sqlDataAccess = new SqlDataAccess();
					record.Id = sqlDataAccess.GetNewId();
					record.Name = name.Trim();
					string saved = sqlDataAccess.Insert(transaction, record);
					if (!WebHelpers.IsInteger(saved)) {
						result = saved;
					} else {
						result = record.Id;
					}
				}
			} catch (Exception ex) {
				result = ex.Message;
			} finally {
				if (sqlDataReader != null) sqlDataReader.Close();
			}
			return result;
		}

		public string FindSubjectId(SqlTransaction transaction, string subjectName) {
			string sql = TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABTAHUAYgBqAGUAYwB0AEkARAAgAGYAcgBvAG0AIABzAG4AZABfAFMAdQBiAGoAZQBjAHQAIAB1AHMAIAB3AGgAZQByAGUAIABTAHUAYgBqAGUAYwB0AE4AYQBtAGUAPQBAAFMAdQBiAGoAZQBjAHQATgBhAG0AZQA=");
			SqlParameter[] parameters = new SqlParameter[1];
			parameters[0] = new SqlParameter(TextCodec.DecodeBase64("QABTAHUAYgBqAGUAYwB0AE4AYQBtAGUA"), subjectName.Trim());
			SqlDataReader sqlDataReader = null;
			try {
				if (transaction != null) {
					sqlDataReader = SqlHelper.ExecuteReader(transaction, CommandType.Text, sql, parameters);
				} else {
					sqlDataReader = SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, sql, parameters);
				}
				if (sqlDataReader.Read()) {
					return sqlDataReader[TextCodec.DecodeBase64("UwB1AGIAagBlAGMAdABpAGQA")].ToString();
				}
				sqlDataReader.Close();
				CustomerProfile subject = new CustomerProfile();
				SubjectRepository subjectRepository = new SubjectRepository();
				subject.SubjectId = subjectRepository.QueryNextSubjectId();
				subject.SubjectName = subjectName.Trim();
				subject.SortNum = subject.SubjectId;
				subject.UserId = this.ServiceContext.UserId;
				string result = subjectRepository.SaveSubjectInTransaction(transaction, subject);
				if (!WebHelpers.IsInteger(result)) {
					return result;
				}
				SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, TextCodec.DecodeBase64("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAFIAZQBsAF8AUwB1AGIAagBlAGMAdABWAGkAZQB3AFUAcwBlAHIAKABVAHMAZQByAEkARAAsAFMAdQBiAGoAZQBjAHQASQBEACkAdgBhAGwAdQBlAHMAKAAxACwA") + subject.SubjectId + TextCodec.DecodeBase64("KQA="));
				SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, TextCodec.DecodeBase64("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAFIAZQBsAF8AUwB1AGIAagBlAGMAdABFAGQAaQB0AFUAcwBlAHIAKABVAHMAZQByAEkARAAsAFMAdQBiAGoAZQBjAHQASQBEACkAdgBhAGwAdQBlAHMAKAAxACwA") + subject.SubjectId + TextCodec.DecodeBase64("KQA="));
				return subject.SubjectId;
			} catch (Exception ex) {
				return ex.Message;
			} finally {
				if (sqlDataReader != null) sqlDataReader.Close();
			}
		}

		public string FindKnowledgeId(SqlTransaction transaction, string knowledgeName, string subjectId) {
			string sql = TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABLAG4AbwB3AGwAZQBkAGcAZQBJAEQAIABmAHIAbwBtACAAcwBuAGQAXwBLAG4AbwB3AGwAZQBkAGcAZQAgAHUAcwAgAHcAaABlAHIAZQAgAEsAbgBvAHcAbABlAGQAZwBlAE4AYQBtAGUAPQBAAEsAbgBvAHcAbABlAGQAZwBlAE4AYQBtAGUAIABhAG4AZAAgAHMAdQBiAGoAZQBjAHQASQBEAD0AQABzAHUAYgBqAGUAYwB0AEkARAA=");
			SqlParameter[] parameters = new SqlParameter[2];
			parameters[0] = new SqlParameter(TextCodec.DecodeBase64(""), knowledgeName.Trim());
			parameters[1] = new SqlParameter(TextCodec.DecodeBase64("QABzAHUAYgBqAGUAYwB0AEkARAA="), subjectId);
			SqlDataReader sqlDataReader = null;
			try {
				if (transaction != null) {
					sqlDataReader = SqlHelper.ExecuteReader(transaction, CommandType.Text, sql, parameters);
				} else {
					sqlDataReader = SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, sql, parameters);
				}
				if (sqlDataReader.Read()) {
					return sqlDataReader[TextCodec.DecodeBase64("SwBuAG8AdwBsAGUAZABnAGUAaQBkAA==")].ToString();
				}
				sqlDataReader.Close();
				ContactCard knowledge = new ContactCard();
				DataAccessService dataAccessService = new DataAccessService();
				knowledge.KnowledgeId = dataAccessService.ExecuteScalarDefault();
				knowledge.KnowledgeName = knowledgeName.Trim();
				knowledge.SubjectId = subjectId;
				knowledge.SortNum = knowledge.KnowledgeId;
				string result = dataAccessService.SaveRecord(transaction, knowledge);
				if (!WebHelpers.IsInteger(result)) {
					return result;
				}
				return knowledge.KnowledgeId;
			} catch (Exception ex) {
				return ex.Message;
			} finally {
				if (sqlDataReader != null) sqlDataReader.Close();
			}
		}

		public string FindPositionId(SqlTransaction transaction, string positionName) {
			string sql = TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABQAG8AcwBpAHQAaQBvAG4ASQBEACAAZgByAG8AbQAgAHMAbgBkAF8AUABvAHMAaQB0AGkAbwBuACAAdQBzACAAdwBoAGUAcgBlACAAUABvAHMAaQB0AGkAbwBuAE4AYQBtAGUAPQBAAFAAbwBzAGkAdABpAG8AbgBOAGEAbQBlAA==");
			SqlParameter[] parameters = new SqlParameter[]
			{
				new SqlParameter(TextCodec.DecodeBase64("QABQAG8AcwBpAHQAaQBvAG4ATgBhAG0AZQA="), positionName.Trim())
			};
			SqlDataReader sqlDataReader = null;
			try {
				if (transaction != null) {
					sqlDataReader = SqlHelper.ExecuteReader(transaction, CommandType.Text, sql, parameters);
				} else {
					sqlDataReader = SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, sql, parameters);
				}
				if (sqlDataReader.Read()) {
					return sqlDataReader[TextCodec.DecodeBase64("UABvAHMAaQB0AGkAbwBuAGkAZAA=")].ToString();
				}
				sqlDataReader.Close();
				FourPartRecordAlt position = new FourPartRecordAlt();
				PositionRepository positionRepository = new PositionRepository();
				position.PositionId = positionRepository.GetNextPositionId();
				position.PositionName = positionName.Trim();
				position.SortNum = position.PositionId;
				string result = positionRepository.SavePosition(transaction, position);
				if (!WebHelpers.IsInteger(result)) {
					return result;
				}
				return position.PositionId;
			} catch (Exception ex) {
				return ex.Message;
			} finally {
				if (sqlDataReader != null) sqlDataReader.Close();
			}
		}

		public string FindJobId(SqlTransaction transaction, string jobName) {
			string sql = TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABKAG8AYgBJAEQAIABmAHIAbwBtACAAcwBuAGQAXwBKAG8AYgAgAHUAcwAgAHcAaABlAHIAZQAgAEoAbwBiAE4AYQBtAGUAPQBAAEoAbwBiAE4AYQBtAGUA");
			SqlParameter[] parameters = new SqlParameter[1];
			parameters[0] = new SqlParameter(TextCodec.DecodeBase64("QABKAG8AYgBOAGEAbQBlAA=="), jobName.Trim());
			SqlDataReader sqlDataReader = null;
			string result;
			try {
				if (transaction != null) {
					sqlDataReader = SqlHelper.ExecuteReader(transaction, CommandType.Text, sql, parameters);
				} else {
					sqlDataReader = SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, sql, parameters);
				}
				if (sqlDataReader.Read()) {
					result = sqlDataReader[TextCodec.DecodeBase64("")].ToString();
				} else {
					sqlDataReader.Close();
					OrderRecord job = new OrderRecord();
					JobStore jobStore = new JobStore();
					job.JobId = jobStore.GetNewId(transaction);
					job.JobName = jobName.Trim();
					job.SortNum = job.JobId;
					string saved = jobStore.InsertJob(transaction, job);
					if (!WebHelpers.IsInteger(saved)) {
						result = saved;
					} else {
						result = job.JobId;
					}
				}
			} catch (Exception ex) {
				result = ex.Message;
			} finally {
				if (sqlDataReader != null) sqlDataReader.Close();
			}
			return result;
		}
	}
}
