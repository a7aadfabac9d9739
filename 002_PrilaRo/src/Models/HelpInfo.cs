namespace Models
{
    /// <summary>
    /// The Models name of Models2.HelpInfo: its values live there, so one object serves the callers
    /// of both namespaces.
    /// </summary>
    public class HelpInfo : Models2.HelpInfo
    {
    }
}
