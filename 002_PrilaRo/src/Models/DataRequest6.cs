namespace Models
{
    /// <summary>
    /// The Models name of Models2.DataRequest6: its values live there, so one object serves the callers
    /// of both namespaces.
    /// </summary>
    public class DataRequest6 : Models2.DataRequest6
    {
    }
}
