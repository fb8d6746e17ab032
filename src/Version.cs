/// <summary>
/// Build versions: Scenes picks an Initialize component by these, and Program defaults to Google.
/// </summary>
public enum Version { Google, Amazon, QuataNex }
