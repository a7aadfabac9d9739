using System;
using System.Data.SqlClient;
using UserDataAccess;
using App.Data2;

namespace UserDataAccess
{
    public partial class ArticleRepository
    {

        #region  扩展方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public string Insert(Models.UserContext userContext)
        {
            using (SqlConnection tx = SqlHelper.GetConnection())
            {
                try
                {
                    tx.Open();
                    return Insert(tx, userContext);
                }
                catch (Exception er)
                {
                    return er.Message;
                }
            }
        }
        #endregion  扩展方法
    }
}
