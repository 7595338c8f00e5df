// Stand-in for UnityEngine.ImageConversion: PNG/JPG decoding and encoding through SixLabors.ImageSharp.
using System;
using System.IO;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.Formats.Jpeg;
using SixLabors.ImageSharp.Formats.Png;
using SixLabors.ImageSharp.PixelFormats;

namespace UnityEngine
{
	public static class ImageConversion
	{
		public static bool LoadImage(this Texture2D tex, byte[] data)
		{
			// On failure the texture is left as it was, and on success it always becomes RGBA32;
			// Unity turns a texture that fails to load into a small placeholder and gives
			// alpha-less images RGB24.
			if (tex == null || !TryDecode(data, out int w, out int h, out Color32[] pixels))
			{
				return false;
			}
			tex.SetSize(w, h);
			tex.pixels = pixels;
			tex.format = TextureFormat.RGBA32;
			return true;
		}

		internal static bool TryDecode(byte[] data, out int width, out int height, out Color32[] pixels)
		{
			width = height = 0;
			pixels = null;
			if (data == null || data.Length == 0)
			{
				return false;
			}
			try
			{
				using (Image<Rgba32> image = Image.Load<Rgba32>(data))
				{
					width = image.Width;
					height = image.Height;
					Rgba32[] top = new Rgba32[width * height];
					image.CopyPixelDataTo(top);
					pixels = new Color32[top.Length];
					for (int y = 0; y < height; y++)
					{
						int src = (height - 1 - y) * width;
						int dst = y * width;
						for (int x = 0; x < width; x++)
						{
							Rgba32 p = top[src + x];
							pixels[dst + x] = new Color32(p.R, p.G, p.B, p.A);
						}
					}
					return true;
				}
			}
			catch (Exception ex) when (ex is UnknownImageFormatException || ex is InvalidImageContentException || ex is NotSupportedException)
			{
				return false;
			}
		}

		internal static byte[] Encode(Texture2D tex, int jpgQuality) => Encode(tex.width, tex.height, tex.pixels, jpgQuality);

		internal static byte[] Encode(int width, int height, Color32[] pixels, int jpgQuality)
		{
			if (width <= 0 || height <= 0)
			{
				return Array.Empty<byte>();
			}
			Rgba32[] top = new Rgba32[width * height];
			for (int y = 0; y < height; y++)
			{
				int src = (height - 1 - y) * width;
				int dst = y * width;
				for (int x = 0; x < width; x++)
				{
					Color32 c = pixels[src + x];
					top[dst + x] = new Rgba32(c.r, c.g, c.b, c.a);
				}
			}
			using (Image<Rgba32> image = Image.LoadPixelData(top, width, height))
			using (MemoryStream stream = new MemoryStream())
			{
				if (jpgQuality > 0)
				{
					image.Save(stream, new JpegEncoder { Quality = jpgQuality });
				}
				else
				{
					image.Save(stream, new PngEncoder());
				}
				return stream.ToArray();
			}
		}
	}
}
