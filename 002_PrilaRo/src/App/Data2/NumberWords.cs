namespace App.Data2
{
    /// <summary>Letters for numbers, as App.Data2's callers name them (App.Data.NumberConverter).</summary>
    public static class NumberWords
    {
        /// <summary>0 gives A, 1 gives B, and so on: the option letters of a question.</summary>
        public static string ToUpperLetters(int number)
        {
            return App.Data.NumberConverter.ToColumnLetters(number);
        }
    }
}
