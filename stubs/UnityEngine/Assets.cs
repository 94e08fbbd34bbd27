// Stand-in for the Unity engine: Resources, textures, materials, renderers, sound and GUIText.
// Nothing is drawn or heard: these hold what the screen and speaker would be given.
using System;
using System.IO;
using System.IO.Compression;

namespace UnityEngine
{
	public static class Resources
	{
		/// <summary>
		/// A texture from &lt;dataPath&gt;/Resources/&lt;path&gt;.png, or null when there is none.
		/// </summary>
		public static Object Load(string path, Type systemTypeInstance)
		{
			// Reads only PNG files from disk and gives only Texture2D; Unity's Resources.Load also
			// loads other asset types packed into the build.
			string file = Path.Combine(Application.dataPath, "Resources", path + ".png");
			if (!systemTypeInstance.IsAssignableFrom(typeof(Texture2D)) || !File.Exists(file))
				return null;
			byte[] png = File.ReadAllBytes(file);
			Texture2D texture = new Texture2D(ReadBigEndian(png, 16), ReadBigEndian(png, 20));
			texture.name = Path.GetFileName(path);
			return texture;
		}

		public static void UnloadAsset(Object assetToUnload)
		{
			if (assetToUnload != null)
				assetToUnload.destroyed = true;
		}

		/// <summary>
		/// Does nothing here; Unity frees assets that nothing references and returns an
		/// AsyncOperation.
		/// </summary>
		public static void UnloadUnusedAssets()
		{
		}

		private static int ReadBigEndian(byte[] data, int at)
		{
			return data[at] << 24 | data[at + 1] << 16 | data[at + 2] << 8 | data[at + 3];
		}
	}

	public class Texture : Object
	{
		public int width { get; protected set; }
		public int height { get; protected set; }
	}

	public class Texture2D : Texture
	{
		private readonly byte[] pixels;

		/// <summary>
		/// Blank (clear) pixels, four bytes each.
		/// </summary>
		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
			pixels = new byte[width * height * 4];
		}

		/// <summary>
		/// There is no renderer to read from, so the pixels stay blank.
		/// </summary>
		public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps)
		{
		}

		/// <summary>
		/// Empty here; in Unity, Apply uploads the changed pixels to the GPU.
		/// </summary>
		public void Apply()
		{
		}

		/// <summary>
		/// The pixels as a PNG file (8-bit RGBA, no filtering).
		/// </summary>
		public byte[] EncodeToPNG()
		{
			MemoryStream png = new MemoryStream();
			png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
			byte[] header = new byte[13];
			WriteBigEndian(header, 0, (uint)width);
			WriteBigEndian(header, 4, (uint)height);
			header[8] = 8;
			header[9] = 6;
			WriteChunk(png, "IHDR", header);
			MemoryStream data = new MemoryStream();
			using (ZLibStream zlib = new ZLibStream(data, CompressionLevel.Fastest, true))
			{
				for (int row = 0; row < height; row++)
				{
					zlib.WriteByte(0);
					zlib.Write(pixels, row * width * 4, width * 4);
				}
			}
			WriteChunk(png, "IDAT", data.ToArray());
			WriteChunk(png, "IEND", new byte[0]);
			return png.ToArray();
		}

		private static void WriteChunk(Stream png, string type, byte[] body)
		{
			byte[] chunk = new byte[body.Length + 12];
			WriteBigEndian(chunk, 0, (uint)body.Length);
			for (int i = 0; i < 4; i++)
				chunk[4 + i] = (byte)type[i];
			body.CopyTo(chunk, 8);
			WriteBigEndian(chunk, chunk.Length - 4, Crc(chunk, 4, body.Length + 4));
			png.Write(chunk);
		}

		private static uint Crc(byte[] data, int start, int count)
		{
			uint crc = 0xFFFFFFFF;
			for (int i = start; i < start + count; i++)
			{
				crc ^= data[i];
				for (int bit = 0; bit < 8; bit++)
					crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
			}
			return ~crc;
		}

		private static void WriteBigEndian(byte[] data, int at, uint value)
		{
			data[at] = (byte)(value >> 24);
			data[at + 1] = (byte)(value >> 16);
			data[at + 2] = (byte)(value >> 8);
			data[at + 3] = (byte)value;
		}
	}

	public class Material : Object
	{
		public Texture mainTexture;
		public Vector2 mainTextureOffset;
	}

	public class MeshRenderer : Component
	{
		public Material[] materials = { new Material() };

		public Material material
		{
			get { return materials[0]; }
		}

		internal override Component Clone()
		{
			MeshRenderer copy = (MeshRenderer)base.Clone();
			copy.materials = Array.ConvertAll(materials, m => new Material { name = m.name, mainTexture = m.mainTexture, mainTextureOffset = m.mainTextureOffset });
			return copy;
		}
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;

		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = clip != null;
		}

		public void Stop()
		{
			isPlaying = false;
		}

		/// <summary>
		/// Ignores the clip here; Unity plays it once alongside whatever the source is already
		/// playing.
		/// </summary>
		public void PlayOneShot(AudioClip clip)
		{
		}
	}

	public class GUIText : Behaviour
	{
		public string text = string.Empty;
		public Vector2 pixelOffset;
	}
}
