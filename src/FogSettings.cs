/*
 * Copies this component's fog fields into the scene's global render settings once at Start, unless
 * the Blind modifier is active, in which case fog is left untouched.
 */
using UnityEngine;


public class FogSettings : MonoBehaviour
{
 public bool enabed;
 public FogMode fogMode = FogMode.Linear;
 public Color fogColor = Color.black;
 public float fogStartDistance;
 /// <summary>
 /// Unity uses start and end distance in Linear mode and density in the exponential modes.
 /// </summary>
 public float fogEndDistance = 300.0f;
 public float fogDensity = 0.01f;

    // Use this for initialization
    void Start () {
        syncFogSettings();
    }
	
	// Update is called once per frame
	void Update () {
	}

    void syncFogSettings() {
        if (Game.hasModifier(ModifierType.Blind))
        {
            return;
        }
        RenderSettings.fog = this.enabed;
        RenderSettings.fogMode = this.fogMode;
        RenderSettings.fogColor = this.fogColor;
        RenderSettings.fogStartDistance = this.fogStartDistance;
        RenderSettings.fogEndDistance = this.fogEndDistance;
        RenderSettings.fogDensity = this.fogDensity;
    }
}
