/// <summary>A window that LocalizationManager tells when the language changes.</summary>
public interface ILocalizable {
    /// <summary>
    /// Called on each subscriber when the language changes.
    /// </summary>
    void ApplyLanguage();
    void Refresh();
}
