// Stand-in for the base of the game's post effects (Standard Assets' PostEffectsBase): plain, every effect is supported.
using UnityEngine;

public class PostEffects : MonoBehaviour
{
	protected bool isSupported = true;

	public virtual bool CheckResources()
	{
		return isSupported;
	}

	protected bool CheckSupport(bool needDepth)
	{
		isSupported = true;
		if (needDepth)
		{
			Camera camera = GetComponent<Camera>();
			if (camera != null)
			{
				camera.depthTextureMode |= DepthTextureMode.Depth;
			}
		}
		return isSupported;
	}

	// No shader: the effect switches itself off, as PostEffectsBase does.
	protected Material CheckShaderAndCreateMaterial(Shader s, Material m2Create)
	{
		if (s == null)
		{
			enabled = false;
			return null;
		}
		if (m2Create != null && m2Create.shader == s)
		{
			return m2Create;
		}
		return new Material(s);
	}

	protected void ReportAutoDisable()
	{
		Debug.LogWarning("The image effect " + name + " has been disabled as it's not supported on the current platform.");
	}
}
