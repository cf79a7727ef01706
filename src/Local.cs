using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// The game's texts by key. Resources/Localization.txt holds one line a key, "key;English;Russian"
/// under a header that names the languages; getText gives the text in the system language, or the
/// key itself where it has none.
/// </summary>
public class Local
{
    private static Local instance;
    private readonly string[] languages;
    private readonly Dictionary<string, string[]> texts = new Dictionary<string, string[]>();
    private readonly List<string> missing = new List<string>();

    public static Local getInstance()
    {
        if (instance == null)
        {
            instance = new Local();
        }
        return instance;
    }

    private Local()
    {
        string[] lines = Resources.Load<TextAsset>("Localization").text.Split('\n');
        languages = lines[0].Trim().Split(';');
        for (int i = 1; i < lines.Length; i++)
        {
            string[] cells = lines[i].Trim().Split(';');
            if (cells[0] != string.Empty)
            {
                texts[cells[0]] = cells;
            }
        }
    }

    public string getText(string key)
    {
        string[] cells;
        if (!texts.TryGetValue(key, out cells))
        {
            if (!missing.Contains(key))
            {
                missing.Add(key);
            }
            return key;
        }
        int column = System.Array.IndexOf(languages, Application.systemLanguage.ToString());
        if (column > 0 && column < cells.Length && cells[column] != string.Empty)
        {
            return cells[column];
        }
        return key;
    }

    /// <summary>
    /// Adds a line with empty texts for each key asked for that the file does not have yet, so that
    /// the texts can be written in.
    /// </summary>
    public void generateKeys()
    {
        string path = Path.Combine(Application.dataPath, "Resources", "Localization.txt");
        foreach (string key in missing)
        {
            string[] cells = new string[languages.Length];
            cells[0] = key;
            File.AppendAllText(path, string.Join(";", cells) + "\n");
            texts[key] = cells;
        }
        missing.Clear();
    }
}
