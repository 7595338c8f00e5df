/*
 * Plays its child particle systems backwards: on enable the first system is simulated to
 * startTime, and every frame each system is cleared and re-simulated from zero to a time that
 * shrinks by the scaled frame delta. Auto random seeding is switched off during each re-simulation
 * so every pass reproduces the same particles.
 */
using UnityEngine;

public class RewindParticleSystemSuperSimple : MonoBehaviour
{
    public float startTime = 2;

    public float simulationSpeedScale = 1;

    ParticleSystem[] particleSystems;
    float[] simulationTimes;

    /// <summary>
    /// Collects active child systems; index 0 is this object's own system when it has one, and
    /// OnEnable and Update use index 0 as the root.
    /// </summary>
    void Initialize ()
    {
        particleSystems = GetComponentsInChildren<ParticleSystem>(false);
        simulationTimes = new float[particleSystems.Length];
    }

    void OnEnable ()
    {
        if (particleSystems == null)
        {
            Initialize();
        }

        // Each enable restarts the rewind from startTime.
        for (int i = 0; i < simulationTimes.Length; ++i)
        {
            simulationTimes[i] = 0;
        }

        particleSystems[0].Simulate(startTime, true, false, true);
    }

    void Update ()
    {
        // Clearing with children resets the whole hierarchy, so the Simulate calls below rebuild
        // state from time zero instead of adding to last frame.
        particleSystems[0].Stop(true, ParticleSystemStopBehavior.StopEmittingAndClear);

        for (int i = particleSystems.Length - 1; i >= 0; --i)
        {
            bool originalUseAutoRandomSeedFlag = particleSystems[i].useAutoRandomSeed;
            particleSystems[i].useAutoRandomSeed = false;

            particleSystems[i].Play(false);

            float deltaTime = particleSystems[i].main.useUnscaledTime ? Time.unscaledDeltaTime : Time.deltaTime;
            // Accumulates negative elapsed time; with startTime 2 and speeds 1, after 0.5 s this
            // holds -0.5 and the system is shown at 1.5 s.
            simulationTimes[i] -= deltaTime * particleSystems[i].main.simulationSpeed * simulationSpeedScale;

            float simulationTime = startTime + simulationTimes[i];
            particleSystems[i].Simulate(simulationTime, false, false, true);

            particleSystems[i].useAutoRandomSeed = originalUseAutoRandomSeedFlag;

            // Once rewound past zero, the system is left empty rather than simulated at a negative
            // time.
            if (simulationTime < 0)
            {
                particleSystems[i].Play(false);
                particleSystems[i].Stop(false, ParticleSystemStopBehavior.StopEmittingAndClear);
            }
        }
    }
}
