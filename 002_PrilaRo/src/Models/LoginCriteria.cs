namespace Models
{
    /// <summary>
    /// The Models name of Models2.LoginCriteria: its values live there, so one object serves the callers
    /// of both namespaces.
    /// </summary>
    public class LoginCriteria : Models2.LoginCriteria
    {
    }
}
