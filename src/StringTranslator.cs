using System.Collections.Generic;
using UnityEngine;

public static class StringTranslator
{
    /// <summary>
    /// One table a language, indexed by the TextStrings values. The title is empty, so the menu's
    /// title image carries the name.
    /// </summary>
    private static readonly Dictionary<SystemLanguage, string[]> tables = new Dictionary<SystemLanguage, string[]>
    {
        { SystemLanguage.English, new string[] { "", "A platform adventure", "Select Level", "Game Paused" } },
        { SystemLanguage.Spanish, new string[] { "", "Una aventura de plataformas", "Elige un nivel", "Juego en pausa" } }
    };

    public static string GetString(TextStrings key)
    {
        string[] table;

        // English where the system language has no table.
        if (!tables.TryGetValue(Application.systemLanguage, out table))
        {
            table = tables[SystemLanguage.English];
        }

        return table[(int)key];
    }
}
