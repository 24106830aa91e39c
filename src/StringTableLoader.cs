/*
 * Parses text from a file or an embedded resource into a shared static table of numeric IDs and
 * strings, and translates by ID with fallback text. Each load builds a new table and replaces the
 * old one. A parse error leaves the table only partly filled. LoadFromFile prints the error to the
 * console, and LoadFromResource ignores it.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Reflection;

public static class StringTableLoader {
    static Dictionary<int, string> dictionary;

    public static void LoadFromFile(string fileName) {
        try {
            string txt;
            using (var fs = new StreamReader(fileName))
                txt = fs.ReadToEnd();
            LoadDictionary(txt);
        } catch (Exception e) {
            Console.WriteLine(e.ToString());
        }
    }
    public static void LoadFromResource(Assembly asm, string name) {
        try {
            var data = read(asm, name);
            LoadDictionary(data);
        } catch (Exception) {

        }
    }
    static string read(Assembly asm, string name) {
        var stream = asm.GetManifestResourceStream(name);
        if (stream == null) {
            throw new ApplicationException(string.Format("Resource {0} not found.", name));
        }
        var reader = new StreamReader(stream);
        string result = reader.ReadToEnd();
        reader.Close();
        return result;

    }

    static void LoadDictionary(string content) {
        var lines = new List<string>();
        // Splitting on \n alone leaves a trailing \r on CRLF lines, which the later Trim removes.
        // Only completely empty lines are dropped here.
        lines.AddRange(content.Split(new string[] { "\n" }, int.MaxValue, StringSplitOptions.RemoveEmptyEntries));

        //Remove inline comments
        int i = 0;
        // i advances only when a line is kept, because RemoveAt shifts the next line into slot i.
        while (i < lines.Count) {
            try {
                var line = lines[i].Trim();
                //Ignore comment lines
                if (line.StartsWith("//")) {
                    lines.RemoveAt(i);
                    continue;
                }
                //If we have inline comments then remove them
                if (line.Contains("//"))
                    lines[i] = line.Substring(0, line.IndexOf("//")).Trim();
                i++;
            } catch (Exception) {

            }
        }

        //Change keys to ints.
        dictionary = new Dictionary<int, string>();
        foreach (var line in lines) {
            var trimmed = line.Trim();
            // A four-character line is an ID with empty text, so 1205 maps to an empty string. It
            // skips the repeat check, and a non-numeric line makes int.Parse throw, which stops
            // the load.
            if (trimmed.Length == 4) {
                dictionary[int.Parse(trimmed)] = "";
                continue;
            }
            var index = trimmed.IndexOf(' ');
            if (trimmed.Length == 0)
                continue;
            // The ID must be three or four digits followed by a space. For example, "1205 Open
            // file" has its space at 4. int.Parse accepts the trailing space in "1205 ", and "Open
            // file" is stored, with each literal \r\n turned into a newline.
            if (index != 3 && index != 4)
                continue;
            var localeID = int.Parse(trimmed.Substring(0, index + 1));
            if (dictionary.ContainsKey(localeID))
                throw new ApplicationException(string.Format("Localization ID {0} is repeating", localeID));
            dictionary[localeID] = trimmed.Substring(index + 1).Replace("\\r\\n", Environment.NewLine);
        }
    }

    /// <summary>
    /// Text in the table wins over s when ID is present, and any failure falls back to s. Format
    /// returns the text unchanged when there are no args or when string.Format throws.
    /// </summary>
    public static string TranslateFormat(this string s, int ID, params object[] args) {
        try {
            if (dictionary != null && dictionary.ContainsKey(ID))
                return Format(dictionary[ID], args);
            return Format(s, args);
        } catch {
            return Format(s, args);
        }
    }
    public static string Translate(int ID, string fallback) => fallback.TranslateFormat(ID);
    static string Format(string s, params object[] args) {
        try {
            if (args.Length > 0) return string.Format(s, args);
            return s;
        } catch {
            return s;
        }
    }
}
