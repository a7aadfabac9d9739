using System.Data;
using Models2;

namespace ExamMarking
{
    /// <summary>
    /// The login log (Log/UserLoginLog) under the name its page gives it: the jobs of
    /// DataAccess.ExamUserQuery, which work on an ItemPageRecord; the page fills a LoginCriteria,
    /// whose values are handed over under the record's names.
    /// </summary>
    public class DataGateway4
    {
        private DataAccess.ExamUserQuery query;

        public DataGateway4()
        {
            query = new DataAccess.ExamUserQuery();
        }

        public DataGateway4(string[] settings, Models.UserContext user)
        {
            query = new DataAccess.ExamUserQuery(settings, user as ConfigurationRecord);
        }

        /// <summary>The count of logins the search selects.</summary>
        public string Count(LoginCriteria criteria)
        {
            return query.Count(ToRecord(criteria));
        }

        public DataSet QueryDataSet(LoginCriteria criteria, int pageIndex, int pageSize)
        {
            return query.QueryUsers(ToRecord(criteria), pageIndex, pageSize);
        }

        public Models.LoginCriteria Load(string userLoginId)
        {
            ItemPageRecord record = query.Load(userLoginId);
            Models.LoginCriteria criteria = new Models.LoginCriteria();
            criteria.UserLoginID = userLoginId;
            criteria.UserID = record.UserId;
            criteria.UserCode = record.UserCode;
            criteria.UnitCode = record.UnitCode;
            criteria.LoginTime = record.LoginTimeStart;
            criteria.LoginIP = record.LoginIp;
            return criteria;
        }

        /// <summary>The batch action on the chosen logins (99 deletes them), in one transaction.</summary>
        public string DeleteOrSetState(string ids, string state)
        {
            return query.DeleteOrSetState(ids, state);
        }

        /// <summary>Deletes the login; returns "" when done, else the message.</summary>
        public string Delete(string userLoginId)
        {
            return query.Delete(userLoginId);
        }

        private static ItemPageRecord ToRecord(LoginCriteria criteria)
        {
            ItemPageRecord record = new ItemPageRecord();
            record.UserId = criteria.UserID;
            record.UserCode = criteria.UserCode;
            record.UnitCode = criteria.UnitCode;
            record.LoginTimeStart = criteria.LoginTimeBegin;
            record.LoginTimeEnd = criteria.LoginTimeEnd;
            record.LoginIp = criteria.LoginIP;
            return record;
        }
    }
}
