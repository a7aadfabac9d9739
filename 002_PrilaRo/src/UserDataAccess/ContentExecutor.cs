using System.Data.SqlClient;
using Models;

namespace UserDataAccess
{
    /// <summary>
    /// The knowledge points as LookupRepository adds them while it reads an imported name:
    /// DataAccess2.DataAccessService, taking LookupRepository's KnowledgeQuery.
    /// </summary>
    public class ContentExecutor : global::DataAccess2.DataAccessService
    {
        /// <summary>The next knowledge id.</summary>
        public string NewId()
        {
            return base.ExecuteScalarDefault();
        }

        /// <summary>Adds the knowledge point (id, name, subject, sort number).</summary>
        public string Insert(SqlTransaction transaction, KnowledgeQuery knowledge)
        {
            Models2.ContactCard record = new Models2.ContactCard();
            record.KnowledgeId = knowledge.KnowledgeId;
            record.KnowledgeName = knowledge.KnowledgeName;
            record.SubjectId = knowledge.SubjectId;
            record.SortNum = knowledge.KeyValue;
            return base.SaveRecord(transaction, record);
        }
    }
}
