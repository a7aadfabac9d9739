namespace Models
{
    /// <summary>
    /// The Models name of Models2.CourseInfo: its values live there, so one object serves the callers
    /// of both namespaces.
    /// </summary>
    public class CourseInfo : Models2.CourseInfo
    {
    }
}
