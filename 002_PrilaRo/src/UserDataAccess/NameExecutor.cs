using System.Data.SqlClient;

namespace UserDataAccess
{
    /// <summary>
    /// The difficulties as LookupRepository adds them while it reads an imported name: DataProvider2,
    /// taking the id and name LookupRepository sets on its NameQuery.
    /// </summary>
    public class NameExecutor : DataProvider2
    {

        /// <summary>Adds the difficulty within the transaction.</summary>
        public string Insert(SqlTransaction transaction, Models2.NameQuery name)
        {
            Models2.NameQuery model = new Models2.NameQuery();
            model.DifficultyID = name.Id;
            model.DifficultyName = name.Name;
            return this.InsertDifficulty(transaction, model);
        }
    }
}
