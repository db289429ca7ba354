using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class LocalizationManager
{
    const string KEY = "Keys";
    public static bool is_ready = false;
    static TextAsset strings;
    public static Dictionary<string, Dictionary<string, string>> languages;

    // Initialize the list of all translations
    public static void Init()
    {
        strings = Resources.Load("strings") as TextAsset;
        List<Dictionary<string, object>> reader = strings == null ? new List<Dictionary<string, object>>() : CSVReader.Read(strings);
        languages = new Dictionary<string, Dictionary<string, string>>();

        for (int i = 0; i < reader.Count; i++)
        {
            string key = reader[i][KEY].ToString().Trim(); // Get key

            // Skip empty lines and comments
            if (key.Length == 0 || (key[0] == '[' && key[key.Length -1] == ']'))
            {
                continue;
            }

            // Create translate Dictionary
            Dictionary<string, string>translate_dictionary = new Dictionary<string,string>();

            // We are going through the cells of the line and remember the key with the translation
            foreach (KeyValuePair<string, object> cell in reader[i])
            {
                if (!cell.Key.Equals(KEY))
                    translate_dictionary.Add(cell.Key.Trim(), cell.Value.ToString().Trim());
            }

            // Add a new string to the main dictionary
            languages.Add(key, translate_dictionary);
        }

        is_ready = true; // Mark ready
    }

    /*********************
     * Static getters *
     *********************/

    // Get a string by key and translations
    public static string GetString(string key)
    {
        if (languages.ContainsKey(key))
        {
            if (languages[key].ContainsKey(Languages.GetLanguageName()))
            {
                return languages[key][Languages.GetLanguageName()];
            }
            else // If not found translation in the active language
            {
                Debug.Log("WARNING: Does not exist '" + Languages.GetLanguageName() + "' string for key '" + key + "'.");
                // If the row has no "English" column, this lookup throws.
                return languages[key]["English"]; // return the English version
            }
        }
        else // If not found key
        {
            Debug.Log("WARNING: Does not exist key '" + key + "'.");
            // An unknown key shows as "####" in the UI.
            return "####"; // return 4 pellet
        }
    }
}
