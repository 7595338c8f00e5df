// Stand-in for the engine's global render, physics and device settings: puts them back to Unity's defaults.
namespace UnityEngine.StandIn
{
	// For Engine.Reset: the settings the plain parts keep in statics.
	internal static class PlainState
	{
		internal static void Reset()
		{
			RenderSettings.Reset();
			QualitySettings.Reset();
			GL.Reset();
			Physics.gravity = new Vector3(0f, -9.81f, 0f);
			XR.XRSettings.enabled = false;
			Shader.ResetFound();
		}
	}
}
