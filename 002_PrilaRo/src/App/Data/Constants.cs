namespace App.Data
{
    /// <summary>The messages of the typed-bank page's checks.</summary>
    public static class Constants
    {
        public const string WEB_SYSTEM_TYPEDBANK_EXISTS = "打字题库编号不正确";
        public const string WEB_STUDY_TYPEDBANK_BANKTYPE = "请选择题库类型";
        public const string WEB_STUDY_TYPEDBANK_CONTENT = "请输入打字内容";
        public const string WEB_STUDY_TYPEDBANK_WORDCOUNT = "字数必须为整数";
        public const string WEB_STUDY_TYPEDBANK_TIMECOUNT = "时间必须为整数";
    }
}
