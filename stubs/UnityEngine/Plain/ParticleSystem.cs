// Stand-in for UnityEngine.ParticleSystem: plain, keeps the play state and module settings; no particle is ever emitted.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum ParticleSystemStopBehavior
	{
		StopEmittingAndClear = 0,
	}

	public class ParticleSystem : Component
	{
		[SerializeField] private bool m_EmissionEnabled = true;
		[SerializeField] private bool m_UseUnscaledTime;
		[SerializeField] private float m_SimulationSpeed = 1f;
		[SerializeField] private bool m_UseAutoRandomSeed = true;
		private bool playing;

		public struct EmissionModule
		{
			private readonly ParticleSystem system;

			internal EmissionModule(ParticleSystem system)
			{
				this.system = system;
			}

			public bool enabled
			{
				get => system.m_EmissionEnabled;
				set => system.m_EmissionEnabled = value;
			}
		}

		public struct MainModule
		{
			private readonly ParticleSystem system;

			internal MainModule(ParticleSystem system)
			{
				this.system = system;
			}

			public bool useUnscaledTime
			{
				get => system.m_UseUnscaledTime;
				set => system.m_UseUnscaledTime = value;
			}

			public float simulationSpeed
			{
				get => system.m_SimulationSpeed;
				set => system.m_SimulationSpeed = value;
			}
		}

		public EmissionModule emission => new EmissionModule(this);

		public MainModule main => new MainModule(this);

		public bool isPlaying => playing;

		public bool useAutoRandomSeed
		{
			get => m_UseAutoRandomSeed;
			set => m_UseAutoRandomSeed = value;
		}

		public int particleCount => 0;

		// Alive while playing and emitting; there are never particles left over.
		public bool IsAlive()
		{
			return playing && m_EmissionEnabled;
		}

		public void Clear()
		{
		}

		public void Play()
		{
			Play(true);
		}

		public void Play(bool withChildren)
		{
			foreach (ParticleSystem system in Systems(withChildren))
			{
				system.playing = true;
			}
		}

		// Simulating leaves the system paused at the simulated time, as Unity does.
		public void Simulate(float t, bool withChildren, bool restart)
		{
			Simulate(t, withChildren, restart, true);
		}

		/// <summary>
		/// In this stub t, restart and fixedTimeStep are ignored: no time is simulated, and only
		/// the play state of the system (and of its children when asked) is cleared.
		/// </summary>
		public void Simulate(float t, bool withChildren, bool restart, bool fixedTimeStep)
		{
			foreach (ParticleSystem system in Systems(withChildren))
			{
				system.playing = false;
			}
		}

		public void Stop()
		{
			Stop(true, ParticleSystemStopBehavior.StopEmittingAndClear);
		}

		/// <summary>
		/// stopBehavior is not read here; every behaviour only clears the play state.
		/// </summary>
		public void Stop(bool withChildren, ParticleSystemStopBehavior stopBehavior)
		{
			foreach (ParticleSystem system in Systems(withChildren))
			{
				system.playing = false;
			}
		}

		private IEnumerable<ParticleSystem> Systems(bool withChildren)
		{
			yield return this;
			if (withChildren)
			{
				foreach (ParticleSystem system in GetComponentsInChildren<ParticleSystem>(false))
				{
					if (!ReferenceEquals(system, this))
					{
						yield return system;
					}
				}
			}
		}
	}
}
