// The start: does the host's part (Unity's player). It builds the first scene, runs frames, reads
// typed commands, one a line, and prints what the screen shows.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

public static class Player
{
	/// <summary>
	/// The size handed to Screen.SetResolution in Start; since the width is not greater than the
	/// height, the stub Screen reports Portrait.
	/// </summary>
	private const int Width = 720;
	private const int Height = 1280;

	public static int Main(string[] args)
	{
		string home = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
		// Persistent data sits under the user's home folder, so the PlayerPrefs.txt file kept
		// there carries over from one run to the next.
		Start(Path.Combine(home, ".player-data"));
		string line;
		// Stops at the end of input or once a frame has set Host.quit; the quit test comes first,
		// so no further line is read after the game quits.
		while (!Host.quit && (line = Console.ReadLine()) != null)
			Run(line);
		// Input ended without a quit, so the quit command runs: Application.Quit is requested and
		// one more frame runs.
		if (!Host.quit)
			Run("quit");
		return 0;
	}

	/// <summary>
	/// A fresh run: the engine cleared, the paths set, the first scene built and one frame run.
	/// </summary>
	public static void Start(string persistentDataPath)
	{
		Host.Reset();
		Application.dataPath = Path.Combine(AppContext.BaseDirectory, "Data");
		Application.streamingAssetsPath = Path.Combine(Application.dataPath, "StreamingAssets");
		Application.persistentDataPath = persistentDataPath;
		Application.temporaryCachePath = Path.Combine(Path.GetTempPath(), "player-cache");
		// Made before any scene runs, so code that writes into persistentDataPath finds the
		// folder.
		Directory.CreateDirectory(persistentDataPath);
		Screen.SetResolution(Width, Height, true);
		// The builder has to be set before Host.Load, which builds the "Game" scene through
		// Scenes.Build.
		Host.sceneBuilder = Scenes.Build;
		Host.Load("Game");
		Host.Frame();
	}

	/// <summary>
	/// Runs one typed command and the frames it needs.
	/// </summary>
	public static void Run(string command)
	{
		// Splits on spaces and tabs and drops empty pieces, so "  click   Start " gives ["click",
		// "Start"]; a blank line returns with no frame run.
		string[] words = command.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return;
		// Every word after the command word is parsed as an invariant-culture float, and a word
		// that is not a number becomes NaN: "swipe 0 0 a 10" gives [0, 0, NaN, 10], which the
		// swipe guard rejects.
		float[] numbers = words.Skip(1).Select(w => float.TryParse(w, NumberStyles.Float, CultureInfo.InvariantCulture, out float f) ? f : float.NaN).ToArray();
		// The key joins the command word and its argument count, so "wait 2" becomes "wait/1".
		// Matching is case-sensitive, and a wrong count or a failed when-guard falls to the
		// default message.
		switch (words[0] + "/" + (words.Length - 1))
		{
			case "click/1":
				Touch(words[1], true);
				break;
			case "press/1":
				Touch(words[1], false);
				break;
			// Three frames: the finger goes down at the start point, makes one move to the end
			// point with the whole distance as its delta, then lifts.
			case "swipe/4" when !numbers.Any(float.IsNaN):
				Vector2 from = new Vector2(numbers[0], numbers[1]);
				Vector2 to = new Vector2(numbers[2], numbers[3]);
				Host.Frame(new[] { Finger(TouchPhase.Began, from, Vector2.zero) });
				Host.Frame(new[] { Finger(TouchPhase.Moved, to, to - from) });
				Host.Frame(new[] { Finger(TouchPhase.Ended, to, Vector2.zero) });
				break;
			case "pinch/1" when !float.IsNaN(numbers[0]):
				// On 720x1280 the centre is (360, 640) and Screen.width / 8 is 90. For "pinch 100"
				// the fingers start at x 270 and 450 and end at 220 and 500, so the gap grows by
				// 100. For "pinch -100" the start widens to 220 and 500 and ends at 270 and 450,
				// so the fingers never cross.
				Vector2 centre = new Vector2(Screen.width / 2, Screen.height / 2);
				Vector2 apart = new Vector2(Screen.width / 8 + Math.Max(0, -numbers[0] / 2), 0);
				Vector2 spread = new Vector2(numbers[0] / 2, 0);
				Host.Frame(new[] { Finger(TouchPhase.Began, centre - apart, Vector2.zero), Finger(TouchPhase.Began, centre + apart, Vector2.zero) });
				Host.Frame(new[] { Finger(TouchPhase.Moved, centre - apart - spread, -spread), Finger(TouchPhase.Moved, centre + apart + spread, spread) });
				Host.Frame(new[] { Finger(TouchPhase.Ended, centre - apart - spread, Vector2.zero), Finger(TouchPhase.Ended, centre + apart + spread, Vector2.zero) });
				break;
			case "back/0":
				// A single frame with Escape down stands for the phone's back key.
				Host.Frame(null, KeyCode.Escape);
				break;
			// Focus is lost and then regained, with a frame after each, so scripts run one frame
			// unfocused and one frame focused again.
			case "focus/0":
				Host.Focus(false);
				Host.Frame();
				Host.Focus(true);
				Host.Frame();
				break;
			// Counts frames at 60 per second, so "wait 1.5" runs 90 frames and stops early on
			// quit. A negative value fails the guard, and so does NaN, because NaN >= 0 is false.
			case "wait/1" when numbers[0] >= 0:
				for (int frames = (int)Math.Round(numbers[0] * 60); frames > 0 && !Host.quit; frames--)
					Host.Frame();
				break;
			case "show/0":
				Console.WriteLine("Screen " + Screen.width + "x" + Screen.height + " " + Screen.orientation);
				foreach (GameObject go in Host.scene.Where(o => o.activeInHierarchy))
					Console.WriteLine(Describe(go));
				break;
			case "quit/0":
				// Application.Quit only sets Host.quitRequested; the frame that follows lets the
				// host act on it.
				Application.Quit();
				Host.Frame();
				break;
			default:
				Console.WriteLine("Unknown command: " + command.Trim() + " (commands: click NAME, press NAME, swipe X0 Y0 X1 Y1, pinch D, back, focus, wait SECONDS, show, quit)");
				break;
		}
		// A scene loaded at the end of the last frame starts its scripts in one more.
		if (Host.levelLoaded && !Host.quit)
			Host.Frame();
	}

	private static Touch Finger(TouchPhase phase, Vector2 position, Vector2 delta)
	{
		return new Touch { phase = phase, position = position, deltaPosition = delta };
	}

	/// <summary>
	/// A touch on a widget, as NGUI's camera sends it: press, release, then (for a click) click;
	/// only to a shown object whose button is not disabled. One frame follows.
	/// </summary>
	private static void Touch(string name, bool click)
	{
		// An object matches by its full path or by a tail of the path that starts after a slash,
		// so "Start" matches "Menu/Start" but not "Menu/QuickStart".
		List<GameObject> found = Host.scene.Where(o => o.GetPath() == name || o.GetPath().EndsWith("/" + name)).ToList();
		List<GameObject> shown = found.Where(o => o.activeInHierarchy).ToList();
		// Checks run in order: unknown name, nothing shown, more than one shown, disabled button.
		// Inactive namesakes never count as a clash, and only a single shown, enabled object gets
		// the touch.
		if (found.Count == 0)
			Console.WriteLine("No object is named " + name);
		else if (shown.Count == 0)
			Console.WriteLine(name + " is not shown");
		else if (shown.Count > 1)
			Console.WriteLine(name + " names " + shown.Count + " objects: " + string.Join(", ", shown.Select(o => o.GetPath())));
		else if (shown[0].GetComponent<UIImageButton>() != null && !shown[0].GetComponent<UIImageButton>().isEnabled)
			Console.WriteLine(name + " is disabled");
		else
		{
			GameObject go = shown[0];
			// With no listener on the object, the null-conditional calls below do nothing, but the
			// frame after them still runs.
			UIEventListener listener = go.GetComponent<UIEventListener>();
			// Send checks activeInHierarchy before each step, so if the press handler hides the
			// object, the release and click that follow are dropped.
			Send(go, () => listener?.onPress?.Invoke(go, true));
			Send(go, () => listener?.onPress?.Invoke(go, false));
			if (click)
				Send(go, () => listener?.onClick?.Invoke(go));
		}
		// A frame runs after every touch command, including those that only printed an error
		// above.
		Host.Frame();
	}

	private static void Send(GameObject go, Action send)
	{
		if (go.activeInHierarchy)
			send();
	}

	/// <summary>
	/// An object's path and what it shows.
	/// </summary>
	private static string Describe(GameObject go)
	{
		// Each component found adds one part; an object with none of them prints its path alone.
		List<string> parts = new List<string>();
		UILabel label = go.GetComponent<UILabel>();
		if (label != null)
			parts.Add("\"" + label.text.Replace("\r", "").Replace("\n", "\\n") + "\"");
		GUIText text = go.GetComponent<GUIText>();
		if (text != null)
			parts.Add("\"" + text.text + "\" at " + text.pixelOffset);
		UISlider slider = go.GetComponent<UISlider>();
		if (slider != null)
			parts.Add("slider " + slider.sliderValue.ToString("0.00", CultureInfo.InvariantCulture));
		UISprite sprite = go.GetComponent<UISprite>();
		if (sprite != null)
			parts.Add("sprite " + sprite.spriteName);
		UITexture texture = go.GetComponent<UITexture>();
		if (texture != null)
			parts.Add(texture.mainTexture == null ? "no texture" : "texture " + texture.mainTexture.name + " " + texture.mainTexture.width + "x" + texture.mainTexture.height);
		UIStretch stretch = go.GetComponent<UIStretch>();
		if (stretch != null)
			parts.Add("size " + stretch.relativeSize.x.ToString("0.00", CultureInfo.InvariantCulture));
		UIImageButton button = go.GetComponent<UIImageButton>();
		if (button != null && !button.isEnabled)
			parts.Add("disabled");
		MeshRenderer renderer = go.GetComponent<MeshRenderer>();
		if (renderer != null)
		{
			Vector3 p = go.transform.position;
			// Maps world position to pixels from the screen centre, using half the screen height
			// as the scale on both axes. On 720x1280, p = (0.5, -0.25) gives (360 + 320, 640 -
			// 160) = (680, 480).
			Vector2 point = new Vector2(Screen.width / 2f + p.x * Screen.height / 2f, Screen.height / 2f + p.y * Screen.height / 2f);
			parts.Add("texture " + (renderer.material.mainTexture == null ? "none" : renderer.material.mainTexture.name) + " offset " + renderer.material.mainTextureOffset + " at " + point);
		}
		else if (go.transform.localPosition.x != 0 || go.transform.localPosition.y != 0)
			parts.Add("moved " + (Vector2)go.transform.localPosition);
		AudioSource audio = go.GetComponent<AudioSource>();
		if (audio != null && audio.isPlaying)
			parts.Add("plays " + audio.clip.name);
		return parts.Count == 0 ? go.GetPath() : go.GetPath() + ": " + string.Join("; ", parts);
	}
}
