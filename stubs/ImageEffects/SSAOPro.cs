// Stand-in for the SSAO Pro image effect: a plain component that can be switched on and off; nothing is drawn.
using UnityEngine;

public class SSAOPro : MonoBehaviour
{
}
