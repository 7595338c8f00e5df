/// <summary>
/// Powerup kinds; NONE is 0, so an unset field means no powerup.
/// </summary>
public enum PowerupType { NONE, GRAVITY, TELEPORT, SPAWNING_PLATFORM, SPLIT, ROCKET, ROAR, FLIP, ACROBATICS }
