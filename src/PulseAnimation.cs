/// <summary>
/// Each frame weights two colors on the attached Light by a sine t in 0..1: t=1 gives
/// intensityA*colorA and t=0 gives intensityB*colorB. speed sets the rate, and random times a fresh
/// Random.value shifts the phase each frame.
/// </summary>
public class PulseAnimation : UnityEngine.MonoBehaviour
{
    public float random;
    public UnityEngine.Color colorA = UnityEngine.Color.white, colorB = UnityEngine.Color.white;
    public float intensityA = 1, intensityB = 1, speed = 1;
    
    UnityEngine.Light lightComponent;
    
    void Awake()
    {
        lightComponent = GetComponent<UnityEngine.Light>();
    }

    void Update()
    {
        float t = UnityEngine.Mathf.Sin(UnityEngine.Time.time * speed + random * UnityEngine.Random.value) * 0.5f + 0.5f;
        UnityEngine.Color color = intensityA * colorA * t + intensityB * colorB * (1 - t);

        lightComponent.intensity = 1f;
        lightComponent.color = color;
    }

}
