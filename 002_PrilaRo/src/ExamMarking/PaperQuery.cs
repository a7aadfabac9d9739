using System.Data;
using System.Data.SqlClient;

namespace ExamMarking
{
    /// <summary>
    /// The score levels of an exam paper (ExamAdmin/PaperList.aspx.cs), read through the score levels' data
    /// layer DataAccess2.ScoreLevelData.
    /// </summary>
    public class PaperQuery
    {
        private DataAccess2.ScoreLevelData data = new DataAccess2.ScoreLevelData();

        /// <summary>The score levels of the paper, in their order.</summary>
        public DataSet LoadRecords(string paperListID)
        {
            return data.GetLevelDataSet("select * from SNE_ScoreLevel where PaperListID=@PaperListID order by ScoreLevelID",
                new SqlParameter[] { new SqlParameter("@PaperListID", paperListID) });
        }
    }
}
