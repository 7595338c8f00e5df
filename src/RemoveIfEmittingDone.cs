/// <summary>
/// Destroys its GameObject once the attached ParticleSystem's IsAlive returns false, meaning it has
/// no live particles and nothing is still emitting.
/// </summary>
public class RemoveIfEmittingDone : UnityEngine.MonoBehaviour
{
    UnityEngine.ParticleSystem system;

    void Awake()
    {
        system = GetComponent<UnityEngine.ParticleSystem>();
    }

    void Update()
    {                                  
        if (!system.IsAlive())
        {
            // no particle left, destroy
            UnityEngine.Object.Destroy(gameObject);
        }
    }

}
