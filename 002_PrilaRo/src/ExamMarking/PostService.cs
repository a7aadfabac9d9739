using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using App.Data2;
using Models2;
using UserDataAccess;
using SqlHelper = App.Data2.SqlHelper;

namespace ExamMarking
{
    /// <summary>
    /// 论坛帖子服务：the posts of a forum (Info/BbsListForum) over UserDataAccess.PostRepository.
    /// The page fills the post under its own names (Title, InnerText, BbsForumIDSTR, Creater,
    /// EditView, BbsListIDReplyed); the repository reads and writes BbsTitle, Content, BbsForumID,
    /// AddUserID, IsCheck and BbsListIDHide, so the service hands the values over both ways.
    /// </summary>
    public class PostService
    {
        private string[] settings;

        private Models.UserContext currentUser;

        private PostRepository repository = new PostRepository();

        public PostService()
        {
        }

        public PostService(string[] settings, Models.UserContext user)
        {
            this.settings = settings;
            this.currentUser = user;
        }

        /// <summary>
        /// 添加帖子：returns the new post's id, or the error message.
        /// </summary>
        public string RunQuery(Post post)
        {
            ToRecord(post);
            string message = repository.ValidateRecord(post);
            if (!string.IsNullOrEmpty(message))
            {
                return message;
            }
            SqlConnection connection = SqlHelper.CreateConnection();
            connection.Open();
            try
            {
                return repository.SaveRecordOnConnection(connection, post);
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            finally
            {
                connection.Close();
            }
        }

        /// <summary>
        /// 修改帖子（事务）：changes the post whose id was BbsListIDReplyed and, when its id changed,
        /// the ids of its replies; returns "" when done, else the message.
        /// </summary>
        public string SaveWithTransaction(Post post)
        {
            ToRecord(post);
            string message = repository.ValidateRecord(post);
            if (!string.IsNullOrEmpty(message))
            {
                return message;
            }
            SqlConnection connection = SqlHelper.CreateConnection();
            connection.Open();
            SqlTransaction transaction = connection.BeginTransaction();
            try
            {
                string result = repository.UpdateRecordInTransaction(transaction, post);
                if (string.IsNullOrEmpty(result) && !string.IsNullOrEmpty(post.BbsListID) && post.BbsListID != post.BbsListIDHide)
                {
                    result = repository.ChangeId(transaction, post.BbsListID, post.BbsListIDHide);
                }
                if (string.IsNullOrEmpty(result))
                {
                    transaction.Commit();
                }
                else
                {
                    transaction.Rollback();
                }
                return result;
            }
            catch (Exception ex)
            {
                transaction.Rollback();
                return ex.Message;
            }
            finally
            {
                connection.Close();
            }
        }

        /// <summary>
        /// 删除帖子及其回复：returns "" when done, else the message.
        /// </summary>
        public string Delete(string bbsListId)
        {
            return repository.DeleteRecord(bbsListId);
        }

        /// <summary>
        /// 取得一个帖子，with the page's names filled.
        /// </summary>
        public Post LoadPost(string bbsListId)
        {
            Post post = repository.LoadRecord(bbsListId);
            post.Title = post.BbsTitle;
            post.InnerText = post.Content;
            post.BbsForumIDSTR = post.BbsForumID;
            post.Creater = post.AddUserID;
            post.EditView = post.IsCheck;
            return post;
        }

        /// <summary>
        /// 批量操作：99 deletes the chosen posts, any other value changes their check state; all in
        /// one transaction. Returns the messages of the posts that failed.
        /// </summary>
        public string DeleteOrSetState(string ids, string state)
        {
            if (string.IsNullOrEmpty(state))
            {
                return string.Empty;
            }
            string[] items = ids.Split(new char[] { ',' });
            using (SqlConnection connection = SqlHelper.CreateConnection())
            {
                StringBuilder errors = new StringBuilder();
                connection.Open();
                SqlTransaction transaction = connection.BeginTransaction();
                try
                {
                    for (int i = 0; i < items.Length; i++)
                    {
                        string message;
                        if (state == StringUtil.FromBase64Text("OQA5AA=="))
                        {
                            message = repository.DeleteRecordChecked(transaction, items[i]);
                        }
                        else
                        {
                            message = repository.UpdateCheckState(transaction, items[i], state);
                        }
                        if (!string.IsNullOrEmpty(message))
                        {
                            errors.AppendLine(string.Concat(StringUtil.FromBase64Text("cGVuYw=="), items[i], string.Empty, message));
                        }
                    }
                    transaction.Commit();
                }
                catch (Exception ex)
                {
                    transaction.Rollback();
                    errors.Append(ex.Message);
                }
                return errors.ToString();
            }
        }

        /// <summary>
        /// 符合条件的帖子数
        /// </summary>
        public string Count(Post post)
        {
            CommandSpec command = BuildCommand(post);
            return repository.CountRecords(command.WhereClause, command.Parameters);
        }

        /// <summary>
        /// 分页查询帖子
        /// </summary>
        public DataSet QueryPosts(Post post, int pageIndex, int pageSize)
        {
            CommandSpec command = BuildCommand(post);
            return repository.FetchPagedDataSet("BbsListID,SNI_BbsListID,BbsForumID,BbsTitle,AddUserID,IsCheck,InTime,IsTop",
                "SNI_BbsList", command.WhereClause, command.Parameters, pageIndex, pageSize);
        }

        /// <summary>The page's values of the post under the names the repository reads.</summary>
        private static void ToRecord(Post post)
        {
            post.BbsTitle = post.Title;
            post.Content = post.InnerText;
            post.BbsForumID = post.BbsForumIDSTR;
            post.AddUserID = post.Creater;
            post.IsCheck = post.EditView;
            post.BbsListIDHide = post.BbsListIDReplyed;
        }

        /// <summary>
        /// 根据查询条件生成条件语句和参数：the forum, a title containing the text, the day posted.
        /// </summary>
        private static CommandSpec BuildCommand(Post post)
        {
            CommandSpec command = CommandSpec.NoConditions();
            if (!string.IsNullOrEmpty(post.BbsForumIDSTR))
            {
                command.And("BbsForumID = @BbsForumID", new SqlParameter("@BbsForumID", post.BbsForumIDSTR));
            }
            if (!string.IsNullOrEmpty(post.Title))
            {
                command.And("BbsTitle like @BbsTitle", new SqlParameter("@BbsTitle", "%" + post.Title + "%"));
            }
            if (!string.IsNullOrEmpty(post.InTime))
            {
                SqlParameter parameter = new SqlParameter("@InTime", SqlDbType.DateTime);
                parameter.Value = post.InTime;
                command.And("datediff(d, InTime, @InTime) = 0", parameter);
            }
            return command;
        }
    }
}
