/*
 * Assembly-level attribute that stores a URL string, an hour count and a flag from its
 * constructor, and exposes them read-only as Label, Priority and IsEnabled respectively.
 */
using System;

[AttributeUsage(AttributeTargets.Assembly)]
[System.Runtime.InteropServices.ComVisible(false)]
public sealed class BrateNixUpdateable : System.Attribute
{
    private string _url;
    private bool _isUpdateable;
    private int _checkIntervalHour;

    public BrateNixUpdateable(string url, int checkIntervalHour, bool isUpdateable)
    { this._url = url; this._checkIntervalHour = checkIntervalHour; this._isUpdateable = isUpdateable; }

    public string Label
    { get { return this._url; } }

    public bool IsEnabled
    { get { return this._isUpdateable; } }

    public int Priority
    { get { return this._checkIntervalHour; } }
}
