using System.Data.SqlClient;

namespace UserDataAccess
{
    /// <summary>
    /// The typed papers under the names ExamMarking.TransferService calls (its twin DataAccess.DatabaseGateway4
    /// reads them by DataAccess.PageDataAccess): DataAccess.PageDataAccess, giving its RecordRequest.
    /// </summary>
    public class SqlRecordStore : global::DataAccess.PageDataAccess
    {
        public Models.RecordRequest Load(SqlTransaction transaction, string typedPaperId)
        {
            Models2.TextSet paper = this.GetPage(transaction, typedPaperId);
            Models.RecordRequest request = new Models.RecordRequest();
            request.TaskName = paper.Credit;
            request.PeriodStart = paper.PeriodStart;
            request.PeriodEnd = paper.PeriodEnd;
            request.BankId = paper.TypedBankID;
            request.AllowExamCount = paper.AllowExamCount;
            request.Title = paper.ExamFee;
            request.PaperId = paper.TypedPaperID;
            request.TypedPaperID = paper.TypedPaperID;
            request.TypedBankID = paper.TypedBankID;
            request.CostNetMoney = paper.CostNetMoney;
            request.CreditGet = paper.CreditGet;
            request.TypedPaperUser = paper.TypedPaperUser;
            request.TypedPaperIDHide = paper.HiddenTypedPaperID;
            return request;
        }
    }
}
