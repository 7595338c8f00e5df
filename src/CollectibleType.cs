/// <summary>
/// Collectible kinds; NONE is 0, so an unset field means no collectible.
/// </summary>
public enum CollectibleType { NONE, TAUNT, SPEED_CAPSULE }
