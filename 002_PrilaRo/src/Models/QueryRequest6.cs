namespace Models
{
    /// <summary>
    /// The Models name of Models2.QueryRequest6: its values live there, so one object serves the callers
    /// of both namespaces.
    /// </summary>
    public class QueryRequest6 : Models2.QueryRequest6
    {
    }
}
