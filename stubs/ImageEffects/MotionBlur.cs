// Stand-in for UnityStandardAssets.ImageEffects.MotionBlur: a plain component keeping its setting; nothing is drawn.
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
	public class MotionBlur : MonoBehaviour
	{
		public float blurAmount = 0.8f;
	}
}
