namespace PrilaRo.Comm
{
    /// <summary>The messages the unit page shows.</summary>
    public static class MessageBox
    {
        /// <summary>The message for an operation the user has no right to.</summary>
        public const string Msg_Limits = "没有操作权限！";

        /// <summary>The start of the message shown when the Excel export fails.</summary>
        public const string Msg_ExcelError = "导出Excel出错：";
    }
}
