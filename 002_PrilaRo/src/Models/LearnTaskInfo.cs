namespace Models
{
    /// <summary>
    /// The Models name of Models2.LearnTaskInfo: its values live there, so one object serves the callers
    /// of both namespaces.
    /// </summary>
    public class LearnTaskInfo : Models2.LearnTaskInfo
    {
    }
}
