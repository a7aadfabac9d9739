using System.Data.SqlClient;
using Models2;

namespace DataAccess2
{
    /// <summary>
    /// The difficulty repository under the name LookupService gives it: UserDataAccess.DataProvider2, with
    /// the two members LookupService calls, which take LookupService's Banner (Id and Name of a difficulty).
    /// </summary>
    public class SqlDataAccess : global::UserDataAccess.DataProvider2
    {

        /// <summary>Adds the difficulty within the transaction.</summary>
        public string Insert(SqlTransaction transaction, Banner difficulty)
        {
            NameQuery model = new NameQuery();
            model.DifficultyID = difficulty.Id;
            model.DifficultyName = difficulty.Name;
            return this.InsertDifficulty(transaction, model);
        }
    }
}
