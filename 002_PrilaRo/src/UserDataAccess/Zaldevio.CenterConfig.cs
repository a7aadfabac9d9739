using System.Configuration;

namespace UserDataAccess
{
    // The settings and message helpers that Zaldevio.CenterCode.cs calls, written from its calls.

    /// <summary>The toolkit's UI messages.</summary>
    internal static class ToolUIUtils
    {
        /// <summary>The message for a key: the program ships no resource files, so the key is the message.</summary>
        public static string Res(string key)
        {
            return key;
        }
    }

    /// <summary>The toolkit's publishing targets.</summary>
    internal static class TempConfig
    {
        public static readonly TargetConfig TARGET_CONFIG1 = new TargetConfig();
    }

    /// <summary>One publishing target.</summary>
    internal class TargetConfig
    {
        /// <summary>The id this site publishes its articles under: appSettings "ArticleOID".</summary>
        public string ArticleOID
        {
            get { return ConfigurationManager.AppSettings["ArticleOID"]; }
        }
    }

    /// <summary>The toolkit's messages about the current connection.</summary>
    internal static class Currentconfig
    {
        public const string ConnectDataStringERROR = "数据库连接失败：";
    }
}
