// Stand-in for UnityEngine.Graphics and GL: plain, nothing is drawn; the GL state that can be read back is kept.
namespace UnityEngine
{
	public class Graphics
	{
		public static void Blit(Texture source, RenderTexture dest)
		{
		}

		public static void Blit(Texture source, RenderTexture dest, Material mat)
		{
		}
	}

	public sealed class GL
	{
		public const int LINES = 1;

		private static bool s_InvertCulling;

		public static bool invertCulling
		{
			get => s_InvertCulling;
			set => s_InvertCulling = value;
		}

		public static void Begin(int mode)
		{
		}

		public static void End()
		{
		}

		public static void LoadPixelMatrix(float left, float right, float bottom, float top)
		{
		}

		public static void PushMatrix()
		{
		}

		public static void PopMatrix()
		{
		}

		public static void Vertex(Vector3 v)
		{
		}

		public static void Vertex3(float x, float y, float z)
		{
		}

		internal static void Reset()
		{
			s_InvertCulling = false;
		}
	}
}
