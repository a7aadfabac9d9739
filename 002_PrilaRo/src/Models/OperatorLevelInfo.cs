namespace Models
{
    /// <summary>
    /// The Models name of Models2.OperatorLevelInfo: its values live there, so one object serves the callers
    /// of both namespaces.
    /// </summary>
    public class OperatorLevelInfo : Models2.OperatorLevelInfo
    {
    }
}
