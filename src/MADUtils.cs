using System.Collections.Generic;
using System.Text;
using UnityEngine;

/// <summary>
/// CSV reader behind DataTableManager. The first non-blank row of a table is its header and is
/// skipped; every later row goes to the handler as one string array, one entry per column. Blank
/// rows, including rows of empty cells only, are skipped.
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
    /// Reads CSV text: fields split on commas, a quoted field may hold commas, newlines and doubled
    /// quotes (""), and rows end with LF or CRLF. A handler exception stops the table there.
    /// </summary>
    public static void CSVLoad_Text(string text, AddDictionary addDictionary)
    {
        bool header = true;
        foreach (string[] row in Parse(text ?? string.Empty))
        {
            if (IsBlank(row))
                continue;
            if (header)
            {
                header = false;
                continue;
            }
            addDictionary(row);
        }
    }

    static bool IsBlank(string[] row)
    {
        foreach (string cell in row)
        {
            if (cell.Trim().Length > 0)
                return false;
        }
        return true;
    }

    static List<string[]> Parse(string text)
    {
        List<string[]> rows = new List<string[]>();
        List<string> row = new List<string>();
        StringBuilder field = new StringBuilder();
        bool quoted = false;
        // A leading byte order mark is not part of the first header cell.
        int start = text.Length > 0 && text[0] == '\uFEFF' ? 1 : 0;

        for (int i = start; i < text.Length; i++)
        {
            char c = text[i];
            if (quoted)
            {
                if (c != '"')
                    field.Append(c);
                else if (i + 1 < text.Length && text[i + 1] == '"')
                {
                    field.Append('"');
                    i++;
                }
                else
                    quoted = false;
            }
            else if (c == '"')
                quoted = true;
            else if (c == ',')
            {
                row.Add(field.ToString());
                field.Length = 0;
            }
            else if (c == '\r' || c == '\n')
            {
                if (c == '\r' && i + 1 < text.Length && text[i + 1] == '\n')
                    i++;
                row.Add(field.ToString());
                field.Length = 0;
                rows.Add(row.ToArray());
                row.Clear();
            }
            else
                field.Append(c);
        }
        // The last row may end without a newline.
        if (field.Length > 0 || row.Count > 0)
        {
            row.Add(field.ToString());
            rows.Add(row.ToArray());
        }
        return rows;
    }
}
