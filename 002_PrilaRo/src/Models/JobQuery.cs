namespace Models
{
    /// <summary>
    /// The Models name of Models2.JobQuery: its values live there, so one object serves the callers
    /// of both namespaces.
    /// </summary>
    public class JobQuery : Models2.JobQuery
    {
    }
}
