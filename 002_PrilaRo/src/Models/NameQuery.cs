namespace Models
{
    /// <summary>
    /// The Models name of Models2.NameQuery: its values live there, so one object serves the callers
    /// of both namespaces.
    /// </summary>
    public class NameQuery : Models2.NameQuery
    {
    }
}
