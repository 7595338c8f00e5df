/// <summary>
/// Two footage source kinds; SolidSource is 0, so an unset field reads as SolidSource.
/// </summary>
public enum AEFootageType { SolidSource, FileSource }
