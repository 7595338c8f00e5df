/// <summary>
/// Two wrap modes, Once and Loop; Once is 0, the default value.
/// </summary>
public enum AEWrapMode { Once, Loop }
