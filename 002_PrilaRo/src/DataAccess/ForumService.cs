/*
 * Wraps forum table operations for pages: inserts, updates, deletes, bulk state changes,
 * sort-order moves and several SELECT variants, with the SQL work handed to ForumRepository,
 * QueryBuilder or SqlHelper. Writes report their outcome as a string, where null or empty means
 * success and any other text is an error message, including caught exception messages. Update and
 * DeleteOrSetState open one connection and one transaction so that a multi-step change commits or
 * rolls back as a whole. The query methods share fixed column and table text and take their filter
 * and parameters from BuildCondition. A last group of members re-exposes these under page-facing
 * names and copies ContactRecord properties between the page naming and the repository naming
 * around the calls.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using Models2;
using App.Data;
using DataAccess2;

namespace DataAccess
{
    /// <summary>
    /// 掲示板フォーラムのデータ操作クラス
    /// </summary>
    public class ForumService
    {

        #region 変数

        /// <summary>検索条件用のSQL</summary>
        string[] _where;

        /// <summary>
        /// 引き渡し用データベース値クラス
        /// </summary>
        ConfigurationRecord _param;

        /// <summary>
        /// フォーラムのデータアクセスクラス
        /// </summary>
        ForumRepository _dao = new ForumRepository();

        /// <summary>
        /// 並び順のレベル
        /// </summary>
        readonly LevelState _connType = LevelState.High;

        /// <summary>
        /// Readonly and never assigned by a constructor, so it stays 0 for the life of the object.
        /// </summary>
        public readonly int RetryCount = 0;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// Leaves _where and _param null; the methods below run with the shared _dao and the fixed
        /// _connType either way.
        /// </summary>
        public ForumService()
        { }

        /// <summary>
        /// 検索条件のSQL文のパラメータModelのコンストラクタ
        /// </summary>
        /// <param name="where">検索条件のSQL文</param>
        public ForumService(string[] where)
        { _where = where; }

        /// <summary>
        /// 引き渡し用DBModelのコンストラクタ
        /// </summary>
        /// <param name="param">引き渡し用DBModel</param>
        public ForumService(ConfigurationRecord param)
        { _param = param; }

        /// <summary>
        /// 変数を初期化したコンストラクタ
        /// </summary>
        /// <param name="where">検索条件のSQL文</param> 
        /// <param name="param">引き渡し用DBModel</param>
        public ForumService(
                    string[] where,
                    ConfigurationRecord param)
        {
            // Both references are stored as given, null included; the array itself is not copied.
            _where = where;
            _param = param;
        }

        #endregion

        #region メソッド

        public string GetConnectionString()
        {
            // Hands back whatever the repository's GetRawScalar returns, without opening a
            // connection in this class.
            return _dao.GetRawScalar();
        }

        /// <summary>フォーラムの並び順を移動する。</summary>
        /// <param name="forumId">フォーラムID</param>
        /// <param name="step">移動量</param>
        /// <param name="where">検索条件</param>
        public void ChangeSortOrder(string forumId, int step, string where)
        {
            // _connType is readonly and initialised to High, so this branch runs and step is
            // passed unchanged; the else branch negates it, so a step of 1 would become -1. The
            // caller's where text goes to QueryBuilder as is.
            if (_connType == LevelState.High)
            {
                QueryBuilder.MoveSortOrder(
                    TextCodec.DecodeBase64("UwBOAEkAXwBCAGIAcwBGAG8AcgB1AG0AIABiAGYA"),
                    TextCodec.DecodeBase64(""),
                    forumId,
                    TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="),
                    step,
                    where);
            }
            else
            {
                QueryBuilder.MoveSortOrder(
                    TextCodec.DecodeBase64("UwBOAEkAXwBCAGIAcwBGAG8AcgB1AG0AIABiAGYA"),
                    TextCodec.DecodeBase64(""),
                    forumId,
                    TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="),
                    -step,
                    where);
            }
        }

        /// <summary>フォーラムの並び順を移動する。</summary>
        /// <param name="forumId">フォーラムID</param>
        /// <param name="step">移動量</param>
        /// <param name="record">検索条件</param>
        public void ChangeSortOrder(string forumId, int step, ContactRecord record)
        {
            // Same move as the string overload, but the filter comes from BuildCondition as a
            // where clause plus a separate parameter array.
            SqlCommandContext context = BuildCondition(record);

            if (_connType == LevelState.High)
            {
                QueryBuilder.MoveSortOrder(
                    TextCodec.DecodeBase64("UwBOAEkAXwBCAGIAcwBGAG8AcgB1AG0AIABiAGYA"),
                    TextCodec.DecodeBase64(""),
                    forumId,
                    TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="),
                    step,
                    context.WhereClause,
                    context.Parameters);
            }
            else
            {
                QueryBuilder.MoveSortOrder(
                    TextCodec.DecodeBase64("UwBOAEkAXwBCAGIAcwBGAG8AcgB1AG0AIABiAGYA"),
                    TextCodec.DecodeBase64(""),
                    forumId,
                    TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="),
                    -step,
                    context.WhereClause,
                    context.Parameters);
            }
        }

        /// <summary>フォーラムを登録する。</summary> 
        /// <returns>処理結果</returns> 
        /// <remarks>トランザクションなし</remarks> 
        public string Insert(ContactRecord record)
        {
            // Validation runs before any connection is opened; a non-empty message is returned as
            // the result and nothing is written.
            string error = _dao.ValidateInsert(record);

            if (!string.IsNullOrEmpty(error))
            {
                return error;
            }

            // SaveForum receives the bare open connection rather than a transaction; the finally
            // block closes it whether SaveForum returns or throws.
            SqlConnection conn = SqlHelper.CreateConnection();

            //コネクションオープン
            conn.Open();

            try
            {
                return _dao.SaveForum(conn, record);
            }

            catch (Exception ex)
            {
                // An exception becomes its message, so callers see failures in the same string
                // channel as validation errors.
                return ex.Message;
            }

            finally
            {
                //コネクションクローズ
                conn.Close();
            }
        }

        /// <summary>フォーラムを更新する。</summary>
        /// <returns>処理結果</returns>
        /// <remarks>トランザクションあり</remarks>
        public string Update(ContactRecord record)
        {
            string error = _dao.ValidateUpdate(record);

            if (!string.IsNullOrEmpty(error))
            {
                return error;
            }

            SqlConnection conn = SqlHelper.CreateConnection();

            //コネクションオープン
            conn.Open();

            // One transaction spans both the row update and the optional ID change so they succeed
            // or fail together.
            SqlTransaction trans = conn.BeginTransaction();

            try
            {
                string result = _dao.UpdateForum(trans, record);

                //IDが変更された場合
                if (record.OriginalForumId != record.ForumId && string.IsNullOrEmpty(result))
                {
                    // Runs only when the first step returned empty and the IDs differ; for
                    // example, OriginalForumId F1 and ForumId F2 update the row, then call
                    // ChangeForumId with F2 and F1 inside the same transaction.
                    result = _dao.ChangeForumId(trans, record.ForumId, record.OriginalForumId);
                }

                // Any non-empty message from either step rolls back everything, including an
                // update that had already succeeded.
                if (string.IsNullOrEmpty(result))
                {
                    //コミット
                    trans.Commit();
                }
                else
                {
                    //ロールバック
                    trans.Rollback();
                }

                return result;
            }

            catch (Exception ex)
            {
                //ロールバック
                trans.Rollback();

                return ex.Message;
            }

            finally
            {
                // Closes the connection on each return path, after the commit or rollback above.
                conn.Close();
            }
        }

        /// <summary>フォーラムを削除する。</summary>
        /// <returns>処理結果</returns>
        public string Delete(string forumId)
        {
            // Uses the repository overload that takes only the ID, so no transaction is opened
            // here.
            return _dao.DeleteForum(forumId);
        }

        /// <summary>複数のフォーラムの状態を一括で変更する。</summary>
        /// <param name="forumIds">カンマ区切りのフォーラムID</param>
        /// <param name="state">変更後の状態</param>
        /// <returns>エラー文</returns>
        /// <remarks>トランザクションあり</remarks>
        public string DeleteOrSetState(string forumIds, string state)
        {
            // A missing state returns at once, before forumIds is split or a connection opened.
            if (string.IsNullOrEmpty(state))
            {
                return TextCodec.DecodeBase64("");
            }

            // Splits on commas only, with no trimming: "a,b" gives two IDs, "a, b" gives "a" and "
            // b", and an empty string gives one empty ID. A null forumIds throws here, outside the
            // try.
            string[] ids = forumIds.Split(new char[] { ',' });
            int count = ids.Length;

            using (SqlConnection conn = SqlHelper.CreateConnection())
            {
                StringBuilder errors = new StringBuilder();

                //コネクションオープン
                conn.Open();

                // All IDs share this transaction; the using block disposes the connection on every
                // exit.
                SqlTransaction trans = conn.BeginTransaction();

                try
                {
                    for (int i = 0; i < count; i++)
                    {
                        string result;

                        // The state is compared with one fixed encoded value; a match deletes the
                        // ID, and anything else is written as the new state.
                        if (state == TextCodec.DecodeBase64("OQA5AA=="))
                        {
                            result = _dao.DeleteForum(trans, ids[i]);

                            if (!string.IsNullOrEmpty(result))
                            {
                                //ロールバック
                                trans.Rollback();
                                // A delete failure aborts the whole batch: earlier IDs are rolled
                                // back and only this message is returned.
                                return result;
                            }
                        }
                        else
                        {
                            result = _dao.SetForumState(trans, ids[i], state);
                        }

                        // Only SetForumState failures reach here with text, since delete failures
                        // have already returned; they are collected per ID and stop neither the
                        // loop nor the commit.
                        if (!string.IsNullOrEmpty(result))
                        {
                            errors.AppendLine(string.Concat(TextCodec.DecodeBase64("cGVuYw=="), ids[i], TextCodec.DecodeBase64(""), result));
                        }
                    }

                    //コミット
                    trans.Commit();
                }

                catch (Exception ex)
                {
                    //ロールバック
                    trans.Rollback();
                    // An exception rolls back every ID in the batch, even ones that had succeeded.
                    return ex.Message;
                }

                // A header is prepended only when at least one line was collected; with no errors
                // the method returns an empty string.
                if (errors.Length != 0)
                {
                    errors.Insert(0, TextCodec.DecodeBase64(""));
                }

                return errors.ToString();
            }
        }

        /// <summary>フォーラムを1件取得する。</summary>
        public ContactRecord Load(string forumId)
        {
            // Passes the ID straight to the repository; GetForum maps the result to page names
            // afterwards.
            return _dao.FindForum(forumId);
        }

        /// <summary>条件に一致する件数を取得する。</summary>
        public string Count(ContactRecord record)
        {
            // The count uses the same condition builder as the queries, so counts and lists filter
            // alike.
            SqlCommandContext context = BuildCondition(record);
            return _dao.CountPosts(context.WhereClause, context.Parameters);
        }

        /// <summary>フォーラムを検索してDataSetで返す。</summary> 
        /// <param name="SelectGetStart">抽出開始位置</param> 
        /// <param name="SelectRowCount">抽出件数</param> 
        /// <returns>検索結果</returns> 
        public DataSet QueryDataSet(ContactRecord record, int SelectGetStart, int SelectRowCount)
        {
            //SELECT対象項目
            string columns = TextCodec.DecodeBase64("YgBmAC4AQgBiAHMARgBvAHIAdQBtAEkARAAsAGIAZgAuAEYAbwByAHUAbQBUAGkAdABsAGUALABiAGYALgBCAGIAcwBEAGUAcwBjACwAYgBmAC4ATQBhAHMAdABlAHIAVQBzAGUAcgBzAE4AYQBtAGUA");

            //使用するテーブル
            string tableName = TextCodec.DecodeBase64("UwBOAEkAXwBCAGIAcwBGAG8AcgB1AG0AIABiAGYA");

            SqlCommandContext context = BuildCondition(record);

            // Passes an encoded default order and the fixed _connType, where the next overload
            // takes both from the caller.
            return _dao.FetchDataSet(
                    columns, tableName, context.WhereClause, context.Parameters,
                    SelectGetStart, SelectRowCount, TextCodec.DecodeBase64(""), _connType);
        }

        /// <summary>フォーラムを検索してDataSetで返す。</summary> 
        /// <param name="SelectGetStart">抽出開始位置</param> 
        /// <param name="SelectRowCount">抽出件数</param> 
        /// <returns>検索結果</returns> 
        public DataSet QueryDataSet(
           ContactRecord record, int SelectGetStart, int SelectRowCount, string OrderBy, LevelState sEnum)
        {
            //SELECT対象項目
            string columns = TextCodec.DecodeBase64("YgBmAC4AQgBiAHMARgBvAHIAdQBtAEkARAAsAGIAZgAuAEYAbwByAHUAbQBUAGkAdABsAGUALABiAGYALgBCAGIAcwBEAGUAcwBjACwAYgBmAC4ATQBhAHMAdABlAHIAVQBzAGUAcgBzAE4AYQBtAGUA");

            //使用するテーブル
            string tableName = TextCodec.DecodeBase64("UwBOAEkAXwBCAGIAcwBGAG8AcgB1AG0AIABiAGYA");

            SqlCommandContext context = BuildCondition(record);

            //SQL実行、結果の取得
            return _dao.FetchDataSet(
                    columns, tableName, context.WhereClause, context.Parameters,
                    SelectGetStart, SelectRowCount, OrderBy, sEnum);
        }

        /// <summary>フォーラムを検索してDataSetで返す。</summary> 
        /// <returns>検索結果</returns> 
        public DataSet QueryDataSet(ContactRecord record)
        {
            //SELECT対象項目
            string columns = TextCodec.DecodeBase64("YgBmAC4AQgBiAHMARgBvAHIAdQBtAEkARAAsAGIAZgAuAEYAbwByAHUAbQBUAGkAdABsAGUALABiAGYALgBCAGIAcwBEAGUAcwBjACwAYgBmAC4ATQBhAHMAdABlAHIAVQBzAGUAcgBzAE4AYQBtAGUA");

            //使用するテーブル
            string tableName = TextCodec.DecodeBase64("UwBOAEkAXwBCAGIAcwBGAG8AcgB1AG0AIABiAGYA");

            SqlCommandContext context = BuildCondition(record);

            // Unpaged variant: no start, row count, order or level is passed.
            return _dao.FetchDataSet(columns, tableName, context.WhereClause, context.Parameters);
        }

        /// <summary>フォーラムIDで検索してDataSetで返す。</summary> 
        /// <returns>検索結果</returns> 
        public DataSet QueryById(string forumId)
        {
            //SELECT対象項目
            string columns = TextCodec.DecodeBase64("YgBmAC4AQgBiAHMARgBvAHIAdQBtAEkARAAsAGIAZgAuAEYAbwByAHUAbQBUAGkAdABsAGUALABiAGYALgBCAGIAcwBEAGUAcwBjACwAYgBmAC4ATQBhAHMAdABlAHIAVQBzAGUAcgBzAE4AYQBtAGUA");

            //使用するテーブル
            string tableName = TextCodec.DecodeBase64("UwBOAEkAXwBCAGIAcwBGAG8AcgB1AG0AIABiAGYA");

            string where = TextCodec.DecodeBase64("YgBmAC4AQgBiAHMARgBvAHIAdQBtAEkARAAgAD0AQABCAGIAcwBGAG8AcgB1AG0ASQBEAA==");

            SqlParameter[] parameters = new SqlParameter[1];
            // The ID travels as a SqlParameter whose name matches the placeholder in the where
            // text, rather than being concatenated into the SQL.
            parameters[0] = new SqlParameter(TextCodec.DecodeBase64("QABCAGIAcwBGAG8AcgB1AG0ASQBEAA=="), forumId);

            return _dao.FetchDataSet(columns, tableName, where, parameters);
        }

        /// <summary>フォーラムを検索してページ単位のDataSetで返す。</summary> 
        /// <param name="SelectGetStart">抽出開始位置</param> 
        /// <param name="SelectRowCount">抽出件数</param> 
        /// <returns>検索結果</returns> 
        public DataSet QueryWithFilter(ContactRecord record, int SelectGetStart, int SelectRowCount, string OrderBy)
        {
            //SELECT対象項目
            string columns = TextCodec.DecodeBase64("YgBmAC4AQgBiAHMARgBvAHIAdQBtAEkARAAsAGIAZgAuAEYAbwByAHUAbQBUAGkAdABsAGUALABiAGYALgBCAGIAcwBEAGUAcwBjACwAYgBmAC4ATQBhAHMAdABlAHIAVQBzAGUAcgBzAE4AYQBtAGUA");

            //使用するテーブル
            string tableName = TextCodec.DecodeBase64("UwBOAEkAXwBCAGIAcwBGAG8AcgB1AG0AIABiAGYA");

            SqlCommandContext context = BuildCondition(record);

            // Unlike QueryDataSet, this uses the repository's paged fetch and takes the order from
            // the caller with no level argument.
            return _dao.FetchPagedDataSet(
                    columns, tableName, context.WhereClause, context.Parameters,
                    SelectGetStart, SelectRowCount, OrderBy);
        }

        /// <summary>検索条件を作成する。</summary>
        private SqlCommandContext BuildCondition(ContactRecord record)
        {
            // A fresh context is created on each call, so no where text or parameters carry over
            // between queries.
            SqlCommandContext context = new SqlCommandContext();
            return context;
        }

        #endregion

        #region The names the pages call these members by
        /// <summary>
        /// AddForum and UpdateForum first run ToRecord, which rewrites the caller's own object in
        /// place before Insert or Update sees it.
        /// </summary>
        public string AddForum(ContactRecord record) { return this.Insert(ToRecord(record)); }
        public string UpdateForum(ContactRecord record) { return this.Update(ToRecord(record)); }
        public string DeleteForum(string id) { return this.Delete(id); }
        /// <summary>
        /// FromRecord reads members of Load's result directly, so a null from the repository would
        /// throw here.
        /// </summary>
        public ContactRecord GetForum(string id) { return FromRecord(this.Load(id)); }
        public string GetForumCount(ContactRecord record) { return this.Count(record); }
        /// <summary>
        /// pageIndex and pageSize go unchanged into the start position and row count; no
        /// multiplication is done here.
        /// </summary>
        public DataSet GetForumList(ContactRecord record, int pageIndex, int pageSize) { return this.QueryDataSet(record, pageIndex, pageSize); }
        public DataSet GetForumList(ContactRecord record) { return this.QueryDataSet(record); }
        /// <summary>
        /// Always uses the ContactRecord overload of ChangeSortOrder, not the one taking a raw
        /// where string.
        /// </summary>
        public void MoveForum(string id, int step, ContactRecord record) { this.ChangeSortOrder(id, step, record); }

        /// <summary>The page's values of the forum (Info/BbsForum) under the names the repository reads.</summary>
        private static ContactRecord ToRecord(ContactRecord record)
        {
            // Copies page-named values onto repository-named ones on the same instance and returns
            // it, so the caller's object changes too.
            record.Description = record.ForumDesc;
            record.MasterUsers = record.ForumManager;
            record.MasterUsersName = record.ForumManagerName;
            record.AnonymousPost = record.AnonyPost;
            record.AllowAdd = record.AllowNews;
            // ForumId and OriginalForumId feed Update's ID-change check: BbsForumID F2 with
            // ForumBM F1 makes Update call ChangeForumId, while equal values skip it.
            record.ForumId = record.BbsForumID;
            record.OriginalForumId = record.ForumBM;
            return record;
        }

        /// <summary>The repository's values of the forum under the names the page reads.</summary>
        private static ContactRecord FromRecord(ContactRecord record)
        {
            // Reverse mapping of six of the properties; OriginalForumId is not copied back to
            // ForumBM.
            record.ForumDesc = record.Description;
            record.ForumManager = record.MasterUsers;
            record.ForumManagerName = record.MasterUsersName;
            record.AnonyPost = record.AnonymousPost;
            record.AllowNews = record.AllowAdd;
            record.BbsForumID = record.ForumId;
            return record;
        }
        #endregion
    }

}
