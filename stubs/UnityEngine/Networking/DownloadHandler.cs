// Stand-in for UnityEngine.Networking's download handlers: the body is kept as bytes; a texture handler decodes it as PNG/JPG.
using System.Text;

namespace UnityEngine.Networking
{
	public class DownloadHandler
	{
		internal volatile byte[] data;

		internal DownloadHandler()
		{
		}

		/// <summary>
		/// Always decoded as UTF-8 here; Unity reads the charset from the Content-Type header when
		/// it names one.
		/// </summary>
		public string text => data == null ? "" : Encoding.UTF8.GetString(data);

		internal virtual bool Receive(byte[] body)
		{
			data = body;
			return true;
		}
	}

	public class DownloadHandlerBuffer : DownloadHandler
	{
		public DownloadHandlerBuffer()
		{
		}
	}

	public class DownloadHandlerTexture : DownloadHandler
	{
		int m_Width;
		int m_Height;
		Color32[] m_Pixels;
		Texture2D m_Texture;

		internal DownloadHandlerTexture()
		{
		}

		internal Texture2D texture
		{
			get
			{
				if (m_Texture == null && m_Pixels != null)
				{
					m_Texture = new Texture2D(m_Width, m_Height);
					m_Texture.pixels = m_Pixels;
				}
				return m_Texture;
			}
		}

		/// <summary>
		/// A null request or another handler type gives null here; Unity throws instead.
		/// </summary>
		public static Texture2D GetContent(UnityWebRequest www) => (www?.downloadHandler as DownloadHandlerTexture)?.texture;

		internal override bool Receive(byte[] body)
		{
			data = body;
			if (!ImageConversion.TryDecode(body, out int w, out int h, out Color32[] pixels))
			{
				return false;
			}
			m_Width = w;
			m_Height = h;
			m_Pixels = pixels;
			return true;
		}
	}
}
