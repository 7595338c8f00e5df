using UnityEngine;

public class SkyboxEffects : MonoBehaviour {

    float rotation;
	
	void Awake(){

        // Make a copy of the skybox material so that the original does not get modified
        if (RenderSettings.skybox)
        {
            // Assigning a new instance means that changing _Rotation never alters the shared
            // skybox asset.
            RenderSettings.skybox = new Material(RenderSettings.skybox);
        }
		
	}
	
	void Update () {
        // Rotate skybox material over time
        rotation += 2f * Time.deltaTime;

        if (RenderSettings.skybox)
        {
            RenderSettings.skybox.SetFloat("_Rotation", rotation);
        }
	}
}
