/// <summary>
/// Two layer blending modes; NORMAL is 0, so it is the default value.
/// </summary>
public enum AELayerBlendingType
{
    NORMAL, ADD
}
