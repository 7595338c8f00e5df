/*
 * Draws the overlay shader over the camera image in a full-screen pass, scaled by intensity, and
 * copies the image unchanged when the effect is unsupported.
 */
using UnityEngine;

[RequireComponent (typeof(Camera))]
public class GhostOverlayEffect : PostEffects {
	public Shader overlayShader;
	private Material overlayMaterial = null;
	public float intensity = 1.0f;
	
	public override bool CheckResources () {
		CheckSupport (false);
		overlayMaterial = CheckShaderAndCreateMaterial (overlayShader, overlayMaterial);
		if (!isSupported) {
			ReportAutoDisable ();
		}
		return isSupported;
	}

	private void OnRenderImage (RenderTexture source, RenderTexture destination) {
		// The plain copy keeps the camera producing an image.
		if (!CheckResources()) {
			Graphics.Blit (source, destination);
			return;
		}
		Vector4 uvs = new Vector4(1, 0, 0, 1);
		overlayMaterial.SetVector("_UV_Transform", uvs);
		overlayMaterial.SetFloat("_Intensity", intensity);
		Graphics.Blit (source, destination, overlayMaterial);
	}
}
