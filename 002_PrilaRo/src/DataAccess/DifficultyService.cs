using System.Data;
using Models2;

namespace DataAccess
{
    /// <summary>
    /// The difficulty business class under the name the Difficulty page gives it: ExamMarking.DataGateway5,
    /// with the members the page calls, which take its Banner (DifficultyID, DifficultyName, and
    /// DifficultyIDHide the id it had) in place of DataGateway5's NameQuery.
    /// </summary>
    public class DifficultyService : global::ExamMarking.DataGateway5
    {
        public DifficultyService(string[] settings, global::Models.UserContext userContext)
            : base(settings, userContext)
        {
        }

        public DifficultyService()
        {
        }

        public string GetNextID()
        {
            return this.GetNewId();
        }

        /// <summary>Adds the difficulty.</summary>
        public string Add(Banner difficulty)
        {
            return this.Insert(ToQuery(difficulty));
        }

        /// <summary>Changes the difficulty whose id was DifficultyIDHide.</summary>
        public string Update(Banner difficulty)
        {
            return this.Update(ToQuery(difficulty));
        }

        public string Delete(string difficultyId)
        {
            return this.DeleteDifficulty(difficultyId);
        }

        public void Move(string difficultyId, int step, Banner condition)
        {
            this.ChangeSortOrder(difficultyId, step, ToQuery(condition));
        }

        public Banner GetById(string difficultyId)
        {
            global::Models.NameQuery query = this.Load(difficultyId);
            Banner difficulty = new Banner();
            difficulty.DifficultyID = query.DifficultyID;
            difficulty.DifficultyIDHide = query.DifficultyID;
            difficulty.DifficultyName = query.DifficultyName;
            return difficulty;
        }

        public string GetCount(Banner condition)
        {
            return this.Count(ToQuery(condition));
        }

        public DataSet GetList(Banner condition, int pageIndex, int pageSize)
        {
            return this.FillDataSet(ToQuery(condition), pageIndex, pageSize);
        }

        /// <summary>
        /// DataGateway5 moves the difficulty's uses from its old id to the new one when OldName and
        /// NewName differ, passing them as (new id, old id).
        /// </summary>
        private static global::Models.NameQuery ToQuery(Banner difficulty)
        {
            global::Models.NameQuery query = new global::Models.NameQuery();
            query.DifficultyID = difficulty.DifficultyID;
            query.DifficultyIDHide = difficulty.DifficultyIDHide;
            query.DifficultyName = difficulty.DifficultyName;
            query.OldName = difficulty.DifficultyID;
            query.NewName = difficulty.DifficultyIDHide;
            return query;
        }
    }
}
