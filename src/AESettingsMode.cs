/// <summary>
/// Two settings modes; Simple is 0, the value of an unset field.
/// </summary>
public enum AESettingsMode { Simple, Advanced }
