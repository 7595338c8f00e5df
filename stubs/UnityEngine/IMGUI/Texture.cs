// Stand-in for UnityEngine.Texture, Texture2D, RenderTexture and TextureFormat: pixels kept in memory, encoding through ImageSharp.
using System;

namespace UnityEngine
{
	public class Texture : Object
	{
		internal int width { get; set; }

		internal int height { get; set; }
	}

	public class Texture2D : Texture
	{
		internal Color32[] pixels;
		internal TextureFormat format;

		public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true)
		{
		}

		public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain) : this(width, height, textureFormat, mipChain, false)
		{
		}

		/// <summary>
		/// Ignores mipChain and linear, which in Unity allocate mip levels and set the colour
		/// space.
		/// </summary>
		public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain, bool linear)
		{
			format = textureFormat;
			SetSize(width, height);
		}

		public byte[] EncodeToJPG(int quality) => ImageConversion.Encode(this, Math.Clamp(quality, 1, 100));

		/// <summary>
		/// Empty here; Unity uploads the changed pixels to the GPU.
		/// </summary>
		public void Apply()
		{
		}

		public void LoadRawTextureData(byte[] data)
		{
			int bytesPerPixel = format == TextureFormat.RGB24 ? 3 : 4;
			if (data == null || data.Length < pixels.Length * bytesPerPixel)
			{
				throw new ArgumentException("LoadRawTextureData: not enough data provided (will result in overread).");
			}
			for (int i = 0; i < pixels.Length; i++)
			{
				int o = i * bytesPerPixel;
				pixels[i] = new Color32(data[o], data[o + 1], data[o + 2], bytesPerPixel == 4 ? data[o + 3] : (byte)255);
			}
		}

		/// <summary>
		/// Writes opaque black; Unity copies the pixels from the active render target.
		/// </summary>
		public void ReadPixels(Rect source, int destX, int destY)
		{
			int w = (int)source.width;
			int h = (int)source.height;
			for (int y = Math.Max(0, destY); y < Math.Min(height, destY + h); y++)
			{
				for (int x = Math.Max(0, destX); x < Math.Min(width, destX + w); x++)
				{
					pixels[y * width + x] = new Color32(0, 0, 0, 255);
				}
			}
		}

		public void SetPixel(int x, int y, Color color)
		{
			if (width == 0 || height == 0)
			{
				return;
			}
			x = ((x % width) + width) % width;
			y = ((y % height) + height) % height;
			pixels[y * width + x] = ToColor32(color);
		}

		internal void SetSize(int w, int h)
		{
			width = Math.Max(0, w);
			height = Math.Max(0, h);
			pixels = new Color32[width * height];
		}

		static Color32 ToColor32(Color c) => new Color32(ToByte(c.r), ToByte(c.g), ToByte(c.b), ToByte(c.a));

		static byte ToByte(float v) => (byte)Math.Round(Math.Clamp(v, 0f, 1f) * 255f);
	}

	public class RenderTexture : Texture
	{
		public RenderTexture(int width, int height, int depth)
		{
			this.width = width;
			this.height = height;
		}

		public static RenderTexture active { get; set; }
	}

	public enum TextureFormat
	{
		RGB24 = 3,
		RGBA32 = 4
	}
}
