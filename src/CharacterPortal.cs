using UnityEngine;

/// <summary>
/// While a portal carries the character, CharacterMotor skips its squish test.
/// </summary>
public class CharacterPortal : MonoBehaviour
{
	public static bool isCharacterJumpingLol = false;
}
