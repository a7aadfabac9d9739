namespace PrilaRo.Model
{
    /// <summary>The names the pages use for session values.</summary>
    public static class CConst
    {
        /// <summary>The suffix of sessionPath under which the sign-in page stores the signed-in user.</summary>
        public const string SessionTean = "";
    }
}
