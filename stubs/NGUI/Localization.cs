// Stands in for the NGUI UI library's Localization: texts by key for the loaded language.
using System.Collections.Generic;

public static class Localization
{
    static Dictionary<string, string> texts = new Dictionary<string, string>();

    public static string language { get; private set; }

    /// <summary>Loads the texts of a language, replacing the ones loaded before.</summary>
    public static void Set(string language, Dictionary<string, string> dictionary)
    {
        Localization.language = language;
        texts = dictionary;
    }

    /// <summary>The loaded text for key, else the key itself.</summary>
    public static string Get(string key)
    {
        string text;
        return key != null && texts.TryGetValue(key, out text) ? text : key;
    }
}
