// The host's commands: taps as NGUI delivers them, frames, a mouse drag, the ball meeting an object,
// keys, the device's answer to an alert, and a look at what the screen would show.
using System;
using System.Linq;
using System.Text;
using UnityEngine;

/// <summary>
/// Has no fields of its own. Each command acts on the loaded scene through Engine, Input and the
/// game's static managers.
/// </summary>
public static class Host
{
	/// <summary>
	/// Must run before any Run. AD.adVersion is set first because building Main reads it to choose
	/// the Initialize component.
	/// </summary>
	public static void Launch(Version version)
	{
		AD.adVersion = version;
		Engine.Scenes = Scenes.Build;
		Engine.Load("Main");
		Engine.Frame();
	}

	/// <summary>Runs one command; every one but look, frames and drag takes a frame.</summary>
	public static void Run(string line)
	{
		// The line is split at the first space only, so the argument may hold spaces: "click Btn
		// Start" gives the command click with the argument "Btn Start". A blank line gives the
		// empty command.
		string[] words = line.Trim().Split(' ', 2);
		string arg = words.Length > 1 ? words[1] : "";
		try
		{
			switch (words[0])
			{
				// Click sends OnClick with no value, press and release send OnPress with true and
				// false, and check and uncheck send OnActivate with true and false.
				case "click": Tap(arg, "OnClick", null); break;
				case "press": Tap(arg, "OnPress", true); break;
				case "release": Tap(arg, "OnPress", false); break;
				case "check": Tap(arg, "OnActivate", true); break;
				case "uncheck": Tap(arg, "OnActivate", false); break;
				case "trigger": Meet(arg, "OnTriggerEnter", c => c); break;
				case "collide": Meet(arg, "OnCollisionEnter", c => new Collision { collider = c }); break;
				// The name must match a KeyCode exactly, as in "key Escape". The key stays listed
				// for the frame run at the end of this method.
				case "key": Input.keysDown.Add(Enum.Parse<KeyCode>(arg)); break;
				case "alert": EtceteraAndroidManager.alertButtonClicked(arg); break;
				case "frames": Frames(int.Parse(arg)); return;
				case "drag": Drag(float.Parse(arg)); return;
				case "look": Console.Write(Look()); return;
				case "": return;
				default: Console.WriteLine("unknown command: " + line); return;
			}
		}
		catch (Exception e) when (e is FormatException || e is ArgumentException)
		{
			// int.Parse and float.Parse throw FormatException and Enum.Parse throws
			// ArgumentException. No frame runs after a bad argument, and any other exception
			// reaches the caller.
			Console.WriteLine("bad argument: " + line);
			return;
		}
		Engine.Frame();
	}

	static void Frames(int n)
	{
		// Stops early once Application.Quit sets Engine.quit, and a count of zero or less runs no
		// frame.
		for (int i = 0; i < n && !Engine.quit; i++)
		{
			Engine.Frame();
		}
	}

	/// <summary>NGUI's tap reaches only an active object whose collider, if it has one, is enabled.</summary>
	static void Tap(string name, string message, object value)
	{
		GameObject g = GameObject.Find(name);
		Collider c = g == null ? null : g.GetComponent<Collider>();
		if (g == null)
		{
			Console.WriteLine("no active " + name + " to tap");
		}
		else if (c != null && !c.enabled)
		{
			Console.WriteLine(name + " takes no taps now");
		}
		else
		{
			g.SendMessage(message, value);
		}
	}

	static void Meet(string name, string message, Func<Collider, object> what)
	{
		GameObject g = GameObject.Find(name);
		if (g == null)
		{
			Console.WriteLine("no active " + name);
			return;
		}
		// The ball, found by its tag, receives the message, not the named object. A trigger passes
		// that object's collider, and a collision wraps it in a Collision.
		GameObject.FindWithTag("Ball").SendMessage(message, what(g.GetComponent<Collider>()));
	}

	/// <summary>A mouse drag of dx pixels: down, four moves, up.</summary>
	static void Drag(float dx)
	{
		// Starts at (400, 300). With drag 100 each move adds 25, ending at x 500 after six frames
		// in all.
		Input.mousePosition = new Vector3(400, 300, 0);
		Input.mouseHeld = true;
		Engine.Frame();
		for (int i = 0; i < 4; i++)
		{
			Input.mousePosition += new Vector3(dx / 4, 0, 0);
			Engine.Frame();
		}
		Input.mouseHeld = false;
		Engine.Frame();
	}

	public static string Look()
	{
		StringBuilder s = new StringBuilder();
		GameObject ball = GameObject.FindWithTag("Ball");
		s.AppendLine("game " + GameManager.currentState + ", menu " + MenuManager.currentState + ", level " + LevelManager.CurrentLevelNumber
			+ ", strokes " + DataManager.Gross + ", lives " + DataManager.Life + ", ball at " + ball.transform.position);
		// A panel is listed when any of its elements is non-null and has activeSelf set.
		s.AppendLine("panels: " + string.Join(", ", UnityEngine.Object.FindObjectsOfType<PanelControl>().Where(p => p.elements.Any(e => e && e.gameObject.activeSelf)).Select(p => p.gameObject.name)));
		// Labels with empty text are left out.
		s.AppendLine("labels: " + string.Join(", ", UnityEngine.Object.FindObjectsOfType<UILabel>().Select(l => l.text).Where(t => t != "")));
		s.AppendLine("shown: " + string.Join(", ", UnityEngine.Object.FindObjectsOfType<UIElementControl>().Select(e => Describe(e.gameObject))));
		BtnLevel[] levels = UnityEngine.Object.FindObjectsOfType<BtnLevel>();
		if (levels.Length > 0)
		{
			// Level 3 locked shows as 3L, level 5 with two active stars as 5**, and an unlocked
			// level with no stars as its bare number.
			s.AppendLine("levels: " + string.Join(" ", levels.Select(b => b.levelNumber + (b.lockSprite.activeSelf ? "L" : new string('*', new[] { b.star01, b.star02, b.star03 }.Count(x => x.activeSelf))))));
		}
		return s.ToString();
	}

	static string Describe(GameObject g)
	{
		Collider c = g.GetComponent<Collider>();
		UISlider slider = g.GetComponent<UISlider>();
		// For example, CameraSlider 0.5, or a button name followed by (no taps) while its collider
		// is disabled.
		return g.name + (c != null && !c.enabled ? " (no taps)" : "") + (slider != null ? " " + slider.sliderValue : "");
	}
}
