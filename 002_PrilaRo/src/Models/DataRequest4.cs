namespace Models
{
    /// <summary>
    /// The Models name of Models2.DataRequest4: its values live there, so one object serves the callers
    /// of both namespaces.
    /// </summary>
    public class DataRequest4 : Models2.DataRequest4
    {
    }
}
