/*
 * Builds and holds a fixed table of per-level records, indexed by level id, on first use. init
 * fills a 500-slot static array with Record objects, each carrying a name, a position, a rotation
 * and two time values scaled by the Record constructor. It then puts a "Dummy" record in every
 * slot left empty. Last, it walks the zone lists held by LevelSelector to fill in each level's
 * zone number, its 1-based place in the zone and its neighbour links. Other code reads
 * LevelMetadata.levels only after init has run; until then the array is null.
 */
using System;

/// <summary>
/// Static holder for the level table. Nothing here is per-instance: all state lives in the static
/// levels array and the static fields below.
/// </summary>
public class LevelMetadata
{
	/// <summary>
	/// One entry of the level table. The constructor sets the name, times, position, rotation and
	/// environment id. The five zone-related fields stay at -1 until calculateLevelInZoneIndices
	/// fills them for levels that appear in a zone list.
	/// </summary>
	public class Record
	{
		public string name;

		/// <summary>
		/// Stored after the constructor's scaling unless dontModifyTimes was set. A raw -1 stays -1
		/// here, because (int)(-1 * 1.25f) truncates toward zero to -1.
		/// </summary>
		public int normalTime;

		/// <summary>
		/// Derived from uberTime when that is non-negative, otherwise from the raw normalTime. A
		/// raw -1/-1 pair ends up as normalTime -1 and uberTime 0. Nothing forces it to be smaller
		/// than normalTime: S(A)TAN passes 72000 and 73000.
		/// </summary>
		public int uberTime;

		public UnityEngine.Vector3 position;

		public UnityEngine.Quaternion environmentRotation;

		/// <summary>
		/// Holds the constructor's environmentOverrideId unchanged, so it stays -1 unless a caller
		/// passed an override such as 3, 4 or 5.
		/// </summary>
		public int environmentId;

		/// <summary>
		/// 1-based zone number (zoneIndex + 1), or -1 if the level sits in no zone list.
		/// </summary>
		public int zone;

		/// <summary>
		/// 1-based position inside its zone list (slot index + 1), or -1 when the level is in no
		/// zone.
		/// </summary>
		public int levelInZone;

		/// <summary>
		/// Copied straight from the next slot of the zone list, so it can be a negative value when
		/// that slot is empty. Only slots 0 to 8 that have a following slot set it.
		/// </summary>
		public int nextLevelInZone;

		/// <summary>
		/// Set only when the preceding slot held an id greater than zero, and only for slots 1 to
		/// 9. Otherwise it stays -1.
		/// </summary>
		public int previousLevelInZone;

		/// <summary>
		/// Takes one of the literal values 9, 11 or 10, set only for zone slots 8, 9 and 10; all
		/// other levels keep -1.
		/// </summary>
		public int nextLevelToSelect;

		/// <summary>
		/// Turns designer times into stored times. The canUseOtherZonesMutators argument is
		/// accepted but never read in this body.
		/// </summary>
		public Record(string name, int normalTime, int uberTime, UnityEngine.Vector3 position, UnityEngine.Quaternion environmentRotation, int environmentOverrideId = -1, bool dontModifyTimes = false, bool canUseOtherZonesMutators = false)
		{
			// Zone fields start at -1 so that any level missing from LevelSelector's lists can be
			// told apart from one at zone 0 or slot 0.
			zone = -1;
			levelInZone = -1;
			nextLevelInZone = -1;
			previousLevelInZone = -1;
			nextLevelToSelect = -1;

			this.environmentId = environmentOverrideId;
			this.name = name;
			// With dontModifyTimes true, both times are stored exactly as given: "Extra Step"
			// keeps 14000 and 10000.
			if (dontModifyTimes)
			{
				this.normalTime = normalTime;
				this.uberTime = uberTime;
			}
			else
			{
				// 1.25 is exact in float, so the only rounding is truncation. For example, 5500
				// gives 6875, 11250 gives 14062.5, which becomes 14062, and -1 gives -1.25, which
				// becomes -1.
				this.normalTime = (int)((float)normalTime * 1.25f);
				// A given uberTime is raised by about 2 percent: 6500 gives about 6630, though the
				// truncating cast can land one below the exact product. A negative uberTime falls
				// back to about 92 percent of the raw normalTime, not the scaled one. Hop's 5500
				// gives about 5060, and -1 gives -0.92, which truncates to 0.
				this.uberTime = ((uberTime >= 0) ? ((int)((float)uberTime * 1.02f)) : ((int)((float)normalTime * 0.91999996f)));
			}
			this.position = position;
			this.environmentRotation = environmentRotation;
		}
	}

	/// <summary>
	/// Table size. init allocates with the literal 500 instead of this constant, so the two must be
	/// changed together. Every id used as an index must stay below it.
	/// </summary>
	public const int COUNT = 500;

	/// <summary>
	/// Not read anywhere in the code shown here.
	/// </summary>
	public const int ZONE_COUNT = 20;

	/// <summary>
	/// Last slot of the table. init assigns it explicitly as "Endless Mode" with -1/-1 times, which
	/// are stored as -1 and 0.
	/// </summary>
	public const int ENDLESS_MODE_LEVEL = 499;

	/// <summary>
	/// init never assigns this slot by name, so the fill loop gives it a "Dummy" record.
	/// </summary>
	public const int LEVEL_EDITOR_LEVEL = 498;

	/// <summary>
	/// Also left unassigned by init, so it holds a "Dummy" record after init.
	/// </summary>
	public const int LEVEL_EDITOR_OBJECTS = 497;

	/// <summary>
	/// Slot 192 is not assigned in init and ends up as a "Dummy" record.
	/// </summary>
	public const int LEVEL_CUSTOM_BLENDER = 192;

	/// <summary>
	/// Slot 118 is skipped in init, between "Dominoes" at 117 and "Farming" at 119, so it is a
	/// "Dummy" record.
	/// </summary>
	public const int LEVEL_SELECTOR = 118;

	/// <summary>
	/// Slot 200 is not assigned in init, between 199 and 201, and so holds a "Dummy" record.
	/// </summary>
	public const int LEVEL_SELECTOR_DAILY = 200;

	/// <summary>
	/// These ids are static fields rather than const, unlike those above, so other code can
	/// reassign them at runtime and reads always see the current value.
	/// </summary>
	public static int BRIBENIA_GLASSES = 147;

	public static int BRIBENIA_DRUNK_MODE = 60;

	public static int BRIBENIA_HELLIUM = 148;

	public static int BRIBENIA_F6_GESTURE = 32;

	public static int BRIBENIA_HAND_OLDSCHOOL = 119;

	public static int BRIBENIA_HAND_CANNON = 128;

	public static int BRIBENIA_HAND_TANK = 26;

	public static int BRIBENIA_HAND_GIRL = 127;

	/// <summary>
	/// Fifteen names at indices 0 to 14. "Hell8" appears twice, at index 7 and index 14. The array
	/// is not read by the code shown here.
	/// </summary>
	public static string[] environments = new string[] { "Hell1", "Hell2", "Hell3", "Hell4", "Hell5", "Hell6", "Hell7", "Hell8", "levelselectordlc1", "levelselectordlc2", "levelselectparticlesdaily", "levelselectparticlesfinal", "levelselectparticlesfinallow", "levelselectparticleshell", "Hell8" };

	/// <summary>
	/// Null until init runs. After init it always has 500 non-null entries, indexed by level id.
	/// </summary>
	public static Record[] levels;

	/// <summary>
	/// Fills the table once. The order matters: explicit records first, then placeholders for every
	/// empty slot, then zone data. That last step indexes levels by the ids found in
	/// LevelSelector's lists and needs every slot in range to be non-null.
	/// </summary>
	public static void init()
	{
		// Repeated calls return at once, so zone data and scaled times are computed only once per
		// process, and records already handed out are never replaced.
		if (levels != null)
		{
			return;
		}
		// The array is published to the static field before it is filled, so the null check above
		// already passes while the filling below is still running.
		levels = new Record[500];
		// With -1/-1 and no flags, this record stores normalTime -1 and uberTime 0, as traced in
		// the constructor.
		levels[0] = new Record("Abandon All Hope", -1, -1, new UnityEngine.Vector3(0f, 8f, -11f), UnityEngine.Quaternion.Euler(0f, 168.75f, 0f));
		levels[1] = new Record("Gateway", -1, -1, new UnityEngine.Vector3(-50f, 10.72f, 0f), UnityEngine.Quaternion.identity);
		// Trace: normalTime 5500 becomes 6875. uberTime -1 triggers the fallback, 5500 times about
		// 0.92, giving about 5060.
		levels[2] = new Record("Hop", 5500, -1, new UnityEngine.Vector3(0f, 9.66f, 0f), UnityEngine.Quaternion.identity);
		levels[3] = new Record("Cage", 4000, -1, new UnityEngine.Vector3(0f, 13.37f, 0f), UnityEngine.Quaternion.Euler(0f, -126.95f, 0f));
		// Both times are given, so normalTime is 6500 × 1.25 = 8125 and uberTime is 6500 × 1.02,
		// about 6630.
		levels[4] = new Record("Paved", 6500, 6500, new UnityEngine.Vector3(0f, 0.24f, 0f), UnityEngine.Quaternion.Euler(0f, -118.2f, 0f));
		levels[5] = new Record("Over the Top", 7400, -1, new UnityEngine.Vector3(0f, 10.49f, 0f), UnityEngine.Quaternion.identity);
		levels[6] = new Record("The Wall", 11000, -1, new UnityEngine.Vector3(0f, 17f, 0f), UnityEngine.Quaternion.identity);
		levels[7] = new Record("Blink-old", 5000, -1, new UnityEngine.Vector3(-11.9f, 12.2f, -20.7f), UnityEngine.Quaternion.Euler(0f, 35.24f, 0f));
		levels[8] = new Record("Drusenko level", -1, -1, UnityEngine.Vector3.zero, UnityEngine.Quaternion.identity);
		levels[9] = new Record("Gunslinger", 6850, -1, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.Euler(0f, 107.08f, 0f));
		levels[10] = new Record("Backdoor", 6500, -1, UnityEngine.Vector3.zero, UnityEngine.Quaternion.identity);
		levels[11] = new Record("Too Far", 7900, 6500, UnityEngine.Vector3.zero, UnityEngine.Quaternion.Euler(0f, 60f, 0f));
		levels[12] = new Record("Going Under", 8000, 4800, UnityEngine.Vector3.zero, UnityEngine.Quaternion.Euler(0f, 60f, 0f));

		// Indices are assigned in no fixed order and with gaps (13 to 20 come later, 22 never
		// does). Only the explicit index decides which slot a record occupies.
		levels[21] = new Record("Flytrap Old", 4500, -1, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		// Passing -1 and false spells out the constructor defaults, so this record is scaled the
		// same way as one that omits them.
		levels[23] = new Record("Extra Mile", 11100, 7500, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity, -1, false);
		levels[24] = new Record("Centrifuge", 9000, -1, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[25] = new Record("Assembly", 11600, 11200, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[26] = new Record("Knot", 7000, -1, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity, -1, false);
		levels[27] = new Record("Charge!!!", 19000, 17000, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[29] = new Record("Birdies", 10500, -1, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[30] = new Record("Bouncy Ball", 10500, -1, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.Euler(0f, 90f, 0f));
		levels[31] = new Record("Serpent", 8000, 7600, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.Euler(0f, 90f, 0f));
		levels[32] = new Record("Immortality Machine", 20000, 10000, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.Euler(0f, 0f, 0f));
		levels[33] = new Record("Comb", 12000, -1, new UnityEngine.Vector3(0f, 20f, 0f), UnityEngine.Quaternion.Euler(0f, 90f, 0f));
		levels[35] = new Record("Barricade", 6000, -1, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.Euler(0f, 90f, 0f));
		levels[36] = new Record("Set Sails", 40000, -1, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[37] = new Record("Quidditch", 12500, -1, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[38] = new Record("The Tube", 14500, 13500, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[39] = new Record("Stuntman", 13000, 12500, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[41] = new Record("Fall Through", 8200, -1, new UnityEngine.Vector3(0f, 8f, -11f), UnityEngine.Quaternion.Euler(0f, 168.75f, 0f));
		levels[42] = new Record("Make Way", 9000, 7000, new UnityEngine.Vector3(0f, 8f, -11f), UnityEngine.Quaternion.Euler(0f, 168.75f, 0f));
		levels[43] = new Record("Mine Field", 17000, 15000, new UnityEngine.Vector3(0f, 8f, -11f), UnityEngine.Quaternion.Euler(0f, 168.75f, 0f));
		levels[44] = new Record("Catch Me If You Can", 19000, 15000, new UnityEngine.Vector3(0f, 8f, -11f), UnityEngine.Quaternion.Euler(0f, 168.75f, 0f));
		levels[46] = new Record("Head Against The Wall", 9000, -1, new UnityEngine.Vector3(0f, 8f, -11f), UnityEngine.Quaternion.Euler(0f, 168.75f, 0f));
		levels[47] = new Record("Babel", 13000, -1, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[48] = new Record("Horse Race", 16500, -1, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[49] = new Record("Memory", 9000, 8500, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[50] = new Record("Fuse", 18000, 11000, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[51] = new Record("Clockwork", 4500, 3500, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[52] = new Record("Sticky walls", 7000, 5500, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[53] = new Record("Spider", 12000, 9000, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[54] = new Record("Parachute", 13000, 11000, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[55] = new Record("Wall Jump", 8000, 6000, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[56] = new Record("Circus", 22000, 20000, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[57] = new Record("Hole in the Wall", 9500, 7500, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[58] = new Record("Lamb on the Spit", 20000, 18000, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		// Assigned out of numeric order, between 58 and 60. The slot is still 144, since the
		// index, not the statement order, places it.
		levels[144] = new Record("Choice", 20000, 18000, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[60] = new Record("Patience", 17000, 9000, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[61] = new Record("Labyrinth", 9200, -1, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[63] = new Record("Jumping Jacks", 10200, -1, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[64] = new Record("Gravity Swapper", 8500, -1, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[65] = new Record("Firestarter", 6800, -1, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[66] = new Record("Follow Me", 12000, 9800, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[67] = new Record("Prison Escape", 8000, -1, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[68] = new Record("Trampoline", 8500, -1, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[69] = new Record("Flappier Bird", 12000, 11100, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[71] = new Record("Meat Factory", 11000, 9700, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[72] = new Record("Far-fetched", 11500, 10800, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[73] = new Record("Swingers", 8000, 7800, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[74] = new Record("Under Construction", 6500, -1, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[76] = new Record("Saw Mill", 9000, -1, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[77] = new Record("Incoming", 10500, -1, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[78] = new Record("Faaaaaaal", 16000, 13500, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[79] = new Record("Fan", 21500, 18300, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		// The trailing 5 becomes environmentId. Without it the record would keep -1 like most
		// others.
		levels[165] = new Record("Highway to Hell", 23500, 20300, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity, 5);
		levels[80] = new Record("Move Your Body", 8500, 8000, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[98] = new Record("Devil's Pass", 20000, -1, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.Euler(0f, 70f, 0f));
		levels[215] = new Record("Up and Down", 20000, 10000, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[302] = new Record("Line Choice", 30000, 27000, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[316] = new Record("Don't panic", 20000, 11000, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		// uberTime is above normalTime here. After scaling, normalTime is 90000 and uberTime is
		// about 74460, so the order flips, because the two use different factors.
		levels[90] = new Record("S(A)TAN", 72000, 73000, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[91] = new Record("6:6:6", 66600, -1, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[94] = new Record("Peekaboo", 7000, 5000, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		// Stored as 1250000 and about 1020000, far below int.MaxValue, so the float-to-int casts
		// do not overflow here.
		levels[95] = new Record("Super Street Crosser", 1000000, 1000000, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity, 4);
		levels[99] = new Record("Country Road", 13500, 10000, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[102] = new Record("Split", 14000, -1, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[103] = new Record("One Way Ticket", 9500, -1, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[104] = new Record("Firecraft", 25000, -1, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[105] = new Record("Chimney Sweep", 16000, -1, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[106] = new Record("Sleigh", 20000, 19000, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[107] = new Record("Dive", 11900, -1, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[108] = new Record("Christmas Tree", 19500, -1, new UnityEngine.Vector3(0f, 0f, 0f), UnityEngine.Quaternion.identity);
		levels[110] = new Record("Looong Jump", 5500, -1, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[112] = new Record("Broadsword", 55000, 52614, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[113] = new Record("Heist", 16500, -1, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[114] = new Record("In Between", 11500, -1, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[115] = new Record("Dancing", 11500, -1, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[116] = new Record("Out Of Reach", 12000, -1, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[117] = new Record("Dominoes", 16000, 13500, new UnityEngine.Vector3(0f, 0f, 0f), UnityEngine.Quaternion.identity);
		levels[119] = new Record("Farming", 32000, 31000, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[120] = new Record("Make A Wish", 23000, 21000, new UnityEngine.Vector3(0f, 12f, 0f), UnityEngine.Quaternion.identity);
		levels[121] = new Record("Blink", 13000, 9900, new UnityEngine.Vector3(0f, 9f, 0f), UnityEngine.Quaternion.identity);
		levels[122] = new Record("Plumbing", 20000, 16200, new UnityEngine.Vector3(0f, 9f, 0f), UnityEngine.Quaternion.Euler(0f, 30f, 0f));
		levels[124] = new Record("Fall Through 2", 7000, -1, new UnityEngine.Vector3(0f, 8f, -11f), UnityEngine.Quaternion.Euler(0f, 168.75f, 0f));
		levels[126] = new Record("Pyramid", 50000, 49000, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[127] = new Record("Grappling Hook", 30000, 23000, new UnityEngine.Vector3(0f, 10f, -11f), UnityEngine.Quaternion.Euler(0f, 168.75f, 0f));
		levels[128] = new Record("Harrier", 10000, 8000, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[129] = new Record("The Walk", 16000, 12000, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[130] = new Record("Reload", 14000, 12500, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[132] = new Record("Disco", 20000, 17000, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[133] = new Record("Hill", 15000, 10000, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[135] = new Record("Leviathan", 25000, 25000, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[136] = new Record("Beer Heaven", 15000, 11000, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity, 4);
		levels[137] = new Record("Toilette", 15000, 11000, new UnityEngine.Vector3(0f, -5f, 0f), UnityEngine.Quaternion.identity);
		levels[151] = new Record("Faster Than Death", 19000, 16500, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[152] = new Record("Hit And Fly", 15000, 11000, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[153] = new Record("Gutenberg", 15000, 11000, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[154] = new Record("High Power", 17500, 14000, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[155] = new Record("Jump Of Death", 15000, 12000, new UnityEngine.Vector3(0f, 11f, 0f), UnityEngine.Quaternion.identity);
		levels[156] = new Record("Bouncer", 17500, 15500, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[158] = new Record("Death From Above", 17000, 14000, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[159] = new Record("Firewall", 15000, 11000, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[160] = new Record("Poo", 15000, 11000, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[162] = new Record("Flytrap", 7500, 5500, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[140] = new Record("Caterpillar", 20000, 12500, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[141] = new Record("Wall Street", 12000, 7800, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[142] = new Record("Lab Rat", 30000, 26000, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[145] = new Record("Locksmith", 18000, 13900, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[147] = new Record("Guitar", 30000, 21000, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[148] = new Record("Casper", 15000, 11000, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[149] = new Record("Temple", 15000, 11000, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity, 3);
		levels[150] = new Record("Playground", 21000, 19000, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[170] = new Record("Circles", 20000, 12000, new UnityEngine.Vector3(0f, -5f, 0f), UnityEngine.Quaternion.identity);
		levels[172] = new Record("Bungee Jump", 11700, 8800, new UnityEngine.Vector3(0f, -5f, 0f), UnityEngine.Quaternion.identity);
		levels[173] = new Record("Changed My Mind", 23000, 18000, new UnityEngine.Vector3(0f, -5f, 0f), UnityEngine.Quaternion.identity);
		levels[174] = new Record("The Long Road", 21500, 18000, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[177] = new Record("Going On Vacation", 18000, 12000, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[178] = new Record("Tetris", 18000, 18000, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[179] = new Record("Waffle", 20000, 17000, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[180] = new Record("Temple Run", 21000, 17200, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[181] = new Record("Speddy Spawner", 7000, 4700, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[182] = new Record("Bouncy Spider", 11000, 11600, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[183] = new Record("Ace", 12000, 11800, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[184] = new Record("Team Building", 19000, 16200, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[185] = new Record("Walkthrough", 12500, 12250, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[186] = new Record("Elevator", 12500, 11500, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[187] = new Record("Grab and Run", 10000, 9800, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[188] = new Record("Off Road", 16000, 15700, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[189] = new Record("Split Eye", 9600, 9500, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[146] = new Record("Easy Dizzy", 18000, 17150, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		// uberTime 32026 exceeds normalTime 32000, which the constructor accepts without any
		// check.
		levels[171] = new Record("Slopes of Hell", 32000, 32026, new UnityEngine.Vector3(0f, -5f, 0f), UnityEngine.Quaternion.identity);
		levels[169] = new Record("Tornado Blister", 12000, 12000, new UnityEngine.Vector3(0f, -5f, 0f), UnityEngine.Quaternion.identity);
		levels[168] = new Record("Flying Squirrel", 8000, 7000, new UnityEngine.Vector3(0f, -5f, 0f), UnityEngine.Quaternion.identity);
		levels[167] = new Record("Burnt Waffle", 24000, 25000, new UnityEngine.Vector3(0f, 5f, 0f), UnityEngine.Quaternion.identity);
		levels[166] = new Record("Dolphin Dance", 14000, 10700, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[139] = new Record("Sideways", 11000, 8300, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[20] = new Record("TempleVar", 13000, 9800, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[28] = new Record("Archers on Tower", 13000, 13750, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[34] = new Record("Flower Duster", 13000, 9800, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[40] = new Record("Wild West", 15000, 12500, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[45] = new Record("Hexagon", 13000, 13600, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[59] = new Record("Rapunzel", 24000, 18000, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity, -1, false);
		levels[81] = new Record("Funny Farm", 15000, 14200, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[92] = new Record("Touge", 11500, 10600, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[101] = new Record("Mendicant", 12000, 9500, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[109] = new Record("Butterfly", 16000, 16500, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[111] = new Record("Grudge Race", 13000, 12500, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[123] = new Record("Ogopogo", 13000, 13200, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[96] = new Record("Mobidos", 12000, 11700, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[143] = new Record("Turntable", 15000, 13800, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity, -1, false);
		levels[97] = new Record("Star Cube", 20000, 20000, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity, -1, false);
		levels[194] = new Record("Crow", 6000, 5500, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[195] = new Record("Window Shopping", 13000, 9500, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[193] = new Record("Ballbearing", 16500, 14800, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[13] = new Record("Hell's Bridge", 21000, 18000, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[14] = new Record("There And Back Again", 19000, 16500, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[15] = new Record("Bunny Hopping", 16000, 16000, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[16] = new Record("Indiana Jones", 13000, 10000, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[17] = new Record("Firing Squad", 8500, 7000, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[18] = new Record("Cannon", 20000, 15000, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[19] = new Record("Scanner", 15000, 13000, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[134] = new Record("When Ghosts Collide", 15800, 15200, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[190] = new Record("Matador", 15000, 14000, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[191] = new Record("Unreachable Fire", 8200, 7800, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[157] = new Record("Don't Touch That", 20000, 20000, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[84] = new Record("Floor is Lava", 15000, 11000, new UnityEngine.Vector3(0f, 20f, 0f), UnityEngine.Quaternion.identity);
		levels[196] = new Record("Jaws", 5000, 4500, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[70] = new Record("Climber", 10000, 7000, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[175] = new Record("Habitat", 15000, 11000, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[88] = new Record("Jetpack", 6000, 4000, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[82] = new Record("U-Turn", 8000, 6000, new UnityEngine.Vector3(0f, -10f, 0f), UnityEngine.Quaternion.identity);
		levels[85] = new Record("Probe", 12000, 8000, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[86] = new Record("Thorns", 19000, 14000, new UnityEngine.Vector3(0f, 16f, 0f), UnityEngine.Quaternion.identity);
		levels[87] = new Record("Trust", 14000, 9000, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[83] = new Record("Supersonic", 11000, 7000, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[89] = new Record("Spirit Protector", 24000, 16000, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[161] = new Record("Rocket Jump", 11000, 9000, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		// Same name and values as slot 161, but a separate Record object. Zone data written to one
		// never shows up on the other.
		levels[198] = new Record("Rocket Jump", 11000, 9000, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[199] = new Record("Shore Leave", 11000, 10000, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[201] = new Record("Jump the Plank", 14000, 12000, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		// dontModifyTimes is true, so 14000 and 10000 are stored unchanged instead of becoming
		// 17500 and about 10200.
		levels[202] = new Record("Extra Step", 14000, 10000, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity, -1, true);
		// uberTime -1 with scaling on: normalTime becomes 14062 (from 14062.5). uberTime comes
		// from the raw 11250 at about 92 percent, roughly 10350.
		levels[205] = new Record("Go around", 11250, -1, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity, -1, false);
		levels[206] = new Record("H.E.T.", 25000, 20000, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity, -1, true);
		levels[62] = new Record("DLC 2_1", 11000, 9000, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[203] = new Record("Double Bounce Arena", 25000, 10000, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[204] = new Record("Wrapper", 15000, 12000, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[207] = new Record("DLC 2_4", 25000, 20000, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[208] = new Record("DLC 2_5", 25000, 20000, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[209] = new Record("DLC 2_6", 25000, 20000, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[303] = new Record("Poseidon's Crack", 12000, 6500, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity, -1, true);
		levels[279] = new Record("Stairway to Hell", 14000, 13800, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[234] = new Record("Hive", 25000, 20000, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity, -1, true);
		levels[235] = new Record("Ruins", 10000, 7500, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity, -1, true);
		levels[315] = new Record("Edge Case", 12000, 9000, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity, -1, true);
		// Uses the named constant, so the slot tracks ENDLESS_MODE_LEVEL if that value changes.
		levels[ENDLESS_MODE_LEVEL] = new Record("Endless Mode", -1, -1, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		// These HC entries pass the same raw times as their base levels, so they get the same
		// stored times unless a flag differs. For example, 249 sets dontModifyTimes where 63 does
		// not.
		levels[246] = new Record("Labyrinth HC", 9200, -1, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[245] = new Record("Follow Me HC", 12000, 9800, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[244] = new Record("Firestarter HC", 6800, -1, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[243] = new Record("Trampoline HC", 8500, -1, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[242] = new Record("Fall Through HC", 8200, -1, new UnityEngine.Vector3(0f, 8f, -11f), UnityEngine.Quaternion.Euler(0f, 168.75f, 0f));
		levels[241] = new Record("Gravity Swapper HC", 8500, -1, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[240] = new Record("Meat Factory HC", 11000, 9700, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[239] = new Record("Serpent HC", 8000, 7600, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.Euler(0f, 90f, 0f));
		levels[238] = new Record("Plumbing HC", 20000, 18000, new UnityEngine.Vector3(0f, 9f, 0f), UnityEngine.Quaternion.Euler(0f, 30f, 0f));
		levels[237] = new Record("Charge!!! HC", 19000, 17000, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[236] = new Record("Gunslinger HC", 10000, -1, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.Euler(0f, 107.08f, 0f));
		levels[247] = new Record("Swingers HC", 8000, 7800, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[248] = new Record("Prison Escape HC", 8000, -1, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[249] = new Record("Jumping Jacks HC", 12000, 10000, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity, -1, true);
		levels[250] = new Record("Blink HC", 13000, 9900, new UnityEngine.Vector3(0f, 9f, 0f), UnityEngine.Quaternion.identity);
		levels[251] = new Record("Make Way HC", 9000, 7000, new UnityEngine.Vector3(0f, 8f, -11f), UnityEngine.Quaternion.Euler(0f, 168.75f, 0f));
		levels[252] = new Record("Peekaboo HC", 7000, 5000, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[253] = new Record("Quidditch HC", 12500, -1, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[254] = new Record("Saw Mill HC", 9000, -1, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[255] = new Record("Backdoor HC", 6500, -1, UnityEngine.Vector3.zero, UnityEngine.Quaternion.identity);
		levels[256] = new Record("Faster Than Death HC", 19000, 16500, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[257] = new Record("Barricade HC", 6000, -1, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.Euler(0f, 90f, 0f));
		// The raw values pass through the normal scaling: 18125 × 1.25 = 22656.25, which becomes
		// 22656, and uberTime is 14769 × 1.02, about 15064.
		levels[210] = new Record("The Tube HC", 18125, 14769, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		// 13750 × 1.25 = 17187.5, stored as 17187. uberTime 10119 becomes about 10321.
		levels[211] = new Record("The Wall HC", 13750, 10119, new UnityEngine.Vector3(0f, 17f, 0f), UnityEngine.Quaternion.identity);
		levels[212] = new Record("Centrifuge HC", 11250, 8279, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[223] = new Record("Babel HC", 16250, 11959, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[224] = new Record("Too Far HC", 13750, 10119, new UnityEngine.Vector3(0f, 0f, 0f), UnityEngine.Quaternion.identity);
		levels[228] = new Record("Hole in the Wall HC", 11875, 7649, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[229] = new Record("Over the Top HC", 9250, 6807, new UnityEngine.Vector3(0f, 10.49f, 0f), UnityEngine.Quaternion.identity);
		levels[231] = new Record("Flappier Bird HC", 15000, 11321, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[232] = new Record("Dive HC", 14875, 10947, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[233] = new Record("Pyramid HC", 62500, 49979, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[258] = new Record("Memory HC", 11250, 8669, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[259] = new Record("The Long Road HC", 26875, 18359, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[261] = new Record("Fuse HC", 22500, 11219, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[262] = new Record("One Way Ticket HC", 11875, 8739, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[263] = new Record("Caterpillar HC", 25000, 12749, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[264] = new Record("Far-fetched HC", 14375, 11015, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[265] = new Record("Parachute HC", 16250, 11219, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[269] = new Record("Fan HC", 26875, 18665, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[270] = new Record("Split HC", 17500, 12879, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[271] = new Record("In Between HC", 14375, 10579, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[272] = new Record("Locksmith HC", 22500, 14177, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[273] = new Record("Assembly HC", 14500, 11423, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		// dontModifyTimes true keeps 25000 and 22000 exactly.
		levels[222] = new Record("222", 25000, 22000, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity, -1, true);
		levels[227] = new Record("Room 227", 16000, 7000, new UnityEngine.Vector3(0f, 8f, -11f), UnityEngine.Quaternion.Euler(0f, 168.75f, 0f));
		levels[230] = new Record("Grab that beer", 16000, 13000, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[217] = new Record("Down under", 15000, 10000, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[260] = new Record("EasyPeasy", 11000, 13000, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[304] = new Record("Disgrace", 16000, 12000, new UnityEngine.Vector3(0f, 8f, -11f), UnityEngine.Quaternion.Euler(0f, 168.75f, 0f));
		levels[266] = new Record("Ballerina fall", 10000, 7000, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[267] = new Record("Bouble bass", 13000, 10000, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[268] = new Record("Hidden treasure", 13000, 5000, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[301] = new Record("Up,up,up", 17000, 13000, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[218] = new Record("Round and around", 13000, 9000, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity, -1, true);
		levels[305] = new Record("Ugly choices", 15000, 12000, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[226] = new Record("Double and fly", 9000, 7000, new UnityEngine.Vector3(0f, 8f, -11f), UnityEngine.Quaternion.Euler(0f, 168.75f, 0f));
		levels[306] = new Record("Like a dolphin", 20000, 13000, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[300] = new Record("Wrong turn", 20000, 13000, new UnityEngine.Vector3(0f, 0f, 0f), UnityEngine.Quaternion.identity);
		levels[309] = new Record("Short and straight", 15000, 14000, new UnityEngine.Vector3(0f, 0f, 0f), UnityEngine.Quaternion.identity);
		levels[307] = new Record("Axe", 20000, 13000, new UnityEngine.Vector3(0f, 0f, 0f), UnityEngine.Quaternion.identity);
		levels[225] = new Record("Ziggurat", 15000, 9000, new UnityEngine.Vector3(0f, 8f, -11f), UnityEngine.Quaternion.Euler(0f, 168.75f, 0f));
		levels[310] = new Record("Urchins kingdom", 18000, 13000, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[219] = new Record("See Saw", 15000, 12000, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[220] = new Record("Catch me", 8000, 5000, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[308] = new Record("Slalom", 5000, 6000, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[317] = new Record("Whirlpool", 13000, 7000, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[221] = new Record("Go down", 10000, 7000, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[216] = new Record("Hell Twister", 20000, 12000, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity, -1, true);
		levels[313] = new Record("The dive", 11000, 9500, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[318] = new Record("Modifier", 16000, 9200, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[214] = new Record("Straight shooter", 25000, 6200, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
		levels[213] = new Record("I'm on a boat", 30000, 25000, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity, -1, true);
		// Runs over all 500 slots after the explicit assignments, so only slots not set above get
		// a placeholder. Without it, any id in a zone list that lacks a record would throw a
		// NullReferenceException in calculateLevelInZoneIndices.
		for (int i = 0; i < levels.Length; i++)
		{
			if (levels[i] == null)
			{
				// Each placeholder is a new object with -1/-1 times, stored as -1 and 0, and the
				// shared default position.
				levels[i] = new Record("Dummy", -1, -1, new UnityEngine.Vector3(0f, 10f, 0f), UnityEngine.Quaternion.identity);
			}
		}
		// Must come after the fill loop, since it writes fields on levels[id] for every
		// non-negative id in LevelSelector's lists.
		calculateLevelInHubIndices();
	}

	/// <summary>
	/// Feeds every base-game zone list, then every DLC zone list, to calculateLevelInZoneIndices.
	/// Because the DLC pass runs second, a level id present in both gets its last-written values
	/// from the DLC pass.
	/// </summary>
	private static void calculateLevelInHubIndices()
	{
		// levelMapping is an array of int[] zone lists. Its outer index i becomes zone number i +
		// 1 on each listed level.
		for (int i = 0; i < LevelSelector.levelMapping.Length; i++)
		{
			calculateLevelInZoneIndices(LevelSelector.levelMapping[i], i);
		}
		// dlcLevels nests one level deeper: one group per DLC, each holding zone lists.
		for (int dlcIndex = 0; dlcIndex < LevelSelector.dlcLevels.Length; dlcIndex++)
		{
			for (int j = 0; j < LevelSelector.dlcLevels[dlcIndex].Length; j++)
			{
				// The zone index passed is j, the position inside the DLC group, not a global
				// count. So DLC zones are numbered from 1 again, and their zone numbers can equal
				// base-game ones.
				calculateLevelInZoneIndices(LevelSelector.dlcLevels[dlcIndex][j], j);
			}
		}
	}

	/// <summary>
	/// Writes zone, levelInZone and the neighbour and selection fields onto levels[id] for each
	/// non-negative id in one list. Negative slots are skipped but still break the previous-level
	/// chain. Fields are only ever written, never reset. Trace for [10, 11, -1, 12] with zoneIndex
	/// 2: level 10 gets zone 3, slot 1 and next 11. Level 11 gets slot 2, next -1 and previous 10.
	/// Level 12 gets slot 4 and nothing else, since it has no following slot.
	/// </summary>
	private static void calculateLevelInZoneIndices(int[] zone, int zoneIndex)
	{
		// Starts negative, so the first slot never gets a previous level.
		int previousLevelId = -1;
		for (int i = 0; i < zone.Length; i++)
		{
			// Any id of 500 or more would throw IndexOutOfRangeException on levels below.
			int levelId = zone[i];
			// Negative entries mark empty slots. They get no record updates but still reach the
			// assignment at the end of the loop.
			if (levelId >= 0)
			{
				// Both counters are 1-based, so slot 0 of list index 0 becomes zone 1, level 1.
				levels[levelId].zone = zoneIndex + 1;
				levels[levelId].levelInZone = i + 1;
				// Covers slots 0 to 8 that have a following slot. The last slot of a list with
				// nine or fewer entries fails this test and matches none of the branches below, so
				// it gets no nextLevelInZone and no previousLevelInZone either.
				if (i + 1 < zone.Length && i < 9)
				{
					// The raw next slot is copied even when it is negative, so readers must handle
					// a negative next id.
					levels[levelId].nextLevelInZone = zone[i + 1];
					// Using previousLevelId > 0 rather than >= 0 means level id 0 is never recorded as a
					// previous level. An entry right after a negative slot also gets no previous
					// level, because previousLevelId still holds that negative value.
					if (previousLevelId > 0)
					{
						levels[levelId].previousLevelInZone = previousLevelId;
					}
					// Slot 8, the ninth entry, is the only slot in this branch that sets
					// nextLevelToSelect, and only when a tenth slot exists.
					if (i == 8)
					{
						levels[levelId].nextLevelToSelect = 9;
					}
				}
				else if (i == 9)
				{
					// Slot 9 is reached here whether or not a later slot exists. It gets a
					// previous level but no nextLevelInZone.
					if (previousLevelId > 0)
					{
						levels[levelId].previousLevelInZone = previousLevelId;
					}
					// Slot 9 always gets 11 here, regardless of list length.
					levels[levelId].nextLevelToSelect = 11;
				}
				else if (i == 10)
				{
					// Slot 10 gets only this value: no next or previous link is written for it.
					// Slots from 11 on get just zone and levelInZone.
					levels[levelId].nextLevelToSelect = 10;
				}
			}
			// previousLevelId is updated even for negative entries. The next level therefore sees the skipped
			// slot as its predecessor, not the last real level.
			previousLevelId = levelId;
		}
	}
}
