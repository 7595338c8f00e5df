// Stand-in for UnityEngine.Camera: plain, nothing is rendered; rays are computed from the transform, field of view and screen.
using System;

namespace UnityEngine
{
	public enum DepthTextureMode
	{
		Depth = 1,
	}

	public class Camera : Behaviour
	{
		[SerializeField] private float m_FieldOfView = 60f;
		[SerializeField] private float m_NearClipPlane = 0.3f;
		[SerializeField] private Rect m_NormalizedViewPortRect = new Rect(0f, 0f, 1f, 1f);
		[SerializeField] private RenderTexture m_TargetTexture;
		private DepthTextureMode m_DepthTextureMode;
		/// <summary>
		/// Stays identity until set, and ScreenPointToRay never reads it; Unity derives it from the
		/// field of view, aspect and clip planes.
		/// </summary>
		private Matrix4x4 m_ProjectionMatrix = Matrix4x4.identity;

		public static Camera main
		{
			get
			{
				foreach (GameObject go in GameObject.FindGameObjectsWithTag("MainCamera"))
				{
					Camera camera = go.GetComponent<Camera>();
					if (camera != null && camera.enabled)
					{
						return camera;
					}
				}
				return null;
			}
		}

		public DepthTextureMode depthTextureMode
		{
			get => m_DepthTextureMode;
			set => m_DepthTextureMode = value;
		}

		public Matrix4x4 projectionMatrix
		{
			get => m_ProjectionMatrix;
			set => m_ProjectionMatrix = value;
		}

		public Rect rect
		{
			get => m_NormalizedViewPortRect;
			set => m_NormalizedViewPortRect = value;
		}

		public RenderTexture targetTexture
		{
			get => m_TargetTexture;
			set => m_TargetTexture = value;
		}

		public float fieldOfView
		{
			get => m_FieldOfView;
			set => m_FieldOfView = value;
		}

		public float nearClipPlane
		{
			get => m_NearClipPlane;
			set => m_NearClipPlane = value;
		}

		public int pixelWidth => (int)Math.Round(PixelRect().width);

		// The ray starts on the near plane and points through the screen point (pixels, bottom-left origin).
		public Ray ScreenPointToRay(Vector3 pos)
		{
			Rect pixels = PixelRect();
			float width = pixels.width > 0f ? pixels.width : 1f;
			float height = pixels.height > 0f ? pixels.height : 1f;
			float nx = (pos.x - pixels.x) / width * 2f - 1f;
			float ny = (pos.y - pixels.y) / height * 2f - 1f;
			float tanHalf = (float)Math.Tan(m_FieldOfView * 0.5f * Math.PI / 180.0);
			Vector3 local = new Vector3(nx * tanHalf * (width / height), ny * tanHalf, 1f);
			Transform t = transform;
			Vector3 direction = t.rotation * local;
			Vector3 origin = t.position + direction * m_NearClipPlane;
			return new Ray(origin, direction.normalized);
		}

		public void Render()
		{
		}

		/// <summary>
		/// Always sized from Screen, even when targetTexture is set; Unity sizes the pixel rect
		/// from the target texture then.
		/// </summary>
		private Rect PixelRect()
		{
			Rect r = m_NormalizedViewPortRect;
			float x0 = Math.Clamp(r.x, 0f, 1f);
			float y0 = Math.Clamp(r.y, 0f, 1f);
			float x1 = Math.Clamp(r.x + r.width, 0f, 1f);
			float y1 = Math.Clamp(r.y + r.height, 0f, 1f);
			return new Rect(x0 * Screen.width, y0 * Screen.height, Math.Max(0f, x1 - x0) * Screen.width, Math.Max(0f, y1 - y0) * Screen.height);
		}
	}
}
