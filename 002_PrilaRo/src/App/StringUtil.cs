/// <summary>
/// The program's text helpers. The program keeps its strings as they are written: each of these
/// hands back its argument unchanged. They stand in the global namespace, the one namespace that
/// every caller sees.
/// </summary>
public static class StringUtil
{
    public static string FromBase64Text(string text)
    {
        return text;
    }
}

public static class TextCodec
{
    public static string Decode(string text)
    {
        return text;
    }

    public static string DecodeBase64(string text)
    {
        return text;
    }
}
