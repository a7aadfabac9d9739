using System;
using System.Data;
using System.Data.SqlClient;
using Models2;

namespace DataAccess2
{
    /// <summary>
    /// The contents of a teach list (SNP_TeachContent, keyed by TeachContentID; SNP_TeachContentID holds the
    /// upper content), as LookupService adds them while it reads an imported content path.
    /// </summary>
    public class TeachContentStore : TableAccess
    {
        public TeachContentStore()
            : base("SNP_TeachContent", "TeachContentID")
        {
        }

        public string GetNextSortNumberInTransaction(SqlTransaction transaction)
        {
            return this.NextValue(transaction, "SortNum");
        }

        /// <summary>Adds the content; returns its new TeachContentID, or the message.</summary>
        public string SaveTeachContentInTransaction(SqlTransaction transaction, ReportRecord content)
        {
            string sql = "insert into SNP_TeachContent(TeachName,SNP_TeachContentID,TeachListID,UserID,SortNum)"
                + " values(@TeachName,@SNP_TeachContentID,@TeachListID,@UserID,@SortNum);select scope_identity()";
            string id = Scalar(transaction, sql,
                Parameter("@TeachName", content.TeachName),
                Parameter("@SNP_TeachContentID", content.ParentContentId),
                Parameter("@TeachListID", content.TeachListId),
                Parameter("@UserID", content.UserId),
                Parameter("@SortNum", content.SortNum));
            return string.IsNullOrEmpty(id) ? "保存教学内容失败。" : id;
        }
    }
}
