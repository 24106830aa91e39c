/*
 * Keeps the current language name, starting as English, and a list of ILocalizable subscribers
 * that are told to reapply their text when it changes. Language files are the .txt files in a
 * Localization folder beside the running assembly, and the current file's path is that folder plus
 * CurrentLanguage plus .txt.
 */
using System.Collections.Generic;
using System;
using System.IO;
using System.Reflection;

public static class LocalizationManager {
    /// <summary>
    /// Subscribers stay referenced until Unsubscribe is called, and Remove drops only the first
    /// matching entry.
    /// </summary>
    static readonly List<ILocalizable> localized = new List<ILocalizable>();
    public static string CurrentLanguage { get; set; }

    static LocalizationManager() {
        CurrentLanguage = "English";
    }
    /// <summary>
    /// Sets CurrentLanguage to lang, then calls ApplyLanguage on each subscriber. A window
    /// subscribed twice is called twice.
    /// </summary>
    public static void NotifyLanguageChanged(string lang) {
        CurrentLanguage = lang;
        foreach (var l in localized)
            l.ApplyLanguage();
    }
    public static void Subscribe(ILocalizable ctrl) {
        localized.Add(ctrl);
    }
    public static void Unsubscribe(ILocalizable ctrl) {
        localized.Remove(ctrl);
    }
    //Returns the names of all the installed languages.
    public static string[] GetLanguageNames() {
        try {
            var di = new DirectoryInfo(Folder);
            var fis = di.GetFiles("*.txt");
            var ls = new string[fis.Length];
            for (int i = 0; i < ls.Length; i++) {
                var fi = fis[i];
                ls[i] = fi.Name;
                // Each name is the file name with its extension cut off, so French.txt gives
                // French.
                if (String.IsNullOrEmpty(fi.Extension))
                    continue;
                ls[i] = ls[i].Substring(0, ls[i].Length - fi.Extension.Length);
            }
            return ls;
        } catch {
            // Any failure, such as a missing folder, yields an empty list instead of an exception.
            return new string[0];
        }
    }

    public static string GetLanguageFilePath() {
        return Path.Combine(Folder, LocalizationManager.CurrentLanguage + ".txt");
    }
    static string Folder {
        get {
            var path = Assembly.GetExecutingAssembly().Location;
            var folder = Directory.GetParent(path).FullName;
            return Path.Combine(folder, "Localization");
        }
    }
}
