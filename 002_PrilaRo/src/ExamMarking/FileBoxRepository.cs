using System;
using System.Data;
using System.Data.SqlClient;
using App.Data2;
using Models;
using UserDataAccess;
using SqlHelper = App.Data2.SqlHelper;

namespace ExamMarking
{
    /// <summary>
    /// The file boxes (SNE_FileBox, keyed by FileBoxID: a box's id is its upper box's id followed by two digits)
    /// with their editors and viewers, under the names ExamAdmin/FileBox.aspx.cs calls them by, on the file box
    /// repository UserDataAccess.FileBoxStore (no other service of file boxes stands in the code).
    /// </summary>
    public class FileBoxRepository
    {
        private string[] rights;
        private UserContext user;
        private FileBoxStore store = new FileBoxStore();
        private readonly Level level = Level.High;

        public FileBoxRepository(string[] rights, UserContext user)
        {
            this.rights = rights;
            this.user = user;
        }

        public FileBoxRepository()
        {
        }

        /// <summary>Adds the file box with its editors and viewers; "" or the message.</summary>
        public string Insert(FileBoxEntry entry)
        {
            Models.FileBoxRecord record = ToRecord(entry);
            string message = this.store.ValidateInsert(record);
            if (!string.IsNullOrEmpty(message))
            {
                return message;
            }
            SqlConnection connection = SqlHelper.CreateConnection();
            connection.Open();
            SqlTransaction transaction = connection.BeginTransaction();
            try
            {
                string result = this.store.InsertFileBox(transaction, record);
                if (string.IsNullOrEmpty(result) || PasswordHasher.IsNumber(result))
                {
                    result = this.store.ReplaceEditors(transaction, record.FileBoxID, entry.SNE_FileBoxEditUser, StringUtil.FromBase64Text("LQAxAA=="));
                }
                if (string.IsNullOrEmpty(result))
                {
                    result = this.store.ReplaceViewers(transaction, record.FileBoxID, entry.SNE_FileBoxViewUser, StringUtil.FromBase64Text("LQAxAA=="));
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

        /// <summary>Changes the file box whose id was SNE_OldFileBoxID, with its editors and viewers.</summary>
        public string UpdateFileBoxRecord(FileBoxEntry entry)
        {
            Models.FileBoxRecord record = ToRecord(entry);
            string message = this.store.ValidateUpdate(record);
            if (!string.IsNullOrEmpty(message))
            {
                return message;
            }
            SqlConnection connection = SqlHelper.CreateConnection();
            connection.Open();
            SqlTransaction transaction = connection.BeginTransaction();
            try
            {
                string result = this.store.UpdateFileBox(transaction, record);
                if (string.IsNullOrEmpty(result))
                {
                    result = this.store.ReplaceEditors(transaction, record.FileBoxID, entry.SNE_FileBoxEditUser, record.FileBoxIDHide);
                }
                if (string.IsNullOrEmpty(result))
                {
                    result = this.store.ReplaceViewers(transaction, record.FileBoxID, entry.SNE_FileBoxViewUser, record.FileBoxIDHide);
                }
                if (string.IsNullOrEmpty(result) && record.FileBoxID != record.FileBoxIDHide)
                {
                    result = this.store.ChangeId(transaction, record.FileBoxID, record.FileBoxIDHide);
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

        /// <summary>Deletes the file box.</summary>
        public string Delete(string fileBoxId)
        {
            return this.store.DeleteFileBox(fileBoxId);
        }

        /// <summary>Moves the file box up (step -1) or down (step 1) in the order.</summary>
        public void ChangeSortOrder(string fileBoxId, int step, FileBoxEntry entry)
        {
            CommandSpec spec = this.BuildCommand(entry);
            QueryScripts.ApplyTableUpdate("SNE_FileBox", "FileBoxID", fileBoxId, "SortNum", this.level == Level.High ? step : -step, spec.WhereClause, spec.Parameters);
        }

        public FileBoxEntry GetFileBox(string fileBoxId)
        {
            Models.FileBoxRecord record = this.store.LoadFileBox(fileBoxId);
            FileBoxEntry entry = new FileBoxEntry();
            entry.SNE_FileBoxID = record.FileBoxID;
            entry.SNE_OldFileBoxID = record.FileBoxID;
            entry.SNE_FileBoxName = record.FileBoxName;
            entry.SNE_FileBoxCode = record.FileBoxCode;
            entry.SNE_FileBoxParentID = record.ParentFileBoxID;
            entry.SNE_SortNum = record.SortNum;
            string parentId = record.ParentFileBoxID == StringUtil.FromBase64Text("MAA=") ? "" : (record.ParentFileBoxID ?? "");
            entry.SNE_FileBoxIDSuffix = record.FileBoxID != null && record.FileBoxID.StartsWith(parentId) ? record.FileBoxID.Substring(parentId.Length) : record.FileBoxID;
            return entry;
        }

        /// <summary>The ids of the file box's editors, comma separated.</summary>
        public string GetEditUsers(string fileBoxId)
        {
            return this.store.GetEditorIds(fileBoxId);
        }

        /// <summary>The ids of the file box's viewers, comma separated.</summary>
        public string GetViewUsers(string fileBoxId)
        {
            return this.store.GetViewerIds(fileBoxId);
        }

        /// <summary>Sets the file box's editors.</summary>
        public string SaveEditUsers(string fileBoxId, string userIds)
        {
            return this.store.ReplaceEditors(fileBoxId, userIds);
        }

        /// <summary>Sets the file box's viewers.</summary>
        public string SaveViewUsers(string fileBoxId, string userIds)
        {
            return this.store.ReplaceViewers(fileBoxId, userIds);
        }

        /// <summary>The count of file boxes that match (FileBoxStore.QueryScalar's own count text is empty).</summary>
        public string Count(FileBoxEntry entry)
        {
            CommandSpec spec = this.BuildCommand(entry);
            return this.store.QueryScalarObject("select count(*) from SNE_FileBox" + (string.IsNullOrEmpty(spec.WhereClause) ? "" : " where " + spec.WhereClause), spec.Parameters).ToString();
        }

        public DataSet LoadFileBoxPage(FileBoxEntry entry, int pageIndex, int pageSize)
        {
            CommandSpec spec = this.BuildCommand(entry);
            return this.store.QueryDataSet("FileBoxID,FileBoxName,SortNum", "SNE_FileBox", spec.WhereClause, spec.Parameters, pageIndex, pageSize, "SortNum", this.level);
        }

        private Models.FileBoxRecord ToRecord(FileBoxEntry entry)
        {
            Models.FileBoxRecord record = new Models.FileBoxRecord();
            record.FileBoxID = entry.SNE_FileBoxID;
            record.FileBoxIDHide = entry.SNE_OldFileBoxID;
            record.FileBoxName = entry.SNE_FileBoxName;
            record.FileBoxCode = entry.SNE_FileBoxCode;
            record.ParentFileBoxID = entry.SNE_FileBoxParentID;
            record.SortNum = entry.SNE_SortNum;
            if (this.user != null)
            {
                record.UnitCode = this.user.UnitCode;
                record.UserID = this.user.UserID;
            }
            return record;
        }

        /// <summary>
        /// The condition and parameters the queries add to their own, from the search form's fields: the upper
        /// box, a name or a code containing the text.
        /// </summary>
        private CommandSpec BuildCommand(FileBoxEntry entry)
        {
            CommandSpec spec = CommandSpec.NoConditions();
            if (!string.IsNullOrEmpty(entry.SNE_FileBoxParentID))
            {
                spec.And("ParentFileBoxID = @ParentFileBoxID", new SqlParameter("@ParentFileBoxID", entry.SNE_FileBoxParentID));
            }
            if (!string.IsNullOrEmpty(entry.SNE_FileBoxName))
            {
                spec.And("FileBoxName like @FileBoxName", new SqlParameter("@FileBoxName", "%" + entry.SNE_FileBoxName + "%"));
            }
            if (!string.IsNullOrEmpty(entry.SNE_FileBoxCode))
            {
                spec.And("FileBoxCode like @FileBoxCode", new SqlParameter("@FileBoxCode", "%" + entry.SNE_FileBoxCode + "%"));
            }
            return spec;
        }
    }
}
