// Stand-in for UnityEngine.Material and Shader: plain, keeps the properties set by name; nothing is drawn.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Shader : Object
	{
		private static readonly Dictionary<string, Shader> found = new Dictionary<string, Shader>();

		/// <summary>
		/// Any non-null name gives a shader, one instance per name until ResetFound; Unity returns
		/// null for a name it has no shader for.
		/// </summary>
		public static Shader Find(string name)
		{
			if (name == null)
			{
				return null;
			}
			if (!found.TryGetValue(name, out Shader shader) || shader == null)
			{
				shader = new Shader();
				shader.name = name;
				found[name] = shader;
			}
			return shader;
		}

		internal static void ResetFound()
		{
			found.Clear();
		}
	}

	public class Material : Object
	{
		private const string MainColor = "_Color";
		private const string MainTex = "_MainTex";

		[SerializeField] private Shader m_Shader;
		[SerializeField] private int m_CustomRenderQueue = -1;
		private Dictionary<string, Color> colors;
		private Dictionary<string, float> floats;
		private Dictionary<string, Vector4> vectors;
		private Dictionary<string, Texture> textures;
		private Dictionary<string, Vector2> offsets;
		private Dictionary<string, Vector2> scales;

		// The renderer (or nothing) this material is the own copy of, as Renderer.material makes it.
		internal Renderer owner;

		internal Material()
		{
		}

		public Material(Shader shader)
		{
			m_Shader = shader;
		}

		public Material(Material source)
		{
			if (source == null)
			{
				return;
			}
			name = source.name;
			m_Shader = source.m_Shader;
			m_CustomRenderQueue = source.m_CustomRenderQueue;
			colors = Copy(source.colors);
			floats = Copy(source.floats);
			vectors = Copy(source.vectors);
			textures = Copy(source.textures);
			offsets = Copy(source.offsets);
			scales = Copy(source.scales);
		}

		internal Shader shader => m_Shader;

		public Color color
		{
			get => GetColorOrDefault(MainColor);
			set => SetColor(MainColor, value);
		}

		public Texture mainTexture
		{
			get => GetTexture(MainTex);
			set => SetTexture(MainTex, value);
		}

		public Vector2 mainTextureOffset
		{
			get => offsets != null && offsets.TryGetValue(MainTex, out Vector2 v) ? v : Vector2.zero;
			set => (offsets ??= new Dictionary<string, Vector2>())[MainTex] = value;
		}

		public Vector2 mainTextureScale
		{
			get => scales != null && scales.TryGetValue(MainTex, out Vector2 v) ? v : new Vector2(1f, 1f);
			set => (scales ??= new Dictionary<string, Vector2>())[MainTex] = value;
		}

		// -1 means "the shader's queue"; the stand-in's shaders all sit in the geometry queue (2000).
		public int renderQueue
		{
			get => m_CustomRenderQueue >= 0 ? m_CustomRenderQueue : 2000;
			set => m_CustomRenderQueue = value;
		}

		public Texture GetTexture(string name)
		{
			return textures != null && name != null && textures.TryGetValue(name, out Texture t) ? t : null;
		}

		public bool SetPass(int pass)
		{
			return true;
		}

		// Tags come from the shader, and the stand-in's shaders have none.
		public string GetTag(string tag, bool searchFallbacks, string defaultValue)
		{
			return defaultValue;
		}

		public void SetColor(string name, Color value)
		{
			if (name != null)
			{
				(colors ??= new Dictionary<string, Color>())[name] = value;
			}
		}

		public void SetFloat(string name, float value)
		{
			if (name != null)
			{
				(floats ??= new Dictionary<string, float>())[name] = value;
			}
		}

		public void SetTexture(string name, Texture value)
		{
			if (name != null)
			{
				(textures ??= new Dictionary<string, Texture>())[name] = value;
			}
		}

		public void SetVector(string name, Vector4 value)
		{
			if (name != null)
			{
				(vectors ??= new Dictionary<string, Vector4>())[name] = value;
			}
		}

		private Color GetColorOrDefault(string name)
		{
			return colors != null && colors.TryGetValue(name, out Color c) ? c : new Color(1f, 1f, 1f, 1f);
		}

		private static Dictionary<string, T> Copy<T>(Dictionary<string, T> source)
		{
			return source == null ? null : new Dictionary<string, T>(source);
		}
	}
}
