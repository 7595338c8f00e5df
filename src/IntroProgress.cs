/// <summary>
/// Intro stages with ascending values; STRIP_NOT_SHOWN is 0, the default value.
/// </summary>
public enum IntroProgress { STRIP_NOT_SHOWN, ELEVATOR_LOWERING_NOT_SHOWN, FLOOR_NOT_MOVED_TO_PORTAL, EVERYTHING_SHOWN }
