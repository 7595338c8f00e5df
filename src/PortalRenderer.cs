using UnityEngine;

/// <summary>
/// A portal of an imported level. Level import sets destinationPortalName from the level tag and
/// then resolves it to the generated object of that name; GameManager moves the player,
/// projectiles and darts from this portal's frame into destinationPortal's.
/// </summary>
public class PortalRenderer : MonoBehaviour
{
	public string destinationPortalName = "";
	public GameObject destinationPortal;
}
