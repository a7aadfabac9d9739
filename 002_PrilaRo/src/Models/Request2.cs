namespace Models
{
    /// <summary>
    /// The Models name of Models2.Request2: its values live there, so one object serves the callers
    /// of both namespaces.
    /// </summary>
    public class Request2 : Models2.Request2
    {
    }
}
