namespace Models
{
    /// <summary>
    /// The Models name of Models2.RemoteTeachingInfo: its values live there, so one object serves the callers
    /// of both namespaces.
    /// </summary>
    public class RemoteTeachingInfo : Models2.RemoteTeachingInfo
    {
    }
}
