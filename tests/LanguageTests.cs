/*
 * Checks two localization APIs, LocalizationManager and Localizator.Localizator, against one
 * language folder next to the assembly. Install writes one-line English and French files. The
 * Window helper implements both listener interfaces and records the text 1001 that each refresh
 * loads, so the tests can see which language a notification reached and how many times.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

public class LanguageTests {
    /// <summary>
    /// The tests expect both APIs to look for language files in this folder, which sits next to the
    /// assembly that holds LocalizationManager.
    /// </summary>
    static readonly string Folder =
        Path.Combine(Path.GetDirectoryName(typeof(LocalizationManager).Assembly.Location), "Localization");

    // Installs English.txt and French.txt, whose text 1001 is the language's name.
    static void Install() {
        Directory.CreateDirectory(Folder);
        // Each file holds one entry, ID 1001, whose text is the language name: French.txt contains
        // "1001 French".
        foreach (var language in new[] { "English", "French" })
            File.WriteAllText(Path.Combine(Folder, language + ".txt"), "1001 " + language);
    }

    // A caller's window: it loads the current language's file and keeps the text it shows.
    class Window : ILocalizable, Localizator.ILocalizable {
        public readonly List<string> Shown = new List<string>();
        public void ApplyLanguage() { Refresh(); }
        public void Refresh() { Show(LocalizationManager.GetLanguageFilePath()); }
        public void RefreshStrings() { Show(Localizator.Localizator.GetLanguageFile()); }
        public void RegisterMe() { Localizator.Localizator.Register(this); }
        void Show(string file) {
            StringTableLoader.LoadFromFile(file);
            // The fallback shows only if the loaded file has no ID 1001.
            Shown.Add(StringTableLoader.Translate(1001, "untranslated"));
        }
    }

    [Fact]
    public void InstalledLanguagesAreListedWithoutExtension() {
        Install();
        var names = LocalizationManager.GetLanguageNames();
        var available = Localizator.Localizator.GetAvailableLanguages();
        Array.Sort(names);
        Array.Sort(available);
        Assert.Equal(new[] { "English", "French" }, names);
        Assert.Equal(new[] { "English", "French" }, available);
        // Deleting the folder and its files shows that both APIs list nothing once it is gone.
        Directory.Delete(Folder, true);
        Assert.Empty(LocalizationManager.GetLanguageNames());
        Assert.Empty(Localizator.Localizator.GetAvailableLanguages());
    }

    [Fact]
    public void NotifiedWindowsShowTheNewLanguage() {
        Install();
        LocalizationManager.CurrentLanguage = "English";
        var twice = new Window();
        var gone = new Window();
        LocalizationManager.Subscribe(twice);
        // The window is subscribed twice on purpose: the assertion expects two French entries, one
        // for each duplicate subscription.
        LocalizationManager.Subscribe(twice);
        LocalizationManager.Subscribe(gone);
        LocalizationManager.Unsubscribe(gone);
        LocalizationManager.NotifyLanguageChanged("French");
        LocalizationManager.Unsubscribe(twice);
        LocalizationManager.Unsubscribe(twice);
        Assert.Equal(new[] { "French", "French" }, twice.Shown);
        // This window was unsubscribed before the notification, so nothing was recorded for it.
        Assert.Empty(gone.Shown);
    }

    [Fact]
    public void ChangedLanguageReachesRegisteredWindows() {
        Install();
        Localizator.Localizator.CurrentLanguage = "English";
        var window = new Window();
        var gone = new Window();
        window.RegisterMe();
        gone.RegisterMe();
        Localizator.Localizator.UnRegister(gone);
        Localizator.Localizator.ChangeLanguage("French");
        Localizator.Localizator.UnRegister(window);
        Assert.Equal(new[] { "French" }, window.Shown);
        Assert.Empty(gone.Shown);
    }
}
