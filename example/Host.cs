// Stands in for the Unity player: the frame loop, 1/60 s a frame, and the player's touches and keys,
// given as typed commands.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Example
{
	/// <summary>
	/// Does the host's part: loads the first scene, runs frames of 1/60 s, and turns typed commands
	/// into the player's touches and keys. Everything it and the game print goes to standard output
	/// (errors to standard error).
	/// </summary>
	public class Host
	{
		const float mSpinRadius = 30f;
		const int mSpinSteps = 24;
		bool mQuit;

		public Host()
		{
			Scenes.Register(this);
			UnityEngine.SceneManagement.SceneManager.LoadScene("Loading");
			Frames(6);
		}

		/// <summary>
		/// Runs the commands until the input ends, which closes the window, or the game quits.
		/// </summary>
		public void Run(TextReader input)
		{
			string line;
			while (!mQuit && (line = input.ReadLine()) != null)
				Execute(line);
			if (!mQuit)
			{
				PlayerLoop.SendToAll("OnApplicationQuit");
				mQuit = true;
			}
		}

		public void Execute(string line)
		{
			string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0 || words[0].StartsWith("#") || mQuit)
				return;
			Console.WriteLine("> " + line.Trim());
			try
			{
				switch (words[0])
				{
					case "tap": Tap(words.Length > 1 ? words[1] : null); break;
					case "drag": Drag(Find(words[1]), Find(words[2]), words.Length > 3 ? Number(words[3]) : 0f); break;
					case "spin": Spin(Find(words[1]), Number(words[2]), words[3] == "cw"); break;
					case "pinch": Pinch(Number(words[1])); break;
					case "type": Find(words[1]).GetComponent<InputField>().text = line.Trim().Substring(line.Trim().IndexOf(words[1]) + words[1].Length).Trim(); break;
					case "slide": Find(words[1]).GetComponent<Slider>().value = Number(words[2]); break;
					case "key": Touch(null, false, (KeyCode)Enum.Parse(typeof(KeyCode), words[1])); break;
					case "wait": Frames((int)Math.Round(Number(words[1]) * 60f)); break;
					case "screen": PrintScreen(); break;
					case "show": Show(Find(words[1])); break;
					case "pause":
						PlayerLoop.SendToAll("OnApplicationPause", true);
						PlayerLoop.SendToAll("OnApplicationPause", false);
						break;
					case "quit": Application.Quit(); break;
					default: Console.WriteLine("unknown command: " + words[0]); break;
				}
			}
			catch (HostException e)
			{
				Console.WriteLine(e.Message);
			}
			Frames(3);
		}

		class HostException : Exception
		{
			public HostException(string message) : base(message)
			{
			}
		}

		static float Number(string s)
		{
			return float.Parse(s, CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Runs frames; when the game has asked to quit, it gets OnApplicationQuit and no more
		/// frames run.
		/// </summary>
		void Frames(int count)
		{
			for (int i = 0; i < count && !mQuit; i++)
			{
				PlayerLoop.RunFrame();
				if (PlayerLoop.quitRequested)
				{
					PlayerLoop.SendToAll("OnApplicationQuit");
					mQuit = true;
				}
			}
		}

		/// <summary>
		/// One frame with at most one finger down; over the UI as the caller says.
		/// </summary>
		void Frame(Vector2? position, Vector2 delta, TouchPhase phase, bool overUI)
		{
			Frame(position.HasValue ? new[] { new UnityEngine.Touch { fingerId = 0, position = position.Value, deltaPosition = delta, phase = phase } } : new UnityEngine.Touch[0], overUI);
		}

		void Frame(UnityEngine.Touch[] touches, bool overUI)
		{
			EventSystem.current.SetPointerOverGameObject(0, touches.Length > 0 && overUI);
			Input.SetFrame(touches, new KeyCode[0]);
			Frames(1);
			Input.SetFrame(new UnityEngine.Touch[0], new KeyCode[0]);
		}

		/// <summary>
		/// A key press, or a press and release of one finger at a point.
		/// </summary>
		void Touch(Vector2? position, bool overUI, KeyCode? key = null)
		{
			if (key.HasValue)
			{
				Input.SetFrame(new UnityEngine.Touch[0], new[] { key.Value });
				Frames(1);
				Input.SetFrame(new UnityEngine.Touch[0], new KeyCode[0]);
				return;
			}
			Frame(position, Vector2.zero, TouchPhase.Began, overUI);
			Frame(position, Vector2.zero, TouchPhase.Stationary, overUI);
			Frame(position, Vector2.zero, TouchPhase.Ended, overUI);
		}

		/// <summary>
		/// A touch anywhere is over the UI while a raycast blocker covers the screen.
		/// </summary>
		static bool Blocked()
		{
			GameObject canvas = GameObject.Find("/Canvas");
			return canvas != null && (canvas.transform.Find("RaycastBlock").gameObject.activeInHierarchy || canvas.transform.Find("RaycastBlockSecond").gameObject.activeInHierarchy);
		}

		static bool IsUI(GameObject go)
		{
			return go.transform is RectTransform;
		}

		/// <summary>
		/// A UI object stands at its pixel position; a 3D object where the camera sees it.
		/// </summary>
		static Vector2 ScreenPoint(GameObject go)
		{
			return IsUI(go) ? (Vector2)go.transform.position : (Vector2)Camera.main.WorldToScreenPoint(go.transform.position);
		}

		void Tap(string path)
		{
			if (path == null)
			{
				Touch(new Vector2(Screen.width / 2f, Screen.height / 2f), Blocked());
				return;
			}
			GameObject go = Find(path);
			if (!IsUI(go))
			{
				Touch(ScreenPoint(go), Blocked());
				return;
			}
			Touch(ScreenPoint(go), true);
			Button button = go.GetComponent<Button>();
			if (!go.activeInHierarchy)
				Console.WriteLine(path + " is not active");
			else if (button != null && button.interactable && button.enabled)
				button.onClick.Invoke();
			else if (button != null)
				Console.WriteLine(path + " is not interactable");
		}

		/// <summary>
		/// Presses at FROM, moves to TO in ten frames, holds on TO (following it) and releases.
		/// </summary>
		void Drag(GameObject from, GameObject to, float seconds)
		{
			bool overUI = Blocked();
			Vector2 start = ScreenPoint(from);
			Vector2 last = start;
			Frame(start, Vector2.zero, TouchPhase.Began, overUI);
			int hold = (int)Math.Round(seconds * 60f);
			for (int i = 1; i <= 10 + hold; i++)
			{
				Vector2 target = ScreenPoint(to);
				Vector2 p = i < 10 ? start + (target - start) * (i / 10f) : target;
				Vector2 delta = p - last;
				Frame(p, delta, delta.magnitude > 0.001f ? TouchPhase.Moved : TouchPhase.Stationary, overUI);
				last = p;
			}
			Frame(last, Vector2.zero, TouchPhase.Ended, overUI);
		}

		/// <summary>
		/// A circular drag around the object's screen point, 15 degrees a frame, with one step
		/// more than the turns so that rounding never leaves a turn short.
		/// </summary>
		void Spin(GameObject go, float turns, bool clockwise)
		{
			bool overUI = Blocked();
			Vector2 center = ScreenPoint(go);
			Vector2 last = center + new Vector2(mSpinRadius, 0f);
			Frame(last, Vector2.zero, TouchPhase.Began, overUI);
			int steps = (int)Math.Round(turns * mSpinSteps) + 1;
			for (int i = 1; i <= steps; i++)
			{
				float angle = (clockwise ? -i : i) * 2f * MathF.PI / mSpinSteps;
				Vector2 p = center + new Vector2(MathF.Cos(angle), MathF.Sin(angle)) * mSpinRadius;
				Frame(p, p - last, TouchPhase.Moved, overUI);
				last = p;
			}
			Frame(last, Vector2.zero, TouchPhase.Ended, overUI);
		}

		/// <summary>
		/// Two fingers down a quarter of the screen's width either side of its centre, their
		/// distance growing by PIXELS (shrinking when negative) in ten frames, then both released.
		/// </summary>
		void Pinch(float pixels)
		{
			bool overUI = Blocked();
			Vector2 center = new Vector2(Screen.width / 2f, Screen.height / 2f);
			Vector2 step = new Vector2(pixels / 20f, 0f);
			for (int i = 0; i <= 11; i++)
			{
				TouchPhase phase = i == 0 ? TouchPhase.Began : i == 11 ? TouchPhase.Ended : TouchPhase.Moved;
				Vector2 half = new Vector2(Screen.width / 4f, 0f) + step * Math.Min(i, 10);
				Vector2 delta = phase == TouchPhase.Moved ? step : Vector2.zero;
				Frame(new[] { new UnityEngine.Touch { fingerId = 0, position = center - half, deltaPosition = delta * -1f, phase = phase }, new UnityEngine.Touch { fingerId = 1, position = center + half, deltaPosition = delta, phase = phase } }, overUI);
			}
		}

		/// <summary>
		/// An object by its path from a root, active or not; "Name#N" is the N-th child of that
		/// name.
		/// </summary>
		static GameObject Find(string path)
		{
			Transform found = null;
			foreach (string step in path.Split('/'))
			{
				string name = step;
				int index = 1;
				int hash = step.LastIndexOf('#');
				if (hash > 0)
				{
					name = step.Substring(0, hash);
					index = int.Parse(step.Substring(hash + 1));
				}
				IEnumerable<Transform> candidates = found == null ? Array.ConvertAll(PlayerLoop.GetRootGameObjects(), go => go.transform) : Children(found);
				found = null;
				foreach (Transform t in candidates)
				{
					if (t.name == name && --index == 0)
					{
						found = t;
						break;
					}
				}
				if (found == null)
					throw new HostException("no object " + path);
			}
			return found.gameObject;
		}

		static IEnumerable<Transform> Children(Transform parent)
		{
			foreach (Transform child in parent)
				yield return child;
		}

		/// <summary>
		/// The path of an object, with #N where siblings share its name.
		/// </summary>
		static string PathOf(Transform t)
		{
			IEnumerable<Transform> siblings = t.parent == null ? Array.ConvertAll(PlayerLoop.GetRootGameObjects(), go => go.transform) : Children(t.parent);
			int index = 0;
			int count = 0;
			foreach (Transform sibling in siblings)
			{
				if (sibling.name == t.name)
				{
					count++;
					if (sibling == t)
						index = count;
				}
			}
			string step = count > 1 ? t.name + "#" + index : t.name;
			return t.parent == null ? step : PathOf(t.parent) + "/" + step;
		}

		/// <summary>
		/// Every active text, input field and text mesh that holds text, every image that is not
		/// white and every button that cannot be pressed.
		/// </summary>
		public void PrintScreen()
		{
			foreach (GameObject root in PlayerLoop.GetRootGameObjects())
				PrintScreen(root.transform);
		}

		void PrintScreen(Transform t)
		{
			if (!t.gameObject.activeSelf)
				return;
			string path = PathOf(t);
			Text text = t.GetComponent<Text>();
			if (text != null && text.text.Length > 0)
				Console.WriteLine(path + ": " + text.text);
			InputField field = t.GetComponent<InputField>();
			if (field != null)
				Console.WriteLine(path + " (input): " + field.text);
			TextMesh mesh = t.GetComponent<TextMesh>();
			if (mesh != null)
				Console.WriteLine(path + " (3D text): " + mesh.text);
			Image image = t.GetComponent<Image>();
			if (image != null && image.color != Color.white)
				Console.WriteLine(path + " (color): " + image.color);
			Button button = t.GetComponent<Button>();
			if (button != null && !button.interactable)
				Console.WriteLine(path + " (disabled)");
			foreach (Transform child in t)
				PrintScreen(child);
		}

		static void Show(GameObject go)
		{
			Transform t = go.transform;
			Console.WriteLine(PathOf(t) + ": active " + go.activeInHierarchy + ", position " + t.position + ", rotation " + t.rotation.eulerAngles);
			foreach (Renderer renderer in Array.FindAll(new[] { go.GetComponent<Renderer>() }, r => r != null))
			{
				foreach (Material material in renderer.sharedMaterials)
					Console.WriteLine("  Renderer: " + material.shader.name + " " + material.color + (material.mainTexture != null ? " " + material.mainTexture.name : string.Empty));
			}
			AudioSource audio = go.GetComponent<AudioSource>();
			if (audio != null)
				Console.WriteLine("  AudioSource: volume " + audio.volume.ToString("F2", CultureInfo.InvariantCulture));
			Camera camera = go.GetComponent<Camera>();
			if (camera != null)
				Console.WriteLine("  Camera: " + (camera.orthographic ? "orthographic, size " + camera.orthographicSize.ToString(CultureInfo.InvariantCulture) : "perspective"));
		}
	}
}
