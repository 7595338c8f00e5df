// Stand-in for UnityEngine.Mesh and MeshFilter: plain, keeps the geometry set; normals are computed for real.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum PrimitiveType
	{
		Sphere = 0,
		Plane = 4,
	}

	public class Mesh : Object
	{
		private Vector3[] m_Vertices;
		private Vector3[] m_Normals;
		private Color[] m_Colors;
		private Vector2[][] m_UVs;
		private List<int[]> m_SubMeshes;

		// The mesh filter this mesh is the own copy of, as MeshFilter.mesh makes it.
		internal MeshFilter owner;

		public Mesh()
		{
		}

		public Vector3[] vertices
		{
			get => CopyOf(m_Vertices);
			set => m_Vertices = CopyOf(value);
		}

		public Vector3[] normals
		{
			get => CopyOf(m_Normals);
			set => m_Normals = CopyOf(value);
		}

		public Color[] colors
		{
			get => CopyOf(m_Colors);
			set => m_Colors = CopyOf(value);
		}

		public Vector2[] uv
		{
			get => GetUV(0);
			set => SetUV(0, value);
		}

		public Vector2[] uv2
		{
			get => GetUV(1);
			set => SetUV(1, value);
		}

		public Vector2[] uv3
		{
			get => GetUV(2);
			set => SetUV(2, value);
		}

		public Vector2[] uv4
		{
			get => GetUV(3);
			set => SetUV(3, value);
		}

		public int subMeshCount
		{
			get => SubMeshes.Count;
			set
			{
				var subMeshes = SubMeshes;
				int count = Math.Max(value, 1);
				while (subMeshes.Count < count)
				{
					subMeshes.Add(new int[0]);
				}
				if (subMeshes.Count > count)
				{
					subMeshes.RemoveRange(count, subMeshes.Count - count);
				}
			}
		}

		public int[] triangles
		{
			get
			{
				var all = new List<int>();
				foreach (int[] subMesh in SubMeshes)
				{
					all.AddRange(subMesh);
				}
				return all.ToArray();
			}
			set
			{
				var subMeshes = SubMeshes;
				subMeshes.Clear();
				subMeshes.Add(CopyOf(value));
			}
		}

		public void Clear()
		{
			m_Vertices = null;
			m_Normals = null;
			m_Colors = null;
			m_UVs = null;
			m_SubMeshes = null;
		}

		public void SetTriangles(int[] triangles, int submesh)
		{
			var subMeshes = SubMeshes;
			if (submesh < 0)
			{
				return;
			}
			// Unlike Unity, which logs an error for a submesh index at or past subMeshCount, this
			// stub adds empty submeshes up to that index, and a negative index is dropped with no
			// error.
			while (subMeshes.Count <= submesh)
			{
				subMeshes.Add(new int[0]);
			}
			subMeshes[submesh] = CopyOf(triangles);
		}

		public void SetUVs(int channel, List<Vector2> uvs)
		{
			SetUV(channel, uvs?.ToArray());
		}

		// Each vertex gets the normalized sum of the (area-weighted) normals of the triangles that use it.
		public void RecalculateNormals()
		{
			Vector3[] vertices = m_Vertices ?? new Vector3[0];
			var sums = new Vector3[vertices.Length];
			foreach (int[] subMesh in SubMeshes)
			{
				for (int i = 0; i + 2 < subMesh.Length; i += 3)
				{
					int a = subMesh[i], b = subMesh[i + 1], c = subMesh[i + 2];
					if ((uint)a >= vertices.Length || (uint)b >= vertices.Length || (uint)c >= vertices.Length)
					{
						continue;
					}
					Vector3 n = Vector3.Cross(vertices[b] - vertices[a], vertices[c] - vertices[a]);
					sums[a] = sums[a] + n;
					sums[b] = sums[b] + n;
					sums[c] = sums[c] + n;
				}
			}
			for (int i = 0; i < sums.Length; i++)
			{
				sums[i] = sums[i].normalized;
			}
			m_Normals = sums;
		}

		/// <summary>
		/// Does nothing in this stub: the mesh stays readable even when markNoLongerReadable is
		/// true, whereas Unity no longer lets scripts read the data of such a mesh.
		/// </summary>
		public void UploadMeshData(bool markNoLongerReadable)
		{
		}

		internal bool HasVertices => m_Vertices != null && m_Vertices.Length > 0;

		internal Vector3[] VertexData => m_Vertices ?? new Vector3[0];

		internal Mesh CopyForOwner(MeshFilter filter)
		{
			var copy = new Mesh();
			copy.name = name + " Instance";
			copy.m_Vertices = CopyOf(m_Vertices);
			copy.m_Normals = CopyOf(m_Normals);
			copy.m_Colors = CopyOf(m_Colors);
			if (m_UVs != null)
			{
				copy.m_UVs = new Vector2[m_UVs.Length][];
				for (int i = 0; i < m_UVs.Length; i++)
				{
					copy.m_UVs[i] = CopyOf(m_UVs[i]);
				}
			}
			if (m_SubMeshes != null)
			{
				copy.m_SubMeshes = new List<int[]>();
				foreach (int[] subMesh in m_SubMeshes)
				{
					copy.m_SubMeshes.Add(CopyOf(subMesh));
				}
			}
			copy.owner = filter;
			return copy;
		}

		private List<int[]> SubMeshes
		{
			get
			{
				m_SubMeshes ??= new List<int[]>();
				if (m_SubMeshes.Count == 0)
				{
					m_SubMeshes.Add(new int[0]);
				}
				return m_SubMeshes;
			}
		}

		private Vector2[] GetUV(int channel)
		{
			return m_UVs == null || channel >= m_UVs.Length ? new Vector2[0] : CopyOf(m_UVs[channel]);
		}

		private void SetUV(int channel, Vector2[] value)
		{
			if (channel < 0 || channel > 7)
			{
				return;
			}
			if (m_UVs == null || m_UVs.Length < 8)
			{
				var uvs = new Vector2[8][];
				m_UVs?.CopyTo(uvs, 0);
				m_UVs = uvs;
			}
			m_UVs[channel] = CopyOf(value);
		}

		private static T[] CopyOf<T>(T[] source)
		{
			return source == null ? new T[0] : (T[])source.Clone();
		}
	}

	public class MeshFilter : Component
	{
		[SerializeField] private Mesh m_Mesh;

		public Mesh sharedMesh
		{
			get => m_Mesh;
			set => m_Mesh = value;
		}

		// The filter's own copy of its shared mesh, made on first use (a new empty mesh when there is none).
		public Mesh mesh
		{
			get
			{
				if (m_Mesh == null)
				{
					m_Mesh = new Mesh();
					m_Mesh.owner = this;
				}
				else if (!ReferenceEquals(m_Mesh.owner, this))
				{
					m_Mesh = m_Mesh.CopyForOwner(this);
				}
				return m_Mesh;
			}
			set
			{
				m_Mesh = value;
				if (value != null)
				{
					value.owner = this;
				}
			}
		}
	}
}
