namespace Models
{
    /// <summary>
    /// The Models name of Models2.PageRequest: its values live there, so one object serves the callers
    /// of both namespaces.
    /// </summary>
    public class PageRequest : Models2.PageRequest
    {
    }
}
