/// <summary>
/// Boot-time hook for mods, run once by the first scene. Mod levels themselves are found and
/// copied by Workshop.init and loaded by RuntimeLevelImport, so nothing else is loaded here.
/// </summary>
public static class ModLoader
{
	public static void Initialize()
	{
	}
}
