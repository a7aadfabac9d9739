namespace Models
{
    /// <summary>
    /// The Models name of Models2.DataRequest: its values live there, so one object serves the callers
    /// of both namespaces.
    /// </summary>
    public class DataRequest : Models2.DataRequest
    {
    }
}
