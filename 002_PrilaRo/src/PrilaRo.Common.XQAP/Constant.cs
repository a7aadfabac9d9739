namespace PrilaRo.Common.XQAP
{
    /// <summary>The messages of the typed bank page.</summary>
    public static class Constant
    {
        /// <summary>The start of the message shown when reading the typed bank list fails.</summary>
        public const string WEB_STUDY_TYPEDBANK_GRIDERROT = "读取打字题库列表出错：";
    }
}
