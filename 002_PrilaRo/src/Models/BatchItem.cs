namespace Models
{
    /// <summary>
    /// The Models name of Models2.BatchItem: its values live there, so one object serves the callers
    /// of both namespaces.
    /// </summary>
    public class BatchItem : Models2.BatchItem
    {
    }
}
