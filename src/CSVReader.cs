/*
 * Turns CSV text into rows keyed by column name. Split scans the characters once, tracking whether
 * it is inside quotes, and returns the lines as lists of cell strings. Read takes the first line
 * as the header and maps every later line onto it, keeping each cell as a string.
 */
using System.Collections.Generic;
using System.Text;
using UnityEngine;

/// <summary>
/// Reads a CSV table: the first line names the columns, each later line becomes a row mapping
/// column name to cell. A cell in double quotes may hold commas, line breaks and doubled quotes.
/// </summary>
public static class CSVReader
{
    public static List<Dictionary<string, object>> Read(TextAsset data)
    {
        List<List<string>> lines = Split(data.text);
        List<Dictionary<string, object>> rows = new List<Dictionary<string, object>>();
        if (lines.Count == 0)
            return rows;
        List<string> header = lines[0];
        for (int i = 1; i < lines.Count; i++)
        {
            // A blank line splits into one empty cell and is skipped.
            if (lines[i].Count == 1 && lines[i][0].Length == 0)
                continue;
            Dictionary<string, object> row = new Dictionary<string, object>();
            for (int c = 0; c < header.Count; c++)
                row[header[c]] = c < lines[i].Count ? lines[i][c] : "";
            rows.Add(row);
        }
        return rows;
    }

    static List<List<string>> Split(string text)
    {
        List<List<string>> lines = new List<List<string>>();
        List<string> line = new List<string>();
        StringBuilder cell = new StringBuilder();
        bool quoted = false;
        for (int i = 0; i < text.Length; i++)
        {
            char c = text[i];
            if (quoted)
            {
                // Inside quotes, a doubled quote gives one literal quote, so "a""b" yields a"b. A
                // single quote ends the quoted part.
                if (c != '"') cell.Append(c);
                else if (i + 1 < text.Length && text[i + 1] == '"') { cell.Append('"'); i++; }
                else quoted = false;
            }
            else if (c == '"') quoted = true;
            else if (c == ',') { line.Add(cell.ToString()); cell.Clear(); }
            else if (c == '\n' || c == '\r')
            {
                // CRLF ends one line, not two. A lone CR or LF also ends a line.
                if (c == '\r' && i + 1 < text.Length && text[i + 1] == '\n') i++;
                line.Add(cell.ToString());
                cell.Clear();
                lines.Add(line);
                line = new List<string>();
            }
            else cell.Append(c);
        }
        // Text without a final line break still yields its last line. Text that ends in a line
        // break adds nothing more.
        if (cell.Length > 0 || line.Count > 0)
        {
            line.Add(cell.ToString());
            lines.Add(line);
        }
        return lines;
    }
}
