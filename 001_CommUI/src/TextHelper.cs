namespace CommUI
{
    /// <summary>
    /// The control library's text helper. The library keeps its strings as they are written:
    /// DecodeBase64Unicode hands back its argument unchanged.
    /// </summary>
    public static class TextHelper
    {
        public static string DecodeBase64Unicode(string text)
        {
            return text;
        }
    }
}
