namespace Models2
{
    /// <summary>
    /// The Models2 name of Models.RaceSearchQuery: its values live there, so one object serves the
    /// callers of both namespaces.
    /// </summary>
    public class RaceSearchQuery : Models.RaceSearchQuery
    {
    }
}
