namespace App.Data
{
    /// <summary>The messages and the add link of the unit page.</summary>
    public static class SQLValue
    {
        /// <summary>The list's add link, shown to a user with the right to add.</summary>
        public const string Value_AddCannotReturn = "<a href=\"?=YQBkAGQA\">新增</a>";
        public const string NoFunction = "您没有使用此功能的权限";
        public const string NoData = "记录不存在";
        public const string FillError = "请填写必填项";
        public const string DataFormError = "数据格式不正确";
        public const string Value_LengthError1 = "编码长度不正确，必须为两位数字(10-99)";
    }
}
