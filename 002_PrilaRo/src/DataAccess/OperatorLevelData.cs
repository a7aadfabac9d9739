using System.Data;
using System.Data.SqlClient;
using Models2;

namespace DataAccess
{
    /// <summary>
    /// The operator level repository under the name DatabaseGateway gives it: UserDataAccess.SqlRepository3,
    /// with the members DatabaseGateway calls, which take its TextQuintet (the page keeps the level's id as
    /// it was in ActionStatus).
    /// </summary>
    public class OperatorLevelData : global::UserDataAccess.SqlRepository3
    {
        public string GetMaxSequenceValue()
        {
            return this.RunEmptyQuery();
        }

        public string GetNextSequenceValue()
        {
            return this.GetNextId();
        }

        public string ValidateOperatorLevel(TextQuintet operatorLevel)
        {
            return this.ValidateForSave(ToInfo(operatorLevel));
        }

        public string SaveOperatorLevel(SqlConnection connection, TextQuintet operatorLevel)
        {
            return this.InsertOperatorLevel(connection, ToInfo(operatorLevel));
        }

        public string ValidateOperatorLevelUpdate(TextQuintet operatorLevel)
        {
            return this.ValidateForUpdate(ToInfo(operatorLevel));
        }

        public string UpdateOperatorLevel(SqlTransaction transaction, TextQuintet operatorLevel)
        {
            return this.UpdateOperatorLevel(transaction, ToInfo(operatorLevel));
        }

        public string ReassignUserLevel(SqlTransaction transaction, string operatorLevelId, string hideId)
        {
            return this.SetHideId(transaction, operatorLevelId, hideId);
        }

        public string SetOperatorLevelState(SqlTransaction transaction, string operatorLevelId, string state)
        {
            return this.AdjustState(transaction, operatorLevelId, state);
        }

        public new TextQuintet GetOperatorLevel(string operatorLevelId)
        {
            OperatorLevelInfo info = base.GetOperatorLevel(operatorLevelId);
            TextQuintet operatorLevel = new TextQuintet();
            operatorLevel.OperatorLevelID = info.OperatorLevelID;
            operatorLevel.OperatorLevelName = info.OperatorLevelName;
            operatorLevel.OperatorLevelCode = info.OperatorLevelCode;
            operatorLevel.SortNum = info.SortNum;
            return operatorLevel;
        }

        public string CountOperatorLevels(string where, SqlParameter[] parameters)
        {
            return this.CountRows(where, parameters);
        }

        public DataSet GetPagedOperatorLevels(string fields, string tables, string where, SqlParameter[] parameters,
            int pageIndex, int pageSize, string orderBy)
        {
            return this.FillDataSetPaged(fields, tables, where, parameters, pageIndex, pageSize, orderBy);
        }

        public DataSet GetPagedOperatorLevels(string fields, string tables, string where, SqlParameter[] parameters,
            int pageIndex, int pageSize, string orderBy, App.Data.LevelState level)
        {
            return this.FillDataSetPaged(fields, tables, where, parameters, pageIndex, pageSize, orderBy, (App.Data2.Level)level);
        }

        public DataSet SearchOperatorLevels(string fields, string tables, string where, SqlParameter[] parameters)
        {
            return this.FillDataSet(fields, tables, where, parameters);
        }

        private static OperatorLevelInfo ToInfo(TextQuintet operatorLevel)
        {
            OperatorLevelInfo info = new OperatorLevelInfo();
            info.OperatorLevelID = operatorLevel.OperatorLevelID;
            info.OperatorLevelName = operatorLevel.OperatorLevelName;
            info.OperatorLevelCode = operatorLevel.OperatorLevelCode;
            info.SortNum = operatorLevel.SortNum;
            info.OperatorLevelIDHide = operatorLevel.ActionStatus;
            return info;
        }
    }
}
