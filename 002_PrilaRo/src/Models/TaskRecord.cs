namespace Models
{
    /// <summary>
    /// The Models name of Models2.TaskRecord: its values live there, so one object serves the callers
    /// of both namespaces.
    /// </summary>
    public class TaskRecord : Models2.TaskRecord
    {
    }
}
