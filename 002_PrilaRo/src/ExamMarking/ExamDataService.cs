using System;
using System.Data;
using System.Text;
using System.Collections;
using System.Data.SqlClient;
using Models2;
using App.Data2;
namespace ExamMarking
{
    public class ExamDataService
	{
        private string[] _SNSMuns;
        private UserContext _ExameeSelect;
        private string _Where;
        private bool _IsSubmit;

        #region ExamDataService构造函数

        public ExamDataService(string[] SNSMuns)
        {
            _SNSMuns = SNSMuns;
        }

        public ExamDataService(UserContext ExameeSelect)
        {
            _ExameeSelect = ExameeSelect;
        }

        public ExamDataService(string[] SNSMuns, UserContext ExameeSelect)
        {
            _SNSMuns = SNSMuns;
            _ExameeSelect = ExameeSelect;
        }

        public ExamDataService()
        {
        }

        #endregion

        #region 设置查询条件

        public bool IsSubmit
        {
            get
            {
                return _IsSubmit;
            }
            set
            {
                _IsSubmit = value;
                _Where = _IsSubmit ? StringUtil.FromBase64Text("") : "";
            }
        }

        public DataSet GetUserDataSet(ReportFilter filter)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.AppendLine(StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABhAC4AVQBzAGUAcgBJAEQALABzAGoALgBTAHUAYgBqAGUAYwB0AEkARAAsAGsAbAAuAEsAbgBvAHcAbABlAGQAZwBlAEkARAAsACAAdQBuAC4AVQBuAGkAdABOAGEAbQBlACwAdQBzAC4AVQBzAGUAcgBOAGEAbQBlACwAcwBqAC4AUwB1AGIAagBlAGMAdABOAGEAbQBlACwAawBsAC4ASwBuAG8AdwBsAGUAZABnAGUATgBhAG0AZQAsAGMAYQBzAHQAIAAoAGIALgBTAGMAbwByAGUAIABhAHMAIABkAGUAYwBpAG0AYQBsACgANQAsADIAKQApAFMAYwBvAHIAZQAsAGMAYQBzAHQAKABiAC4AUQB1AGUAcwB0AGkAbwBuAFMAYwBvAHIAZQAgAGEAcwAgAGQAZQBjAGkAbQBhAGwAKAA1ACwAMgApACkAUQB1AGUAcwB0AGkAbwBuAFMAYwBvAHIAZQAgAGYAcgBvAG0AIAAoAA=="));
            strSql.AppendLine(StringUtil.FromBase64Text(""));
            strSql.AppendLine(StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABkAGkAcwB0AGkAbgBjAHQAIABVAHMAZQByAEkARAAgAGYAcgBvAG0AIABTAE4ARQBfAEYAaQBsAGUARQB4AGEAbQBVAHMAZQByACAAdwBoAGUAcgBlACAAUABhAHAAZQByAEwAaQBzAHQASQBEAD0AQABQAGEAcABlAHIATABpAHMAdABJAEQAKQBhAGEAIABjAHIAbwBzAHMAIABqAG8AaQBuACAAKAA="));
            strSql.AppendLine(StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABkAGkAcwB0AGkAbgBjAHQAIABxAGIALgBLAG4AbwB3AGwAZQBkAGcAZQBJAEQAIAAgAGYAcgBvAG0AIABTAE4ARQBfAEYAaQBsAGUARQB4AGEAbQBVAHMAZQByAFMAYwBvAHIAZQAgAGYAZQB1AHMAIABpAG4AbgBlAHIAIABqAG8AaQBuACAAUwBOAEUAXwBGAGkAbABlAFEAdQBlAHMAdABpAG8AbgBCAGEAbgBrACAAcQBiACAAbwBuACAAZgBlAHUAcwAuAFEAdQBlAHMAdABpAG8AbgBCAGEAbgBrAEkARAA9AHEAYgAuAFEAdQBlAHMAdABpAG8AbgBCAGEAbgBrAEkARAAgAGEAbgBkACAAZgBlAHUAcwAuAFAAYQBwAGUAcgBMAGkAcwB0AEkARAA9AHEAYgAuAFAAYQBwAGUAcgBMAGkAcwB0AEkARAAgAHcAaABlAHIAZQAgAGYAZQB1AHMALgBQAGEAcABlAHIATABpAHMAdABJAEQAPQBAAFAAYQBwAGUAcgBMAGkAcwB0AEkARAA="));
            strSql.AppendLine(StringUtil.FromBase64Text("KQBiAGIAIAApAGEAIABsAGUAZgB0ACAAagBvAGkAbgAgACgA"));
            strSql.AppendLine(StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABmAGUAdQBzAC4AVQBzAGUAcgBJAEQALABzAHUAbQAoAGYAZQB1AHMALgBTAGMAbwByAGUAKQBTAGMAbwByAGUALABzAHUAbQAoAGYAZQB1AHMALgBRAHUAZQBzAHQAaQBvAG4AUwBjAG8AcgBlACkAUQB1AGUAcwB0AGkAbwBuAFMAYwBvAHIAZQAsAHEAYgAuAEsAbgBvAHcAbABlAGQAZwBlAEkARAAgAGYAcgBvAG0AIABTAE4ARQBfAEYAaQBsAGUARQB4AGEAbQBVAHMAZQByAFMAYwBvAHIAZQAgAGYAZQB1AHMAIABpAG4AbgBlAHIAIABqAG8AaQBuACAAUwBOAEUAXwBGAGkAbABlAFEAdQBlAHMAdABpAG8AbgBCAGEAbgBrACAAcQBiACAAbwBuACAAZgBlAHUAcwAuAFEAdQBlAHMAdABpAG8AbgBCAGEAbgBrAEkARAA9AHEAYgAuAFEAdQBlAHMAdABpAG8AbgBCAGEAbgBrAEkARAAgAGEAbgBkACAAZgBlAHUAcwAuAFAAYQBwAGUAcgBMAGkAcwB0AEkARAA9AHEAYgAuAFAAYQBwAGUAcgBMAGkAcwB0AEkARAAgAHcAaABlAHIAZQAgAGYAZQB1AHMALgBQAGEAcABlAHIATABpAHMAdABJAEQAPQBAAFAAYQBwAGUAcgBMAGkAcwB0AEkARAA="));
            strSql.AppendLine(StringUtil.FromBase64Text("ZwByAG8AdQBwACAAYgB5ACAAZgBlAHUAcwAuAFUAcwBlAHIASQBEACwAcQBiAC4ASwBuAG8AdwBsAGUAZABnAGUASQBEAA=="));
            strSql.AppendLine(StringUtil.FromBase64Text("KQAgAGIAIABvAG4AIABhAC4AVQBzAGUAcgBJAEQAPQBiAC4AVQBzAGUAcgBJAEQAIABhAG4AZAAgAGEALgBLAG4AbwB3AGwAZQBkAGcAZQBJAEQAPQBiAC4ASwBuAG8AdwBsAGUAZABnAGUASQBEACAA"));
            strSql.AppendLine(StringUtil.FromBase64Text("bABlAGYAdAAgAGoAbwBpAG4AIABTAE4AUwBfAFUAcwBlAHIAIAB1AHMAIABvAG4AIABhAC4AVQBzAGUAcgBJAEQAPQB1AHMALgBVAHMAZQByAEkARAAgAGwAZQBmAHQAIABqAG8AaQBuACAAUwBOAEQAXwBLAG4AbwB3AGwAZQBkAGcAZQAgAGsAbAAgAG8AbgAgAGEALgBLAG4AbwB3AGwAZQBkAGcAZQBJAEQAPQBrAGwALgBLAG4AbwB3AGwAZQBkAGcAZQBJAEQAIAAgAA=="));
            strSql.AppendLine(StringUtil.FromBase64Text("bABlAGYAdAAgAGoAbwBpAG4AIABTAE4ARABfAFMAdQBiAGoAZQBjAHQAIABzAGoAIABvAG4AIABrAGwALgBTAHUAYgBqAGUAYwB0AEkARAA9AHMAagAuAFMAdQBiAGoAZQBjAHQASQBEACAAbABlAGYAdAAgAGoAbwBpAG4AIABTAE4AUwBfAFUAbgBpAHQAIAB1AG4AIABvAG4AIAB1AHMALgBVAG4AaQB0AEMAbwBkAGUAPQB1AG4ALgBVAG4AaQB0AEMAbwBkAGUA"));
            strSql.AppendLine(StringUtil.FromBase64Text("bwByAGQAZQByACAAYgB5ACAAYQAuAFUAcwBlAHIASQBEACwAcwBqAC4AUwB1AGIAagBlAGMAdABJAEQALABrAGwALgBLAG4AbwB3AGwAZQBkAGcAZQBJAEQA"));

            SqlParameter[] parameters = new SqlParameter[1];
            parameters[0] = new SqlParameter(StringUtil.FromBase64Text("QABQAGEAcABlAHIATABpAHMAdABJAEQA"), filter.PaperListID);
            return SqlHelper.ExecuteDataset(SqlHelper.GetConnectionString(), CommandType.Text, strSql.ToString(), parameters);
        }

        public string ExecuteScalarText(TaskRecord task)
        {
            CommandSpec spec = GetTaskCondition(task);
            string strWhere = string.IsNullOrEmpty(spec.Condition) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + spec.Condition;
            return SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, StringUtil.FromBase64Text("") + strWhere, spec.Parameters).ToString();
        }

        public DataSet GetPagedDataSet(TaskRecord task, int pageIndex, int pageSize)
        {
            string fields = StringUtil.FromBase64Text("cABsAC4AUABhAHAAZQByAEwAaQBzAHQASQBEACwAcABsAC4AUABhAHAAZQByAE4AYQBtAGUALABwAGwALgBEAGkAZgBmAGkAYwB1AGwAdAB5AEkARAAsAGQAdAAuAEQAaQBmAGYAaQBjAHUAbAB0AHkATgBhAG0AZQAsAHAAbAAuAFMAdABhAHQAZQBJAEQALABzAHQALgBTAHQAYQB0AGUATgBhAG0AZQAsAHAAbAAuAFAAZQByAGkAbwBkAFMAdABhAHIAdAAsAHAAbAAuAFAAZQByAGkAbwBkAEUAbgBkACwAcABsAC4AUwB1AGIAagBlAGMAdABOAGEAbQBlAHMA");
            string tables = StringUtil.FromBase64Text("UwBOAEUAXwBGAGkAbABlAFAAYQBwAGUAcgBMAGkAcwB0ACAAcABsACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBEAF8ARABpAGYAZgBpAGMAdQBsAHQAeQAgAGQAdAAgAG8AbgAgAHAAbAAuAEQAaQBmAGYAaQBjAHUAbAB0AHkASQBEAD0AZAB0AC4ARABpAGYAZgBpAGMAdQBsAHQAeQBJAEQAIABpAG4AbgBlAHIAIABqAG8AaQBuACAAUwBOAEQAXwBTAHQAYQB0AGUAIABzAHQAIABvAG4AIABwAGwALgBTAHQAYQB0AGUASQBEAD0AcwB0AC4AUwB0AGEAdABlAEkARAA=");
            CommandSpec spec = GetTaskCondition(task);
            string strSql = QueryScripts.BuildSortedPagedQuery(tables, fields, spec.Condition, pageIndex, pageSize, StringUtil.FromBase64Text("UABhAHAAZQByAEwAaQBzAHQASQBEAA=="), Level.Desc);
            return SqlHelper.ExecuteDataset(SqlHelper.GetConnectionString(), CommandType.Text, strSql, spec.Parameters);
        }

        private CommandSpec GetTaskCondition(TaskRecord task)
        {
            ArrayList list = new ArrayList(4);
            StringBuilder strWhere = new StringBuilder();
            SqlParameter parameter;

            if (!string.IsNullOrEmpty(task.BankTypeID))
            {
                parameter = new SqlParameter(StringUtil.FromBase64Text("QABCAGEAbgBrAFQAeQBwAGUASQBEAA=="), SqlDbType.Int);
                parameter.Value = task.BankTypeID;
                list.Add(parameter);
                strWhere.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAEIAYQBuAGsAVAB5AHAAZQBJAEQAPQBAAEIAYQBuAGsAVAB5AHAAZQBJAEQA"));
            }
            if (!string.IsNullOrEmpty(task.PeriodStart))
            {
                parameter = new SqlParameter(StringUtil.FromBase64Text("QABQAGUAcgBpAG8AZABTAHQAYQByAHQA"), SqlDbType.DateTime, 32);
                parameter.Value = task.PeriodStart;
                list.Add(parameter);
                strWhere.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAGQAYQB0AGUAZABpAGYAZgAoAHMALABwAGwALgBQAGUAcgBpAG8AZABTAHQAYQByAHQALABAAFAAZQByAGkAbwBkAFMAdABhAHIAdAApADwAPQAwAA=="));
            }
            if (!string.IsNullOrEmpty(task.PeriodEnd))
            {
                parameter = new SqlParameter(StringUtil.FromBase64Text("QABQAGUAcgBpAG8AZABFAG4AZAA="), SqlDbType.DateTime, 32);
                parameter.Value = task.PeriodEnd;
                list.Add(parameter);
                strWhere.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAGQAYQB0AGUAZABpAGYAZgAoAHMALABwAGwALgBQAGUAcgBpAG8AZABFAG4AZAAsAEAAUABlAHIAaQBvAGQARQBuAGQAKQA8AD0AMAA="));
            }
            if (!string.IsNullOrEmpty(task.Where))
            {
                strWhere.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAA==") + task.Where);
            }
            if (strWhere.Length > 1)
            {
                strWhere.Remove(0, 4);
            }

            CommandSpec spec = new CommandSpec();
            spec.Condition = strWhere.ToString();
            spec.Parameters = (SqlParameter[])list.ToArray(typeof(SqlParameter));
            list.Clear();
            list.TrimToSize();
            return spec;
        }

        public DataSet GetScoreDataSet(ReportFilter filter)
        {
            string fields = StringUtil.FromBase64Text("dQBzAC4AVQBzAGUAcgBOAGEAbQBlACAAA4AfddNZDVQsAHUAcwAuAFUAcwBlAHIAQwBvAGQAZQAgAMZRA4DBi/dTLAB1AG4ALgB1AG4AaQB0AE4AYQBtAGUAIABAYihX6JDolSwAZQB1AC4AUABhAHAAZQByAE4AYQBtAGUAIAADgNWLDVTweSwAZQBzAC4ARQB4AGEAbQBTAHQAYQB0AGUATgBhAG0AZQAgAAOA1Yu2cgFgLABlAHUALgBFAHgAYQBtAFQAaQBtAGUATABlAG4AZwB0AGgALwA2ADAAIAADgNWL9mV/lSwAZQB1AC4AUwBjAG8AcgBlACAAl18GUiwAcwBsAC4AUwBjAG8AcgBlAEwAZQB2AGUAbABOAGEAbQBlACAAEGLpfiwAcABzAHQALgBQAGEAcABlAHIAUwB0AGEAdABlAE4AYQBtAGUAIADVi3dTtnIBYCwAZAB0AC4ARABpAGYAZgBpAGMAdQBsAHQAeQBOAGEAbQBlACAAvpYTZgt6pl4sAGUAdQAuAEwAbwBnAGkAbgBJAFAAIAB7dlVfSQBQAA==");
            string tables = StringUtil.FromBase64Text("UwBOAEUAXwA=") + _Where
                + StringUtil.FromBase64Text("RQB4AGEAbQBVAHMAZQByACAAZQB1ACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBEAF8ARQB4AGEAbQBTAHQAYQB0AGUAIABlAHMAIABvAG4AIABlAHUALgBFAHgAYQBtAFMAdABhAHQAZQBJAEQAPQBlAHMALgBFAHgAYQBtAFMAdABhAHQAZQBJAEQAIABpAG4AbgBlAHIAIABqAG8AaQBuACAAUwBOAFMAXwBVAHMAZQByACAAdQBzACAAbwBuACAAZQB1AC4AVQBzAGUAcgBJAEQAPQB1AHMALgBVAHMAZQByAEkARAAgAGwAZQBmAHQAIABqAG8AaQBuACAAUwBOAEUAXwA=") + _Where
                + StringUtil.FromBase64Text("UwBjAG8AcgBlAEwAZQB2AGUAbAAgAHMAbAAgAG8AbgAgAGUAdQAuAFAAYQBwAGUAcgBMAGkAcwB0AEkARAA9AHMAbAAuAFAAYQBwAGUAcgBMAGkAcwB0AEkARAAgAGEAbgBkACAAZQB1AC4AUwBjAG8AcgBlAEwAZQB2AGUAbABJAEQAPQBzAGwALgBTAGMAbwByAGUATABlAHYAZQBsAEkARAAgAGkAbgBuAGUAcgAgAGoAbwBpAG4AIABzAG4AZABfAFAAYQBwAGUAcgBTAHQAYQB0AGUAIABwAHMAdAAgAG8AbgAgAGUAdQAuAHAAYQBwAGUAcgBTAHQAYQB0AGUASQBEAD0AcABzAHQALgBQAGEAcABlAHIAUwB0AGEAdABlAEkARAAgAGkAbgBuAGUAcgAgAGoAbwBpAG4AIABzAG4AZQBfAA==") + _Where
                + StringUtil.FromBase64Text("UABhAHAAZQByAEwAaQBzAHQAIABwAGwAIABvAG4AIABlAHUALgBwAGEAcABlAHIATABpAHMAdABJAEQAPQBwAGwALgBwAGEAcABlAHIATABpAHMAdABpAGQAIABsAGUAZgB0ACAAagBvAGkAbgAgAFMATgBEAF8ARABpAGYAZgBpAGMAdQBsAHQAeQAgAGQAdAAgAG8AbgAgAHAAbAAuAEQAaQBmAGYAaQBjAHUAbAB0AHkASQBEAD0AZAB0AC4ARABpAGYAZgBpAGMAdQBsAHQAeQBJAEQAIABsAGUAZgB0ACAAagBvAGkAbgAgAHMAbgBzAF8AdQBuAGkAdAAgAHUAbgAgAG8AbgAgAHUAcwAuAHUAbgBpAHQAQwBvAGQAZQA9AHUAbgAuAFUAbgBpAHQAQwBvAGQAZQA=");
            CommandSpec spec = GetReportCondition(filter);
            string strWhere = string.IsNullOrEmpty(spec.Condition) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + spec.Condition;
            string strSql = StringUtil.FromBase64Text("") + fields + StringUtil.FromBase64Text("IABmAHIAbwBtACAA") + tables + strWhere;
            return SqlHelper.ExecuteDataset(SqlHelper.GetConnectionString(), CommandType.Text, strSql, spec.Parameters);
        }

        public DataSet GetPagedScoreDataSet(ReportFilter filter, int pageIndex, int pageSize)
        {
            string fields = StringUtil.FromBase64Text("ZQB1AC4ARQB4AGEAbQBVAHMAZQByAEkARAAsAGUAdQAuAEUAeABhAG0AUwB0AGEAdABlAEkARAAsAGUAcwAuAEUAeABhAG0AUwB0AGEAdABlAE4AYQBtAGUALABlAHUALgBVAHMAZQByAEkARAAsAHUAcwAuAFUAcwBlAHIATgBhAG0AZQAsAHUAcwAuAFUAcwBlAHIAQwBvAGQAZQAsAGUAdQAuAFAAYQBwAGUAcgBOAGEAbQBlACwAZQB1AC4AUwB0AGEAcgB0AFQAaQBtAGUALABlAHUALgBMAGEAcwB0AFMAdQBiAG0AaQB0AFQAaQBtAGUALABlAHUALgBFAHgAYQBtAFQAaQBtAGUATABlAG4AZwB0AGgALABlAHUALgBTAGMAbwByAGUALABzAGwALgBTAGMAbwByAGUATABlAHYAZQBsAE4AYQBtAGUALABwAHMAdAAuAFAAYQBwAGUAcgBTAHQAYQB0AGUATgBhAG0AZQAsAGQAdAAuAEQAaQBmAGYAaQBjAHUAbAB0AHkATgBhAG0AZQAsAGUAdQAuAEkAcwBTAHQAYQByAHQALABlAHUALgBJAHMAUwB1AGIAbQBpAHQA");
            string tables = StringUtil.FromBase64Text("UwBOAEUAXwA=") + _Where
                + StringUtil.FromBase64Text("RQB4AGEAbQBVAHMAZQByACAAZQB1ACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBEAF8ARQB4AGEAbQBTAHQAYQB0AGUAIABlAHMAIABvAG4AIABlAHUALgBFAHgAYQBtAFMAdABhAHQAZQBJAEQAPQBlAHMALgBFAHgAYQBtAFMAdABhAHQAZQBJAEQAIABpAG4AbgBlAHIAIABqAG8AaQBuACAAUwBOAFMAXwBVAHMAZQByACAAdQBzACAAbwBuACAAZQB1AC4AVQBzAGUAcgBJAEQAPQB1AHMALgBVAHMAZQByAEkARAAgAGwAZQBmAHQAIABqAG8AaQBuACAAUwBOAEUAXwA=") + _Where
                + StringUtil.FromBase64Text("UwBjAG8AcgBlAEwAZQB2AGUAbAAgAHMAbAAgAG8AbgAgAGUAdQAuAFAAYQBwAGUAcgBMAGkAcwB0AEkARAA9AHMAbAAuAFAAYQBwAGUAcgBMAGkAcwB0AEkARAAgAGEAbgBkACAAZQB1AC4AUwBjAG8AcgBlAEwAZQB2AGUAbABJAEQAPQBzAGwALgBTAGMAbwByAGUATABlAHYAZQBsAEkARAAgAGkAbgBuAGUAcgAgAGoAbwBpAG4AIABzAG4AZABfAFAAYQBwAGUAcgBTAHQAYQB0AGUAIABwAHMAdAAgAG8AbgAgAGUAdQAuAHAAYQBwAGUAcgBTAHQAYQB0AGUASQBEAD0AcABzAHQALgBQAGEAcABlAHIAUwB0AGEAdABlAEkARAAgAGkAbgBuAGUAcgAgAGoAbwBpAG4AIABzAG4AZQBfAA==") + _Where
                + StringUtil.FromBase64Text("UABhAHAAZQByAEwAaQBzAHQAIABwAGwAIABvAG4AIABlAHUALgBwAGEAcABlAHIATABpAHMAdABJAEQAPQBwAGwALgBwAGEAcABlAHIATABpAHMAdABpAGQAIABsAGUAZgB0ACAAagBvAGkAbgAgAFMATgBEAF8ARABpAGYAZgBpAGMAdQBsAHQAeQAgAGQAdAAgAG8AbgAgAHAAbAAuAEQAaQBmAGYAaQBjAHUAbAB0AHkASQBEAD0AZAB0AC4ARABpAGYAZgBpAGMAdQBsAHQAeQBJAEQA");
            CommandSpec spec = GetReportCondition(filter);
            string strSql = QueryScripts.BuildSortedPagedQuery(tables, fields, spec.Condition, pageIndex, pageSize, StringUtil.FromBase64Text("RQB4AGEAbQBVAHMAZQByAEkARAA="), Level.Desc);
            return SqlHelper.ExecuteDataset(SqlHelper.GetConnectionString(), CommandType.Text, strSql, spec.Parameters);
        }

        public string GetExportText(ReportFilter filter)
        {
            CommandSpec spec = GetReportCondition(filter);
            string strWhere = string.IsNullOrEmpty(spec.Condition) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + spec.Condition;
            string strSql = StringUtil.FromBase64Text("") + _Where + StringUtil.FromBase64Text("RQB4AGEAbQBVAHMAZQByACAAZQB1ACAAaQBuAG4AZQByACAAagBvAGkAbgAgAHMAbgBzAF8AdQBzAGUAcgAgAHUAcwAgAG8AbgAgAGUAdQAuAHUAcwBlAHIAaQBkAD0AdQBzAC4AdQBzAGUAcgBpAGQAIAA=") + strWhere;
            return SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, strSql, spec.Parameters).ToString();
        }

        private CommandSpec GetReportCondition(ReportFilter filter)
        {
            ArrayList list = new ArrayList(12);
            StringBuilder strWhere = new StringBuilder();
            SqlParameter parameter;

            strWhere.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAHUAcwAuAFUAbgBpAHQAQwBvAGQAZQAgAGwAaQBrAGUAIABAAFUAbgBpAHQAQwBvAGQAZQBTAGUAYQByAGMAaAArACcAJQAnAA=="));
            parameter = new SqlParameter(StringUtil.FromBase64Text("QABVAG4AaQB0AEMAbwBkAGUAUwBlAGEAcgBjAGgA"), SqlDbType.VarChar, 32);
            parameter.Value = _ExameeSelect.UnitCode;
            list.Add(parameter);

            if (!PasswordHasher.IsFloatNotGreater(filter.PaperListID, StringUtil.FromBase64Text("MAA=")))
            {
                parameter = new SqlParameter(StringUtil.FromBase64Text("QABQAGEAcABlAHIATABpAHMAdABJAEQA"), SqlDbType.BigInt, 32);
                parameter.Value = filter.PaperListID;
                list.Add(parameter);
                strWhere.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAGUAdQAuAFAAYQBwAGUAcgBMAGkAcwB0AEkARAAgAD0AIABAAFAAYQBwAGUAcgBMAGkAcwB0AEkARAA="));
            }
            if (!PasswordHasher.IsFloatNotGreater(filter.ExamStateID, StringUtil.FromBase64Text("LQAxAA==")))
            {
                parameter = new SqlParameter(StringUtil.FromBase64Text("QABFAHgAYQBtAFMAdABhAHQAZQBJAEQA"), SqlDbType.SmallInt, 32);
                parameter.Value = filter.ExamStateID;
                list.Add(parameter);
                strWhere.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAGUAdQAuAEUAeABhAG0AUwB0AGEAdABlAEkARAAgAD0AIABAAEUAeABhAG0AUwB0AGEAdABlAEkARAA="));
            }
            if (!PasswordHasher.IsFloatNotGreater(filter.UserCode, StringUtil.FromBase64Text("MAA=")))
            {
                parameter = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEMAbwBkAGUA"), SqlDbType.VarChar, 32);
                parameter.Value = filter.UserCode;
                list.Add(parameter);
                strWhere.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAHUAcwAuAFUAcwBlAHIAQwBvAGQAZQAgAD0AIABAAFUAcwBlAHIAQwBvAGQAZQA="));
            }
            if (!string.IsNullOrEmpty(filter.UserName))
            {
                parameter = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAE4AYQBtAGUA"), SqlDbType.VarChar, 32);
                parameter.Value = filter.UserName;
                list.Add(parameter);
                strWhere.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAHUAcwAuAFUAcwBlAHIATgBhAG0AZQAgAGwAaQBrAGUAIAAnAA==") + _SNSMuns[12] + StringUtil.FromBase64Text(""));
            }
            if (!PasswordHasher.IsNumberAtMost(filter.UnitCode, 0))
            {
                parameter = new SqlParameter(StringUtil.FromBase64Text("QABVAG4AaQB0AEMAbwBkAGUA"), SqlDbType.VarChar, 32);
                parameter.Value = filter.UnitCode;
                list.Add(parameter);
                strWhere.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAHUAcwAuAFUAbgBpAHQAQwBvAGQAZQAgAGwAaQBrAGUAIABAAFUAbgBpAHQAQwBvAGQAZQArACcAJQAnAA=="));
            }
            if (!string.IsNullOrEmpty(filter.PaperName))
            {
                parameter = new SqlParameter(StringUtil.FromBase64Text("QABQAGEAcABlAHIATgBhAG0AZQA="), SqlDbType.VarChar, 32);
                parameter.Value = filter.PaperName;
                list.Add(parameter);
                strWhere.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAGUAdQAuAFAAYQBwAGUAcgBOAGEAbQBlACAAbABpAGsAZQAgACcA") + _SNSMuns[12] + StringUtil.FromBase64Text("JwArAEAAUABhAHAAZQByAE4AYQBtAGUAKwAnACUAJwA="));
            }
            if (!string.IsNullOrEmpty(filter.StartTime))
            {
                parameter = new SqlParameter(StringUtil.FromBase64Text("QABTAHQAYQByAHQAVABpAG0AZQA="), SqlDbType.DateTime, 32);
                parameter.Value = filter.StartTime;
                list.Add(parameter);
                strWhere.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAGQAYQB0AGUAZABpAGYAZgAoAHMALABlAHUALgBTAHQAYQByAHQAVABpAG0AZQAsAEAAUwB0AGEAcgB0AFQAaQBtAGUAKQA8AD0AMAA="));
            }
            if (!string.IsNullOrEmpty(filter.StartTimeEnd))
            {
                parameter = new SqlParameter(StringUtil.FromBase64Text("QABTAHQAYQByAHQAVABpAG0AZQBFAG4AZAA="), SqlDbType.DateTime, 32);
                parameter.Value = filter.StartTimeEnd;
                list.Add(parameter);
                strWhere.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAGQAYQB0AGUAZABpAGYAZgAoAHMALABlAHUALgBTAHQAYQByAHQAVABpAG0AZQAsAEAAUwB0AGEAcgB0AFQAaQBtAGUARQBuAGQAKQA+AD0AMAA="));
            }
            if (!PasswordHasher.IsFloatNotGreater(filter.IsSubmit, StringUtil.FromBase64Text("MAA=")))
            {
                parameter = new SqlParameter(StringUtil.FromBase64Text("QABJAHMAUwB1AGIAbQBpAHQA"), SqlDbType.TinyInt, 32);
                parameter.Value = filter.IsSubmit;
                list.Add(parameter);
                strWhere.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAGUAdQAuAEkAcwBTAHUAYgBtAGkAdAAgAD0AIABAAEkAcwBTAHUAYgBtAGkAdAA="));
            }
            if (!string.IsNullOrEmpty(filter.Score))
            {
                parameter = new SqlParameter(StringUtil.FromBase64Text("QABTAGMAbwByAGUA"), SqlDbType.Float, 32);
                parameter.Value = filter.Score;
                list.Add(parameter);
                strWhere.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAGUAdQAuAFMAYwBvAHIAZQA+AD0AIABAAFMAYwBvAHIAZQA="));
            }
            if (!string.IsNullOrEmpty(filter.ScoreEnd))
            {
                parameter = new SqlParameter(StringUtil.FromBase64Text("QABTAGMAbwByAGUARQBuAGQA"), SqlDbType.Float, 32);
                parameter.Value = filter.ScoreEnd;
                list.Add(parameter);
                strWhere.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAGUAdQAuAFMAYwBvAHIAZQAgADwAPQAgAEAAUwBjAG8AcgBlAEUAbgBkAA=="));
            }
            if (!PasswordHasher.IsFloatNotGreater(filter.IsStart, StringUtil.FromBase64Text("MAA=")))
            {
                parameter = new SqlParameter(StringUtil.FromBase64Text("QABJAHMAUwB0AGEAcgB0AA=="), SqlDbType.TinyInt, 32);
                parameter.Value = filter.IsStart;
                list.Add(parameter);
                strWhere.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAGUAdQAuAEkAcwBTAHQAYQByAHQAIAA9ACAAQABJAHMAUwB0AGEAcgB0AA=="));
            }
            if (!PasswordHasher.IsFloatNotGreater(filter.FileBoxID, StringUtil.FromBase64Text("MAA=")))
            {
                parameter = new SqlParameter(StringUtil.FromBase64Text("QABGAGkAbABlAEIAbwB4AEkARAA="), SqlDbType.BigInt);
                parameter.Value = filter.FileBoxID;
                list.Add(parameter);
                strWhere.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAGUAdQAuAEYAaQBsAGUAQgBvAHgASQBEACAAPQAgAEAARgBpAGwAZQBCAG8AeABJAEQA"));
            }
            if (!string.IsNullOrEmpty(filter.Where))
            {
                strWhere.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAA==") + filter.Where);
            }
            if (strWhere.Length > 1)
            {
                strWhere.Remove(0, 4);
            }

            CommandSpec spec = new CommandSpec();
            spec.Condition = strWhere.ToString();
            spec.Parameters = (SqlParameter[])list.ToArray(typeof(SqlParameter));
            list.Clear();
            list.TrimToSize();
            return spec;
        }

        #endregion
    }
}
