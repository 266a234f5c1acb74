using System.Collections.Generic;
using System.Text;
using UnityEngine;

/// <summary>
/// CSV reader behind DataTableManager. The first row of a table is its header and is skipped;
/// every later row goes to the handler as one string array, one entry per column.
/// </summary>
public static class MADUtils
{
    /// <summary>
    /// Reads a bundled table.
    /// </summary>
    public static void CSVLoad(TextAsset csv, AddDictionary addDictionary)
    {
        CSVLoad_Text(csv.text, addDictionary);
    }

    /// <summary>
    /// Reads CSV text: rows end with a newline, fields split on commas, and a quoted field may hold
    /// commas. A handler exception stops the table there.
    /// </summary>
    public static void CSVLoad_Text(string text, AddDictionary addDictionary)
    {
        string[] lines = text.Split(new[] { '\n' }, System.StringSplitOptions.RemoveEmptyEntries);
        for (int i = 1; i < lines.Length; i++)
            addDictionary(Split(lines[i]));
    }

    static string[] Split(string line)
    {
        List<string> row = new List<string>();
        StringBuilder field = new StringBuilder();
        bool quoted = false;
        foreach (char c in line)
        {
            if (c == '"')
                quoted = !quoted;
            else if (c == ',' && !quoted)
            {
                row.Add(field.ToString());
                field.Length = 0;
            }
            else
                field.Append(c);
        }
        row.Add(field.ToString());
        return row.ToArray();
    }
}
