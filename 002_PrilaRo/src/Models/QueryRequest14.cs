namespace Models
{
    /// <summary>
    /// The Models name of Models2.QueryRequest14: its values live there, so one object serves the callers
    /// of both namespaces.
    /// </summary>
    public class QueryRequest14 : Models2.QueryRequest14
    {
    }
}
