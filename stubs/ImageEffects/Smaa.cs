// Stand-in for the SMAA anti-aliasing image effect: a plain component that can be switched on and off; nothing is drawn.
using UnityEngine;

namespace Smaa
{
	public class SMAA : MonoBehaviour
	{
	}
}
