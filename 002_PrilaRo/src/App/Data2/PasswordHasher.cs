namespace App.Data2
{
    public static class PasswordHasher
    {
        public static string Decrypt(string text)
        {
            return text;
        }
    }
}
