/*
 * Camera image effect that scales scene brightness through a shader. Each frame is blitted through
 * a material whose _Factor comes from the public factor, raised by the brightness setting when
 * game settings exist. If resources are unsupported, the frame is copied unchanged.
 */
using UnityEngine;

        [RequireComponent(typeof(Camera))]
        public class ExposureCorrection : PostEffects {
	      public float factor = 1.0f;
	      public Shader exposureShader;
	      private Material exposureMaterial = null; 

	      public override bool CheckResources () {
		    CheckSupport (false);
		    exposureMaterial = CheckShaderAndCreateMaterial (exposureShader, exposureMaterial);

		    if (!isSupported)
			  ReportAutoDisable ();
		    return isSupported;
	      }

	      void OnRenderImage (RenderTexture source, RenderTexture destination) {
		    if (CheckResources()==false) {
			  Graphics.Blit (source, destination);
			  return;
		    }
		    Vector4 UV_Transform = new Vector4(1f, 0f, 0f, 1f);
		    exposureMaterial.SetVector("_UV_Transform", UV_Transform);
            if(GameSettings.settings != null)
            {
                // With factor 1 and brightness 5 this gives 1 × 1.5 = 1.5; brightness 0 leaves the
                // factor unchanged.
                exposureMaterial.SetFloat("_Factor", factor * (1f + (GameSettings.settings.brightness / 10f)));
            } else
            {
                exposureMaterial.SetFloat("_Factor", factor);
            }
		    Graphics.Blit (source, destination, exposureMaterial);
	      }		
        }
