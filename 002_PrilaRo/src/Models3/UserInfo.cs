namespace Models3
{
    /// <summary>
    /// The user record under its Models3 name. Its values live in Models.UserContext; it derives
    /// from Models2.UserContext and Models2.ConfigurationRecord derives from it, so the Models2 data
    /// access can hand a ConfigurationRecord to code that takes a UserInfo.
    /// </summary>
    public class UserInfo : Models2.UserContext
    {
    }
}
