using System.Data;
using System.Data.SqlClient;
using Models2;

namespace DataAccess
{
    /// <summary>
    /// The typed papers (SNP_TypedPaper, keyed by TypedPaperID) as DatabaseGateway4 reads one: its values go
    /// to the TextSet properties of the same names (Credit, PeriodStart, PeriodEnd, TypedBankID,
    /// AllowExamCount, ExamFee, ...).
    /// </summary>
    public class PageDataAccess : DataAccess2.TableAccess
    {
        public PageDataAccess()
            : base("SNP_TypedPaper", "TypedPaperID")
        {
        }

        public TextSet GetPage(SqlTransaction transaction, string typedPaperId)
        {
            TextSet paper = new TextSet();
            Fill(paper, this.LoadRow(transaction, typedPaperId));
            return paper;
        }
    }
}
