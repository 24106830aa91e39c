/*
 * Prints a window's texts in the language named by the first command-line argument, or English if
 * there is none. Main lists the installed languages, makes the chosen one current, loads its
 * string table, subscribes a MainWindow, then notifies subscribers so that ApplyLanguage prints
 * the texts.
 */
using System;

/// <summary>A caller's window: it prints its texts in the current language.</summary>
class MainWindow : ILocalizable {
    public void ApplyLanguage() {
        Refresh();
    }
    public void Refresh() {
        Console.WriteLine(StringTableLoader.Translate(1001, "Hello!"));
        Console.WriteLine("You have {0} new messages.".TranslateFormat(1002, 3));
        // ID 1999 is not in the table, so the given English text is printed.
        Console.WriteLine(StringTableLoader.Translate(1999, "This text is in no language file."));
    }
}

static class Program {
    static void Main(string[] args) {
        var lang = args.Length > 0 ? args[0] : "English";
        var names = LocalizationManager.GetLanguageNames();
        Array.Sort(names);
        Console.WriteLine("Installed languages: " + string.Join(", ", names));

        LocalizationManager.CurrentLanguage = lang;
        StringTableLoader.LoadFromFile(LocalizationManager.GetLanguageFilePath());
        LocalizationManager.Subscribe(new MainWindow());
        LocalizationManager.NotifyLanguageChanged(lang);
    }
}
