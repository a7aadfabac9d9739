namespace Renmevan.Common
{
    /// <summary>
    /// The key that the pages encrypt with WebHelpers.EncryptText (Study/TeachList, Study/CourseList);
    /// the select's tree data path is encrypted with it as well.
    /// </summary>
    internal static class KeyStore
    {
        public static readonly string PublicKey = TextCodec.DecodeBase64("cwAhAGUAQABzACMAcwAkAA==");
    }
}
