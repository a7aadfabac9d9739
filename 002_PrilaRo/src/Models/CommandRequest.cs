namespace Models
{
    /// <summary>
    /// The Models name of Models2.CommandRequest: its values live there, so one object serves the callers
    /// of both namespaces.
    /// </summary>
    public class CommandRequest : Models2.CommandRequest
    {
    }
}
