// Stand-in for the Colorful image effects (GaussianBlur, RadialBlur): plain components keeping their settings; nothing is drawn.
using UnityEngine;

namespace Colorful
{
	public class GaussianBlur : MonoBehaviour
	{
		public float Amount = 1f;
	}

	public class RadialBlur : MonoBehaviour
	{
		public float Strength = 0.1f;
		public float Sharpness = 40f;
		public float Darkness = 35f;
	}
}
