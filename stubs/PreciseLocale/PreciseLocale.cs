// Small working replacement for the PreciseLocale plug-in: it reads the process's UI culture (on
// this machine from LANG, for example LANG=ja_JP.UTF-8) instead of the phone's settings.
using System.Globalization;

public static class PreciseLocale
{
    /// <summary>The two-letter language code, such as "de".</summary>
    public static string GetLanguage() => CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;

    /// <summary>
    /// The locale identifier joined with '_', with the script where the culture has one: de_DE,
    /// pt_BR, zh_Hans_CN, zh_Hant_TW.
    /// </summary>
    public static string GetLanguageID()
    {
        CultureInfo culture = CultureInfo.CurrentUICulture;
        string[] parts = culture.Name.Split('-');
        string script = null;
        for (CultureInfo c = culture; script == null && c.Name != ""; c = c.Parent)
            foreach (string part in c.Name.Split('-'))
                if (part.Length == 4) script = part;
        string id = parts[0];
        if (script != null) id += "_" + script;
        string region = parts[parts.Length - 1];
        if (parts.Length > 1 && region.Length != 4) id += "_" + region;
        return id;
    }
}
