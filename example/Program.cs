// The host's part: loads MainMenu on Android, then runs one typed command a line (see README.md),
// with at least one frame after each, until end of input or Quit.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
	/// <summary>
	/// One frame is 0.02 s of game time, so "wait 1" runs 1 / 0.02 = 50 frames.
	/// </summary>
	public const float FrameTime = 0.02f;

	public static void Main ()
	{
		Scenes.Register ();
		// Register has to come first, because Load looks the scene up in Engine.Scenes, where
		// index 0 is MainMenu. The scripts' Awake runs inside Load, before the platform is set,
		// and their Start runs in the first Frame, after it.
		Engine.Load (0);
		Application.platform = RuntimePlatform.Android;
		Engine.Frame (FrameTime);
		string line;
		// Quit is checked before each read, so no further line is read once Application.Quit has
		// run.
		while (!Engine.Quit && (line = Console.ReadLine ()) != null)
			Do (line);
	}

	public static void Do (string line)
	{
		// A line splits into at most three words, and the third keeps any further spaces, so "set
		// T.F a b" sets T.F to "a b".
		var words = line.Trim ().Split (' ', 3, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return;
		float frames = 1;
		try {
			switch (words [0]) {
			// The mouse stays down for one frame only, because Frame resets it to up at its end.
			case "click": Engine.SetInput (new Vector3 (float.Parse (words [1]), float.Parse (words [2]), 0), true); break;
			case "key": Engine.SetInput (Input.mousePosition, false, Enum.Parse<KeyCode> (words [1])); break;
			case "tap": Tap (words [1], words.Length > 2 ? words [2] : null); break;
			case "touch": Find (words [1]).SendMessage ("OnTriggerEnter", Find (words [2]).GetComponent<Collider> ()); break;
			case "set": Set (words [1], words [2]); break;
			// The count is rounded later, and "wait 0" gives 0 frames but still runs one, because
			// of the Math.Max (1, ...) in the loop below.
			case "wait": frames = float.Parse (words [1]) / FrameTime; break;
			case "open": SceneManager.LoadScene (words [1]); break;
			case "show": Show (Find (words [1])); break;
			case "prefs": Console.WriteLine (string.Join (", ", Engine.Prefs.Select (p => p.Key + " = " + p.Value))); break;
			case "gizmos": Engine.Broadcast ("OnDrawGizmos"); break;
			default: Console.WriteLine ("Unknown command: " + line); break;
			}
		} catch (Exception e) {
			// Reflection calls wrap a script's exception, so the inner message is shown. A missing
			// word shows the index error instead.
			Console.WriteLine ("Can't do '" + line + "': " + (e.InnerException ?? e).Message);
		}
		// A scene loaded at a frame's end also gets its first frame.
		for (int i = 0; i < Math.Max (1, Math.Round (frames)) && !Engine.Quit; i++)
			if (Engine.Frame (FrameTime))
				i--;
	}

	/// <summary>
	/// Unlike GameObject.Find, this also finds inactive objects, and it throws when no object has
	/// the name.
	/// </summary>
	static GameObject Find (string name) => Engine.Objects.FirstOrDefault (o => o.name == name) ?? throw new ArgumentException ("no object " + name);

	// A UI button: the public method of the loaded scene's script that has it.
	static void Tap (string method, string arg)
	{
		foreach (var script in Engine.Objects.SelectMany (o => o.GetComponents<MonoBehaviour> ())) {
			// DeclaredOnly skips inherited methods. The first script found wins, in object order,
			// whether its object is active or not.
			var m = script.GetType ().GetMethod (method, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
			if (m != null) {
				var parameters = m.GetParameters ();
				// Only the first parameter is filled, from arg converted to that parameter's type.
				m.Invoke (script, parameters.Length == 0 ? null : new [] { Convert.ChangeType (arg, parameters [0].ParameterType) });
				return;
			}
		}
		throw new ArgumentException ("no script has " + method);
	}

	// A static field, for what parts outside these scripts feed the game.
	static void Set (string path, string value)
	{
		int dot = path.LastIndexOf ('.');
		// The path splits at the last dot, so "A.B.C" means field C of type A.B, looked up in the
		// assembly that holds CustomContoller. SetValue with a null target needs a static field.
		var field = typeof (CustomContoller).Assembly.GetType (path [..dot]).GetField (path [(dot + 1)..]);
		field.SetValue (null, Convert.ChangeType (value, field.FieldType));
	}

	static void Show (GameObject go)
	{
		var t = go.transform;
		Console.WriteLine ($"{go.name}: active {go.activeSelf}, position {t.position}, rotation {t.rotation}, scale {t.localScale}");
		if (go.GetComponent<Text> () is Text text)
			Console.WriteLine ("  text: " + text.text);
		if (go.GetComponent<Image> () is Image image)
			Console.WriteLine ("  sprite: " + image.sprite?.name);
		if (go.GetComponent<SpriteRenderer> () is SpriteRenderer sprite)
			Console.WriteLine ("  color: " + sprite.color);
		if (go.GetComponent<Animator> () is Animator animator)
			Console.WriteLine ("  animator: " + animator.state);
		// Only public bool and Transform fields declared on the script's own type are listed, and
		// a Transform value prints as its object's name.
		foreach (var script in go.GetComponents<MonoBehaviour> ())
			foreach (var f in script.GetType ().GetFields (BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly).Where (f => f.FieldType == typeof (bool) || f.FieldType == typeof (Transform)))
				Console.WriteLine ($"  {script.GetType ().Name}.{f.Name}: {(f.GetValue (script) is Transform target ? target.gameObject.name : f.GetValue (script))}");
		// Transform is a Component, not a Behaviour, so it never appears in this list.
		Console.WriteLine ("  enabled: " + string.Join (", ", go.GetComponents<Behaviour> ().Where (b => b.enabled).Select (b => b.GetType ().Name)));
		for (int i = 0; i < t.childCount; i++)
			Console.WriteLine ($"  child {i} {t.GetChild (i).gameObject.name}: active {t.GetChild (i).gameObject.activeSelf}");
	}
}
