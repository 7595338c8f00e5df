// Stand-in for UnityEngine.Renderer and its kinds: plain, keeps materials and settings; bounds from the mesh or the transform.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Renderer : Component
	{
		[SerializeField] private bool m_Enabled = true;
		[SerializeField] private Material[] m_Materials;

		public bool enabled
		{
			get => m_Enabled;
			set => m_Enabled = value;
		}

		public Bounds bounds => WorldBounds();

		public Material sharedMaterial
		{
			get => Slots.Length > 0 ? Slots[0] : null;
			set
			{
				if (Slots.Length == 0)
				{
					m_Materials = new Material[1];
				}
				m_Materials[0] = value;
			}
		}

		public Material[] sharedMaterials
		{
			get => (Material[])Slots.Clone();
			set => m_Materials = value == null ? new Material[0] : (Material[])value.Clone();
		}

		// The renderer's own copy of its first material, made on first use (a new material when there is none).
		public Material material
		{
			get
			{
				if (Slots.Length == 0)
				{
					m_Materials = new Material[1];
				}
				return Own(0);
			}
			set => sharedMaterial = value;
		}

		public Material[] materials
		{
			get
			{
				var result = new Material[Slots.Length];
				for (int i = 0; i < result.Length; i++)
				{
					result[i] = Own(i);
				}
				return result;
			}
			set => sharedMaterials = value;
		}

		/// <summary>
		/// Renderers that don't override this (skinned, trail and particle renderers) get a unit
		/// cube around the transform instead of the bounds of their actual geometry that Unity
		/// reports.
		/// </summary>
		internal virtual Bounds WorldBounds()
		{
			return PlainBounds.OfLocalBox(transform, new Vector3(-0.5f, -0.5f, -0.5f), new Vector3(0.5f, 0.5f, 0.5f));
		}

		private Material[] Slots => m_Materials ??= new Material[0];

		private Material Own(int index)
		{
			Material current = m_Materials[index];
			if (current == null)
			{
				current = new Material();
				current.owner = this;
				m_Materials[index] = current;
			}
			else if (!ReferenceEquals(current.owner, this))
			{
				Material copy = new Material(current);
				copy.name = current.name + " (Instance)";
				copy.owner = this;
				m_Materials[index] = copy;
				current = copy;
			}
			return current;
		}
	}

	public class MeshRenderer : Renderer
	{
		internal override Bounds WorldBounds()
		{
			MeshFilter filter = GetComponent<MeshFilter>();
			if (filter != null && filter.sharedMesh != null && filter.sharedMesh.HasVertices)
			{
				return PlainBounds.OfPoints(transform, filter.sharedMesh.VertexData);
			}
			return base.WorldBounds();
		}
	}

	public class SkinnedMeshRenderer : Renderer
	{
		private Dictionary<int, float> blendShapeWeights;
		private SkinnedMeshRenderer weightsOwner;

		public void SetBlendShapeWeight(int index, float value)
		{
			// A copy made by Instantiate starts with its own weights.
			if (!ReferenceEquals(weightsOwner, this))
			{
				blendShapeWeights = blendShapeWeights == null ? new Dictionary<int, float>() : new Dictionary<int, float>(blendShapeWeights);
				weightsOwner = this;
			}
			// Weights are only stored here; they change neither the mesh nor the bounds, as they
			// would in Unity.
			blendShapeWeights[index] = value;
		}
	}

	public class TrailRenderer : Renderer
	{
	}

	public class LineRenderer : Renderer
	{
		[SerializeField] private Vector3[] m_Positions = { new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 1f) };

		public int positionCount
		{
			get => Positions.Length;
			set
			{
				Vector3[] positions = Positions;
				Array.Resize(ref positions, Math.Max(0, value));
				m_Positions = positions;
			}
		}

		public void SetPosition(int index, Vector3 position)
		{
			if (index >= 0 && index < Positions.Length)
			{
				m_Positions[index] = position;
			}
		}

		public void SetPositions(Vector3[] positions)
		{
			if (positions == null)
			{
				return;
			}
			int count = Math.Min(positions.Length, Positions.Length);
			Array.Copy(positions, m_Positions, count);
		}

		internal override Bounds WorldBounds()
		{
			Vector3[] positions = Positions;
			if (positions.Length == 0)
			{
				return new Bounds(transform.position, Vector3.zero);
			}
			Vector3 min = positions[0], max = positions[0];
			foreach (Vector3 p in positions)
			{
				min = new Vector3(Math.Min(min.x, p.x), Math.Min(min.y, p.y), Math.Min(min.z, p.z));
				max = new Vector3(Math.Max(max.x, p.x), Math.Max(max.y, p.y), Math.Max(max.z, p.z));
			}
			// The box is built from the positions as stored, with no line width added, unlike
			// Unity's bounds, which enclose the line's width.
			return new Bounds((min + max) * 0.5f, max - min);
		}

		private LineRenderer positionsOwner;

		// A copy made by Instantiate starts with its own positions.
		private Vector3[] Positions
		{
			get
			{
				if (!ReferenceEquals(positionsOwner, this))
				{
					m_Positions = m_Positions == null ? new Vector3[0] : (Vector3[])m_Positions.Clone();
					positionsOwner = this;
				}
				return m_Positions;
			}
		}
	}

	public class ParticleSystemRenderer : Renderer
	{
		[SerializeField] private Mesh m_Mesh;

		public Mesh mesh
		{
			get => m_Mesh;
			set => m_Mesh = value;
		}
	}
}
