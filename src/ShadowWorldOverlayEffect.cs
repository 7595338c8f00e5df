/*
 * Camera post effect that blits each rendered frame through a material built from overlayShader,
 * passing intensity and activeEffect to the shader as floats every frame. When CheckResources
 * reports the effect unsupported, the frame is copied through unchanged.
 */
using UnityEngine;

[RequireComponent(typeof(Camera))]
public class ShadowWorldOverlayEffect : PostEffects {

	public float intensity = 1f;
	public float activeEffect = 0f;
	public Shader overlayShader;

	private Material overlayMaterial;

	public override bool CheckResources ()
	{
		CheckSupport(false);
		
		overlayMaterial = CheckShaderAndCreateMaterial( overlayShader, overlayMaterial);
		
		if(!isSupported )
		{
			ReportAutoDisable ();
		}
		return isSupported;			
	}

	void OnRenderImage(RenderTexture source, RenderTexture destination)
    {
		// Falling back to a plain blit still writes the destination, so the camera output isn't
		// left empty when the shader can't run.
		if (CheckResources() == false)
		{
            Graphics.Blit(source, destination);
            return;
		}
		
		Vector4 uvTr = new Vector4(1.0f, 0.0f, 0.0f, 1.0f);
		
		overlayMaterial.SetVector("_UV_Transform", uvTr);
		overlayMaterial.SetFloat("_Intensity", intensity);
        overlayMaterial.SetFloat("_ActiveEffect", activeEffect);

        Graphics.Blit(source, destination, overlayMaterial);
    }
}
