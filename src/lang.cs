/* lang.cs
 * Implements language/localization for PC Tools user interface
 * Notes :
 */

using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.IO;

//For the user actionable enums.
using PCElderixUpdater;

//
//This class is used to spec a queryable list into a UI combo box
//without modifying pertinent Elderix models
//
internal class LocalizedContainer
{
    //The lookup reference for the enum entry's associated localized string
    private String _unlocalizedName; 

    /// <summary>
    /// Constructor takes in the unlocalized name reference and assigns the too-be-localized-string to it
    /// </summary>
    /// <param name="unlocalizedName"></param>
    public LocalizedContainer(String unlocalizedName)
    {
        _unlocalizedName = unlocalizedName;
    }

    /// <summary>
    /// Retrieves the unlocalized reference for this instance
    /// </summary>
    /// <returns></returns>
    public String getUnlocalizedName()
    {
        return _unlocalizedName;
    }

    /// <summary>
    /// The combo box shows ToString, so the text follows the language active when the list is
    /// drawn, while getUnlocalizedName stays the same whatever the language.
    /// </summary>
    public override string ToString()
    {
        return I18n.getString(_unlocalizedName);
    }
}

internal partial class I18n
{
    //Loaded strings  is locale  key  value
    protected static Dictionary<String, Dictionary<String, String>> strings = new Dictionary<String, Dictionary<String, String>>();

    /// <summary>
    /// Starts as en-us, and loadAll sets it back to en-us on every call.
    /// </summary>
    protected static String activeLanguage = "en-us";

    /// <summary>
    /// Any read error is only logged, so a missing or unreadable file leaves the strings already
    /// loaded in place.
    /// </summary>
    protected static void loadFile(String path)
    {
        try
        {
            load(File.ReadAllText(path));
        }
        catch (Exception e)
        {
            Logging.Log((int)loggingLevel_t.WARNING, "failed to load localization \"" + path + "\": " + e);
        }
    }

    protected static void load(String content)
    {
        try
        {
            // Each text starts out in en-us; a line such as "LOCALE=es" sends every later line to
            // es, and the LOCALE line itself is stored as a key in that locale.
            String localeName = "en-us";
            // Only \n splits lines; the Trim below removes a trailing \r from Windows line
            // endings, along with any spaces at the ends of the value.
            foreach (String entry in content.Split("\n".ToCharArray()))
            {
                String entry1 = entry.Trim();
                if (entry1.StartsWith(";")) continue; //comment
                if (entry1.StartsWith("=")) continue; //empty key
                // Blank lines have no "=" and end up here.
                if (!entry1.Contains("="))
                {
                    continue; //Invalid/broken entry
                }
                // A limit of 2 splits only at the first "=", so "A=x=y" gives key "A" and value
                // "x=y".
                String[] splitPoint = entry1.Split("=".ToCharArray(), 2);
                if (splitPoint.Length != 2)
                {
                    continue; //Invalid/broken split?
                }
                //Handle \n
                splitPoint[1] = splitPoint[1].Replace("\\n", "\n");
                //Check for locale
                if (splitPoint[0] == "LOCALE")
                {
                    localeName = splitPoint[1];
                }
                //Insert begin/build dictionary
                setString(localeName, splitPoint[0], splitPoint[1]);
            }
        }
        catch (Exception e)
        {
            Logging.Log((int)loggingLevel_t.WARNING, "failed to load localization from text: " + e);
        }
    }

    /// <summary>
    /// Sources load in a fixed order (built-in resources, then the lang folder, then the database),
    /// and each later source overrides the same locale and key.
    /// </summary>
    public static void loadAll()
    {
        strings = new Dictionary<string, Dictionary<string, string>>();
        activeLanguage = "en-us";

        //First load builtins...
        foreach (String locale in new String[] { "en-us", "es" })
        {
            StreamReader sr = null;
            try
            {
                // The resource name must equal the locale string. A missing resource yields a null
                // stream, and the reader then throws, which is logged below.
                sr = new StreamReader(Assembly.GetExecutingAssembly().
                    GetManifestResourceStream(locale));
                load(sr.ReadToEnd());
            }
            catch (Exception e)
            {
                Logging.Log((int)loggingLevel_t.WARNING, "failed to load builtin localization for locale '" + locale + "': " + e);
            }
            finally
            {
                if (sr != null)
                {
                    sr.Close();
                }
            }
        }
        
        //...then supplement/override it with files
        try
        {
            // This path is relative to the working directory, not the program folder. If two files
            // set the same key, the one read last wins.
            foreach (String file in Directory.GetFiles(".\\lang\\"))
            {
                Logging.Log((int)loggingLevel_t.DEBUG, "I18n: found " + file);
                loadFile(file);
            }
        }
        catch (Exception e)
        {
            Logging.Log((int)loggingLevel_t.WARNING, "failed to load localizations: " + e);
        }
        loadFromDB();
    }

    /// <summary>
    /// Reads the same line format as load, but each entry becomes one INSERT row and nothing is
    /// added to the in-memory table.
    /// </summary>
    public static unsafe void loadToDB(String content)
    {
        try
        {
            String localeName = "en-us";
            foreach (String entry in content.Split("\n".ToCharArray()))
            {
                String entry1 = entry.Trim();
                if (entry1.StartsWith(";")) continue; //comment
                if (entry1.StartsWith("=")) continue; //empty key
                if (!entry1.Contains("="))
                {
                    continue; //Invalid/broken entry
                }
                String[] splitPoint = entry1.Split("=".ToCharArray(), 2);
                if (splitPoint.Length != 2)
                {
                    continue; //Invalid/broken split?
                }
                //Handle \n
                splitPoint[1] = splitPoint[1].Replace("\\n", "\n");
                //Check for locale
                if (splitPoint[0] == "LOCALE")
                {
                    localeName = splitPoint[1];
                }

                // Closes one quoted literal and opens the next, so the statement reads VALUES
                // ("locale", "key", "value").
                String separator = "\", \"";
                //Insert begin/build dictionary
                ElderixDBResults.ExecuteSQLStatement(("INSERT INTO Lang (Locale, Key, Value) VALUES (\"" + escapeSql(localeName) + separator + escapeSql(splitPoint[0]) + separator + escapeSql(splitPoint[1]) + "\");"), null, false);
            }
        }
        catch (Exception e)
        {
            Logging.Log((int)loggingLevel_t.WARNING, "failed to load DB localization from text: " + e);
        }
    }

    //Quote characters inside a literal are doubled
    private static String escapeSql(String value)
    {
        // For example, say "hi" becomes say ""hi"", which keeps the whole value inside one
        // literal.
        return value.Replace("\"", "\"\"");
    }

    /// <summary>
    /// Allows for manual change of locale
    /// </summary>
    /// <param name="lang"></param>
    public static void setLanguage(String lang)
    {
        // A null or empty value keeps the current language; any other value is taken as is, even a
        // locale that has no strings.
        if (lang != null && lang.Length > 0) activeLanguage = lang;
    }

    /// <summary>
    /// Get the string with the specified key for the currently active language
    /// </summary>
    /// <param name="key"></param>
    /// <returns></returns>
    public static String getString(String key)
    {
        return getString(key, activeLanguage);
    }

    /// <summary>
    /// Programatically bind a string
    /// </summary>
    /// <param name="lang"></param>
    /// <param name="key"></param>
    /// <param name="value"></param>
    public static void setString(String lang, String key, String value)
    {
        try
        {
            Dictionary<String, String> locale = null;
            bool result = strings.TryGetValue(lang, out locale);
            // The inner table for a locale is created the first time that locale gets a key.
            if (!result || locale == null)
            {
                strings[lang] = new Dictionary<String, String>();
            }
            strings[lang][key] = value;
            // Logs every bound string, and loadAll sends each loaded entry through here.
            Logging.Log((int)loggingLevel_t.EXTREME, "I18n: \"" + key + "\"=\"" + value + "\", locale \"" + lang + "\"");
        }
        catch (Exception e)
        {
            Logging.Log((int)loggingLevel_t.ERROR, "I18n: failed to register lang='" + lang + "', key='" + key + "', value='" + value + "': " + e);
        }
    }

    public static ICollection<String> getAllLocales()
    {
        // Returns the dictionary's live key view, not a copy, so loading strings while a caller
        // enumerates it throws.
        return strings.Keys;
    }
}
