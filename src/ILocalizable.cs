/// <summary>Methods for performing localizeable widget operations.</summary>
public interface ILocalizable {
    /// <summary>
    /// Called on each subscriber when the language changes.
    /// </summary>
    void ApplyLanguage();
    void Refresh();
}
