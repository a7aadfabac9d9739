namespace Models
{
    /// <summary>
    /// The Models name of Models2.QueryRequest11: its values live there, so one object serves the callers
    /// of both namespaces.
    /// </summary>
    public class QueryRequest11 : Models2.QueryRequest11
    {
    }
}
