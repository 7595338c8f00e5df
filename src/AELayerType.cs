/// <summary>
/// Two layer kinds; COMPOSITION is 0, the value of an unset field.
/// </summary>
public enum AELayerType { COMPOSITION, FOOTAGE}
