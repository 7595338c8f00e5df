/// <summary>
/// DLC ids; ATTIC_COLLECTION aliases the first entry, and NONE has an explicit nonzero value, so
/// default(DLC) is that first entry, not NONE.
/// </summary>
public enum DLC { DRUNK_SIDE_OF_THE_MOON, ATTIC_COLLECTION = DRUNK_SIDE_OF_THE_MOON, DRUNK_MAN_TELLS_NO_TALES, EPISODES, NONE = 666 }
