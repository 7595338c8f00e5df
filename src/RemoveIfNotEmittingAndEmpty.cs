/// <summary>
/// Destroys its GameObject once the emission module is disabled and the ParticleSystem has no
/// particles left.
/// </summary>
public class RemoveIfNotEmittingAndEmpty : UnityEngine.MonoBehaviour
{
    UnityEngine.ParticleSystem system;

    void Awake()
    {
        system = GetComponent<UnityEngine.ParticleSystem>();
    }

    void Update()
    {
        if (!system.emission.enabled && system.particleCount == 0)
        {
            UnityEngine.Object.Destroy(gameObject);
        }
    }

}
