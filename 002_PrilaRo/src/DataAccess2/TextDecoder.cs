namespace DataAccess2
{
    /// <summary>
    /// The data-access text helper: the program keeps its strings as they are written, so both
    /// members hand back their argument unchanged.
    /// </summary>
    public static class TextDecoder
    {
        public static string Decode(string text)
        {
            return text;
        }

        public static string DecodeBase64(string text)
        {
            return text;
        }
    }
}
