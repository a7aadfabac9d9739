using System.Data;
using System.Data.SqlClient;
using App.Data2;

namespace UserDataAccess
{
    /// <summary>
    /// The news under the names ExamMarking.DatabaseGateway10 calls: DataAccess2.NewsService, taking its
    /// NewsInfo (news id Id, the id a changed news had OriginalId, title Title, sort number Key).
    /// </summary>
    public class SqlRepository6 : global::DataAccess2.NewsService
    {
        public string GetConnectionString()
        {
            return this.ExecuteBlankQuery();
        }

        /// <summary>The next sort number.</summary>
        public string GetNextSortNumber()
        {
            return this.GetNextSortNum();
        }

        /// <summary>Before adding.</summary>
        public string ValidateInsert(Models.NewsInfo info)
        {
            return base.ValidateInsert(ToShipment(info));
        }

        /// <summary>Adds the news on the open connection.</summary>
        public string Insert(SqlConnection connection, Models.NewsInfo info)
        {
            return this.SaveNews(connection, ToShipment(info));
        }

        /// <summary>Before changing.</summary>
        public string ValidateUpdate(Models.NewsInfo info)
        {
            return base.ValidateUpdate(ToShipment(info));
        }

        /// <summary>Changes the news whose id was OriginalId.</summary>
        public string Update(SqlTransaction transaction, Models.NewsInfo info)
        {
            return this.UpdateNews(transaction, ToShipment(info));
        }

        /// <summary>After a news id changed: its replies follow.</summary>
        public string ChangeId(SqlTransaction transaction, string newsId, string newsIdHide)
        {
            return this.MoveReplies(transaction, newsId, newsIdHide);
        }

        /// <summary>Deletes the news.</summary>
        public string Delete(string newsId)
        {
            return this.DeleteNews(newsId);
        }

        public Models.NewsInfo Load(string newsId)
        {
            Models2.Shipment news = this.GetNews(newsId);
            Models.NewsInfo info = new Models.NewsInfo();
            info.Id = news.NewsId;
            info.OriginalId = news.NewsId;
            info.Title = news.NewsTitle;
            info.Key = news.SortNum;
            return info;
        }

        public DataSet GetPage(string fields, string tableName, string condition, SqlParameter[] parameters, int startRecord, int endRecord, string keyField, Level level)
        {
            return this.FillNewsDataSet(fields, tableName, condition, parameters, startRecord, endRecord, keyField, (App.Data.LevelState)level);
        }

        public DataSet GetList(string fields, string tableName, string condition, SqlParameter[] parameters)
        {
            return this.FillNewsDataSet(fields, tableName, condition, parameters);
        }

        public DataSet GetPage(string fields, string tableName, string condition, SqlParameter[] parameters, int startRecord, int endRecord, string orderBy)
        {
            return this.FillPagedNews(fields, tableName, condition, parameters, startRecord, endRecord, orderBy);
        }

        /// <summary>The users who replied to the news.</summary>
        public DataSet GetRepliedUsers(string newsId)
        {
            return this.GetReplyUsers(newsId);
        }

        private static Models2.Shipment ToShipment(Models.NewsInfo info)
        {
            Models2.Shipment news = new Models2.Shipment();
            news.NewsId = info.Id;
            news.NewsIdHide = info.OriginalId;
            news.NewsTitle = info.Title;
            news.SortNum = info.Key;
            return news;
        }
    }
}
