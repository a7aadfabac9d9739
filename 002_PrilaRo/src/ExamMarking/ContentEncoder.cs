namespace ExamMarking
{
    /// <summary>
    /// Gives PageService the values of an interface's settings from the request that called the interface:
    /// DataAccess.TextResolver under the name PageService calls.
    /// </summary>
    public class ContentEncoder : global::DataAccess.TextResolver
    {
        public string Decode(string text)
        {
            return this.Resolve(text);
        }
    }
}
