namespace PrilaRo.Comm
{
    /// <summary>The names under which the unit page reads the signed-in user and its action.</summary>
    public static class LoginInfo
    {
        /// <summary>
        /// The suffix of sessionPath under which the sign-in page stores the signed-in user, and
        /// the name of the query string that carries the page's action.
        /// </summary>
        public const string QueryString = "";
    }
}
