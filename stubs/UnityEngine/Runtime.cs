// Stand-in for the Unity engine: time, the application and its platform, settings, logging,
// resources, input fed by the host, the screen and the WWW download.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public enum RuntimePlatform
	{
		OSXEditor = 0,
		OSXPlayer = 1,
		WindowsPlayer = 2,
		WindowsEditor = 7,
		Android = 11
	}

	public enum SystemLanguage
	{
		Chinese = 6,
		English = 10,
		French = 14,
		German = 15,
		Italian = 21,
		Polish = 27,
		Russian = 30,
		Spanish = 34,
		ChineseSimplified = 40,
		ChineseTraditional = 41,
		Unknown = 42
	}

	public enum KeyCode
	{
		Escape = 27,
		Z = 122
	}

	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary,
		Ended,
		Canceled
	}

	public static class Time
	{
		/// <summary>
		/// One host frame.
		/// </summary>
		internal const float mFrameTime = 1f / 60f;

		public static float timeScale = 1f;
		public static float deltaTime { get { return mFrameTime * timeScale; } }
	}

	public static class Application
	{
		/// <summary>
		/// A mobile player build, the phone the touch-screen game runs on, so touch input is read
		/// and a pinch is scaled as pixels.
		/// </summary>
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
		public static bool isMobilePlatform { get { return true; } }
		public static int targetFrameRate { get; set; }

		/// <summary>
		/// From the operating system's language (LC_ALL, LC_MESSAGES or LANG, as "pl_PL.UTF-8").
		/// Chinese comes as simplified or, for Taiwan, Hong Kong and Macau, traditional, as a phone
		/// reports it.
		/// </summary>
		public static SystemLanguage systemLanguage
		{
			get
			{
				string locale = Environment.GetEnvironmentVariable("LC_ALL");
				if (string.IsNullOrEmpty(locale))
					locale = Environment.GetEnvironmentVariable("LC_MESSAGES");
				if (string.IsNullOrEmpty(locale))
					locale = Environment.GetEnvironmentVariable("LANG") ?? string.Empty;
				string[] parts = locale.Split('_', '.', '-');
				switch (parts[0].ToLowerInvariant())
				{
					case "zh": return parts.Length > 1 && (parts[1] == "TW" || parts[1] == "HK" || parts[1] == "MO") ? SystemLanguage.ChineseTraditional : SystemLanguage.ChineseSimplified;
					case "en": return SystemLanguage.English;
					case "fr": return SystemLanguage.French;
					case "de": return SystemLanguage.German;
					case "it": return SystemLanguage.Italian;
					case "pl": return SystemLanguage.Polish;
					case "ru": return SystemLanguage.Russian;
					case "es": return SystemLanguage.Spanish;
					default: return SystemLanguage.Unknown;
				}
			}
		}

		/// <summary>
		/// PERSISTENT_DATA_PATH when set, else the user's ~/.config/unity3d/CarRepairGame; made
		/// when missing.
		/// </summary>
		public static string persistentDataPath
		{
			get
			{
				string path = Environment.GetEnvironmentVariable("PERSISTENT_DATA_PATH");
				if (string.IsNullOrEmpty(path))
					path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "unity3d", "CarRepairGame");
				Directory.CreateDirectory(path);
				return path;
			}
		}

		public static void Quit()
		{
			PlayerLoop.quitRequested = true;
		}

		/// <summary>
		/// Nothing is rendered here, so the file is a blank screen-sized PNG image.
		/// </summary>
		public static void CaptureScreenshot(string filename)
		{
			File.WriteAllBytes(filename, Png.Blank(Screen.width, Screen.height));
			Debug.Log("Screenshot saved: " + Path.GetFullPath(filename));
		}
	}

	public static class Screen
	{
		public static int width = 960;
		public static int height = 640;

		public static void SetResolution(int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
		}
	}

	public static class QualitySettings
	{
		static int mLevel;

		public static void SetQualityLevel(int index)
		{
			mLevel = index;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.Out.WriteLine(message);
		}

		public static void LogError(object message)
		{
			Console.Error.WriteLine(message);
		}
	}

	/// <summary>
	/// Assets by path, as the host registers them; a registered game object is a prefab and
	/// leaves the scene.
	/// </summary>
	public static class Resources
	{
		static List<KeyValuePair<string, Object>> mAssets = new List<KeyValuePair<string, Object>>();

		public static void Register(string path, Object asset)
		{
			asset.name = path.Substring(path.LastIndexOf('/') + 1);
			if (asset is GameObject go)
			{
				go.mAsset = true;
				PlayerLoop.mRoots.Remove(go);
			}
			mAssets.Add(new KeyValuePair<string, Object>(path, asset));
		}

		public static Object Load(string path)
		{
			return Load(path, typeof(Object));
		}

		public static Object Load(string path, Type systemTypeInstance)
		{
			KeyValuePair<string, Object> found = mAssets.Find(a => a.Key == path && systemTypeInstance.IsInstanceOfType(a.Value));
			return found.Value;
		}

		/// <summary>
		/// Every asset of the type in the folder and the folders below it.
		/// </summary>
		public static T[] LoadAll<T>(string path) where T : Object
		{
			List<T> found = new List<T>();
			foreach (KeyValuePair<string, Object> asset in mAssets)
			{
				if (asset.Key.StartsWith(path + "/") && asset.Value is T t)
					found.Add(t);
			}
			return found.ToArray();
		}
	}

	public struct Touch
	{
		public int fingerId { get; set; }
		public Vector2 position { get; set; }
		public Vector2 deltaPosition { get; set; }
		public TouchPhase phase { get; set; }
	}

	/// <summary>
	/// What the host says the player does in this frame. The host has touches and keys; it has no
	/// mouse, which a player build reads only in the editor.
	/// </summary>
	public static class Input
	{
		static Touch[] mTouches = new Touch[0];
		static KeyCode[] mKeysDown = new KeyCode[0];

		public static void SetFrame(Touch[] touches, KeyCode[] keysDown)
		{
			mTouches = touches;
			mKeysDown = keysDown;
		}

		public static int touchCount { get { return mTouches.Length; } }

		public static Touch GetTouch(int index)
		{
			return mTouches[index];
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return Array.IndexOf(mKeysDown, key) >= 0;
		}

		public static Vector3 mousePosition { get { return Vector3.zero; } }
		public static bool GetMouseButton(int button) { return false; }
		public static bool GetMouseButtonDown(int button) { return false; }
		public static bool GetMouseButtonUp(int button) { return false; }
		public static float GetAxis(string axisName) { return 0f; }
	}

	/// <summary>
	/// A real HTTP GET, sent at once; HTTP_PROXY applies, as HttpClient reads it.
	/// </summary>
	public class WWW
	{
		static readonly HttpClient mClient = new HttpClient();
		Task mTask;
		string mText = string.Empty;
		string mError;

		public WWW(string url)
		{
			mTask = Get(url);
		}

		async Task Get(string url)
		{
			try
			{
				HttpResponseMessage response = await mClient.GetAsync(url).ConfigureAwait(false);
				mText = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
				if (!response.IsSuccessStatusCode)
					mError = (int)response.StatusCode + " " + response.ReasonPhrase;
			}
			catch (Exception e)
			{
				mError = e.Message;
			}
		}

		public bool isDone { get { return mTask.IsCompleted; } }
		public string error { get { return isDone ? mError : null; } }
		public string text { get { return isDone ? mText : string.Empty; } }

		internal void Wait()
		{
			mTask.Wait(TimeSpan.FromSeconds(30));
		}

		/// <summary>
		/// Form encoding: UTF-8 bytes as %XX, a space as '+'.
		/// </summary>
		public static string EscapeURL(string s)
		{
			return System.Net.WebUtility.UrlEncode(s);
		}
	}

	/// <summary>
	/// The smallest PNG writer: one black image of the given size.
	/// </summary>
	static class Png
	{
		internal static byte[] Blank(int width, int height)
		{
			MemoryStream raw = new MemoryStream();
			using (System.IO.Compression.ZLibStream z = new System.IO.Compression.ZLibStream(raw, System.IO.Compression.CompressionLevel.Optimal, true))
			{
				byte[] row = new byte[1 + width * 3];
				for (int y = 0; y < height; y++)
					z.Write(row, 0, row.Length);
			}
			MemoryStream png = new MemoryStream();
			png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
			byte[] header = new byte[13];
			BigEndian(header, 0, (uint)width);
			BigEndian(header, 4, (uint)height);
			header[8] = 8;
			header[9] = 2;
			Chunk(png, "IHDR", header);
			Chunk(png, "IDAT", raw.ToArray());
			Chunk(png, "IEND", new byte[0]);
			return png.ToArray();
		}

		static void Chunk(Stream s, string type, byte[] data)
		{
			byte[] head = new byte[8];
			BigEndian(head, 0, (uint)data.Length);
			System.Text.Encoding.ASCII.GetBytes(type, 0, 4, head, 4);
			s.Write(head);
			s.Write(data);
			uint crc = 0xFFFFFFFF;
			for (int i = 4; i < 8 + data.Length; i++)
			{
				crc ^= i < 8 ? head[i] : data[i - 8];
				for (int k = 0; k < 8; k++)
					crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
			}
			byte[] tail = new byte[4];
			BigEndian(tail, 0, ~crc);
			s.Write(tail);
		}

		static void BigEndian(byte[] b, int at, uint value)
		{
			b[at] = (byte)(value >> 24);
			b[at + 1] = (byte)(value >> 16);
			b[at + 2] = (byte)(value >> 8);
			b[at + 3] = (byte)value;
		}
	}
}
