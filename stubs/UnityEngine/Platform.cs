// Stand-in for Unity's time, input, screen, GUI, textures, logging and settings. The host sets the input,
// the screen's size and the data folder; a texture has no renderer behind it, so its PNG is blank.
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime, time, timeScale = 1f;
	}

	public static class Input
	{
		public static Vector3 acceleration;
		static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		static HashSet<string> pressed = new HashSet<string>(), down = new HashSet<string>();

		public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out float value) ? value : 0f;

		public static bool GetKeyDown(string name) => down.Contains(name);

		public static void SetAxis(string axisName, float value) => axes[axisName] = value;

		public static void PressKey(string name) => pressed.Add(name);

		internal static void NextFrame()
		{
			down = pressed;
			pressed = new HashSet<string>();
		}
	}

	public static class GUI
	{
		static readonly HashSet<string> clicked = new HashSet<string>();

		/// <summary>
		/// Ignores the position and draws nothing, unlike Unity's GUI.Button; it returns true once
		/// for each Click of the same text, then false.
		/// </summary>
		public static bool Button(Rect position, string text) => clicked.Remove(text);

		public static void Click(string text) => clicked.Add(text);
	}

	public static class Screen
	{
		public static int width, height;
	}

	public static class Application
	{
		public static string dataPath = Path.GetTempPath().TrimEnd('/');

		/// <summary>
		/// Only prints the URL, where Unity opens it.
		/// </summary>
		public static void OpenURL(string url) => Console.WriteLine("Opened " + url);
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Kept in memory only, unlike Unity's PlayerPrefs, which are saved between runs.
		/// </summary>
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue) => ints.TryGetValue(key, out int value) ? value : defaultValue;

		public static void SetInt(string key, int value) => ints[key] = value;
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute
	{
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	public class RenderTexture : Object
	{
		public static RenderTexture active;

		public RenderTexture(int width, int height, int depth) { }
	}

	public enum TextureFormat
	{
		RGB24
	}

	public class Texture2D : Object
	{
		readonly int width, height;

		public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain)
		{
			this.width = width;
			this.height = height;
		}

		/// <summary>
		/// An empty body here, unlike Unity, which copies pixels from the active render target into
		/// the texture.
		/// </summary>
		public void ReadPixels(Rect source, int destX, int destY) { }

		// An 8-bit RGB PNG of the texture's size, all black: each row is a filter byte and its pixels.
		public byte[] EncodeToPNG()
		{
			var pixels = new MemoryStream();
			using (var zlib = new ZLibStream(pixels, CompressionLevel.Fastest))
				zlib.Write(new byte[(width * 3 + 1) * height]);
			var header = new byte[13];
			BinaryPrimitives.WriteInt32BigEndian(header, width);
			BinaryPrimitives.WriteInt32BigEndian(header.AsSpan(4), height);
			header[8] = 8;
			header[9] = 2;
			var png = new MemoryStream();
			png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
			WriteChunk(png, "IHDR", header);
			WriteChunk(png, "IDAT", pixels.ToArray());
			WriteChunk(png, "IEND", new byte[0]);
			return png.ToArray();
		}

		static void WriteChunk(Stream png, string type, byte[] data)
		{
			var chunk = new byte[data.Length + 12];
			BinaryPrimitives.WriteInt32BigEndian(chunk, data.Length);
			System.Text.Encoding.ASCII.GetBytes(type, 0, 4, chunk, 4);
			data.CopyTo(chunk, 8);
			uint crc = 0xFFFFFFFF;
			for (int i = 4; i < chunk.Length - 4; i++)
			{
				crc ^= chunk[i];
				for (int bit = 0; bit < 8; bit++)
					crc = (crc >> 1) ^ (0xEDB88320 & (0u - (crc & 1)));
			}
			BinaryPrimitives.WriteUInt32BigEndian(chunk.AsSpan(chunk.Length - 4), ~crc);
			png.Write(chunk);
		}
	}
}
