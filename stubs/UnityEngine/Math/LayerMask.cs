// Stand-in for UnityEngine.LayerMask: Unity's built-in layers plus the layers the game names.
using System;

namespace UnityEngine
{
	[Serializable]
	public struct LayerMask
	{
		int m_Mask;

		internal static readonly string[] Names =
		{
			"Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "",
			"CharacterCollision", "DoNotSquish", "EffectsHand", "LevelEditorObject", "LevelInfo", "Portal", "Projectile",
		};

		public static int NameToLayer(string layerName) =>
			string.IsNullOrEmpty(layerName) ? -1 : Array.IndexOf(Names, layerName);
	}
}
