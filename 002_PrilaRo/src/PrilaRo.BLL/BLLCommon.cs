namespace PrilaRo.BLL
{
    /// <summary>Conversions the pages use.</summary>
    public static class BLLCommon
    {
        /// <summary>
        /// The number the text starts with (an optional sign and the digits that follow it): "42"
        /// gives 42, a date "1990-05-01" its year 1990; 0 when the text starts with no digit or the
        /// number does not fit an int.
        /// </summary>
        public static int toInt(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return 0;
            }
            text = text.Trim();
            int end = text.Length > 0 && (text[0] == '-' || text[0] == '+') ? 1 : 0;
            while (end < text.Length && text[end] >= '0' && text[end] <= '9')
            {
                end++;
            }
            int value;
            return int.TryParse(text.Substring(0, end), out value) ? value : 0;
        }
    }
}
