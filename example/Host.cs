// The console host: does Unity's part for the scripts. It lays out each scene in code, runs frames
// on the stand-in engine, feeds the player's commands as input and prints what the scripts did.
using System;
using System.Globalization;
using UnityEngine;

public static class Host {

	/// <summary>
	/// Loads the main menu first, then feeds each console line to Do until a script quits or input
	/// ends.
	/// </summary>
	public static void Main () {
		Load ("mainmenu");
		string line;
		// quitting is checked before each read, so once a command quits the game no further line
		// is read.
		while (!Application.quitting && (line = Console.ReadLine ()) != null)
			Do (line);
	}

	/// <summary>
	/// Builds a scene from scratch and runs its first frame; a level requested during that frame is
	/// loaded in turn, recursively, through Step.
	/// </summary>
	public static void Load (string name) {
		Console.WriteLine ("scene " + name);
		// Cleared before the first frame, because Step loads whenever levelToLoad is set and would
		// otherwise load this same scene again without end.
		Application.levelToLoad = null;
		Application.loadedLevelName = name;
		// Drops the previous scene's objects; static state such as PlayerPrefs, Time.timeScale and
		// control.Instance is not reset here.
		Engine.objects.Clear ();
		GameObject camera = Make ("Main Camera", 0, 0, false);
		camera.tag = "MainCamera";
		camera.AddComponent<Camera> ();
		// At z -10, screen rays start in front of every object Make places at z 0, so
		// Physics.Raycast can reach them.
		camera.transform.position = new Vector3 (0, 0, -10);
		// Any other name, such as SceneSelect, gets only the camera.
		switch (name) {
		// Both names build the same menu scene.
		case "mainmenu":
		case "Menu":
			Menucar menu = Make ("menu car", 400, 300, false).AddComponent<Menucar> ();
			menu.fwheel = Make ("fwheel", 430, 280, false);
			menu.bwheel = Make ("bwheel", 370, 280, false);
			menu.Exit = Make ("exit", 400, 240, false);
			menu.Yes = Make ("yes", 350, 200, true);
			menu.No = Make ("no", 450, 200, true);
			Make ("play", 400, 100, true);
			Make ("rate", 600, 100, true);
			break;
		case "CarSelect":
			CarSelect select = Make ("row", 0, 0.3490793f, false).AddComponent<CarSelect> ();
			select.coinsTM = Make ("coins", 700, 440, false).AddComponent<TextMesh> ();
			select.cointext = Make ("cointext", 100, 440, false).AddComponent<GUIText> ();
			// The locks start inactive; see Lock.
			select.lock2 = Lock (2);
			select.lock3 = Lock (3);
			select.lock4 = Lock (4);
			select.lock5 = Lock (5);
			select.lock6 = Lock (6);
			select.unlockbg = Make ("unlockbg", 400, 360, false);
			select.cancle = Make ("cancel", 400, 400, true);
			// car1 to car6 sit at x 100 to 600 and y 240, and each can be clicked by name.
			for (int n = 1; n <= 6; n++)
				Make ("car" + n, 100 * n, 240, true);
			break;
		case "CarUpgrade":
			Make ("upgrade", 400, 300, false).AddComponent<CarUpgrade> ();
			Make ("play", 400, 100, true);
			Make ("back", 100, 100, true);
			// car3 to car6 sit at x 200 to 500.
			for (int n = 3; n <= 6; n++)
				Make ("car" + n, 100 * n - 100, 240, true);
			break;
		case "path":
			GameObject player = Make ("player", 0, 0, false);
			getcoin coins = player.AddComponent<getcoin> ();
			coins.CoinText = Make ("coin text", 100, 440, false).AddComponent<GUIText> ();
			coins.DistanceText = Make ("distance text", 300, 440, false).AddComponent<GUIText> ();
			coins.coinsaudio = new AudioClip { name = "coin" };
			player.AddComponent<ForceAdding> ();
			player.AddComponent<Rigidbody2D> ();
			player.AddComponent<AudioSource> ();
			Make ("fuel bar", 100, 400, false).AddComponent<control> ();
			PauseMenu1 pause = Make ("pause menu", 400, 300, false).AddComponent<PauseMenu1> ();
			pause.PauseMenu = Make ("pause panel", 400, 250, false);
			// Hidden at load, so GameObject.Find returns null for it until a script activates it.
			pause.PauseMenu.SetActive (false);
			Make ("pause", 760, 440, true);
			Make ("resume 1", 400, 290, true);
			Make ("restart", 400, 240, true);
			Make ("MenuButton", 400, 190, true);
			Make ("ads", 0, 0, false).AddComponent<CharboostAdCall> ();
			GameObject monster = Make ("monster", 600, 300, true);
			monster.AddComponent<SpriteRenderer> ();
			Button button = monster.AddComponent<Button> ();
			button.sprite1 = new Sprite { name = "sprite1" };
			button.sprite2 = new Sprite { name = "sprite2" };
			Make ("backdrop", 400, 240, false).AddComponent<MoveScript> ();
			break;
		}
		// Awake already ran inside AddComponent; this frame gives every component its Start,
		// Update and OnGUI before the next command arrives.
		Step ();
	}

	/// <summary>
	/// Places an object at z 0. A button gets a Collider of the default 1 by 1 size, so a click
	/// must land within half a unit of its position to hit it.
	/// </summary>
	static GameObject Make (string name, float x, float y, bool button) {
		GameObject made = new GameObject (name);
		made.transform.position = new Vector3 (x, y, 0);
		if (button)
			made.AddComponent<Collider> ();
		return made;
	}

	/// <summary>
	/// Inactive, so GameObject.Find, Physics.Raycast and the frame loop skip it until something
	/// activates it.
	/// </summary>
	static GameObject Lock (int car) {
		GameObject made = Make ("lock" + car, 100 * car, 280, false);
		made.SetActive (false);
		return made;
	}

	// One frame, then what the scripts asked of the application.
	static void Step () {
		Engine.Frame ();
		// The URL is printed and then cleared, so the next frame does not print it again.
		if (Application.openedURL != null)
			Console.WriteLine (Application.openedURL);
		Application.openedURL = null;
		// Quitting takes precedence over a pending level load.
		if (Application.quitting)
			Console.WriteLine ("quit");
		else if (Application.levelToLoad != null)
			Load (Application.levelToLoad);
	}

	public static void Do (string line) {
		// Only the first space splits, so names with spaces such as "resume 1" stay whole in rest;
		// parts splits rest again to read coordinates.
		string[] words = line.Trim ().Split (' ', 2);
		string rest = words.Length > 1 ? words [1].Trim () : "";
		string[] parts = rest.Split (' ');
		float x, y;
		switch (words [0]) {
		case "":
			return;
		case "scene":
			Load (rest);
			return;
		case "click":
			GameObject target = GameObject.Find (rest);
			// Two numbers are read as screen coordinates before any name is tried. "click 400 450"
			// clicks that point, while "click resume 1" finds the object, since "resume" is not a
			// number.
			if (parts.Length == 2 && Number (parts [0], out x) && Number (parts [1], out y))
				Input.mousePosition = new Vector3 (x, y, 0);
			else if (target != null)
				Input.mousePosition = target.transform.position;
			else {
				Console.WriteLine ("no active object named '" + rest + "'");
				return;
			}
			// Press and release go in separate frames because the frame loop clears both flags
			// after every frame; if the press loads a level, the release lands at the same point
			// in the new scene.
			Input.mouseButtonDown = true;
			Step ();
			// There is no release frame once the press has quit the game.
			if (Application.quitting)
				return;
			Input.mouseButtonUp = true;
			Step ();
			return;
		case "key":
			// Input.GetKeyDown compares this exact text, so "key escape" matches only the name
			// "escape".
			Input.keyDown = rest;
			Step ();
			return;
		case "drag":
			if (!Number (rest, out x)) {
				Console.WriteLine ("drag needs a number of pixels");
				return;
			}
			// One Moved touch with a horizontal delta of x pixels, lasting a single frame.
			Input.touches = new Touch[] { new Touch { phase = TouchPhase.Moved, deltaPosition = new Vector2 (x, 0) } };
			Step ();
			return;
		case "hit":
			GameObject player = GameObject.Find ("player");
			if (player == null) {
				Console.WriteLine ("no player in this scene");
				return;
			}
			// The new object is named and tagged as given and placed on the player. It stays in
			// the scene unless a script removes it, and the player's components receive its
			// Collider2D.
			GameObject other = new GameObject (rest);
			other.tag = rest;
			other.transform.position = player.transform.position;
			other.AddComponent<Rigidbody2D> ();
			player.SendMessage ("OnTriggerEnter2D", other.AddComponent<Collider2D> ());
			return;
		case "send":
			// The method is the last word and everything before it is the object's name: "send
			// player TimerInvoke" calls TimerInvoke on player.
			int last = rest.LastIndexOf (' ');
			GameObject receiver = last < 0 ? null : GameObject.Find (rest.Substring (0, last));
			if (last < 0)
				Console.WriteLine ("send needs an object's name and a method");
			else if (receiver == null)
				Console.WriteLine ("no active object named '" + rest.Substring (0, last) + "'");
			else
				receiver.SendMessage (rest.Substring (last + 1), null);
			return;
		case "frames":
			int count;
			if (!int.TryParse (rest, out count)) {
				Console.WriteLine ("frames needs a whole number");
				return;
			}
			// Stops early if a frame quits the game.
			for (int i = 0; i < count && !Application.quitting; i++)
				Step ();
			return;
		case "show":
			Show ();
			return;
		}
		// Reached only when no case returned.
		Console.WriteLine ("unknown command '" + words [0] + "'; try scene, click, key, drag, hit, send, frames or show");
	}

	static bool Number (string text, out float value) {
		// Uses the invariant culture, so "0.5" parses whatever the machine's locale.
		return float.TryParse (text, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
	}

	static string F (float value) {
		// Up to three decimals with trailing zeros dropped: 7.186126 prints as 7.186 and 600 as
		// 600.
		return value.ToString ("0.###", CultureInfo.InvariantCulture);
	}

	static void Show () {
		string head = "scene " + Application.loadedLevelName + ", timeScale " + F (Time.timeScale) + ", volume " + F (AudioListener.volume);
		// Adds one fuel bar entry per object holding control, and each entry reads
		// control.Instance, the one awakened last.
		foreach (GameObject o in Engine.objects)
			if (o.GetComponent<control> () != null)
				head += ", fuel bar " + F (control.Instance.barDisplay);
		Console.WriteLine (head);
		foreach (GameObject o in Engine.objects) {
			// Inactive objects are listed too, marked as such.
			string line = "  " + o.name + (o.activeSelf ? "" : " (inactive)") + " at " + F (o.transform.position.x) + ", " + F (o.transform.position.y);
			if (o.GetComponent<GUIText> () is GUIText guiText)
				line += ", text '" + guiText.text + "'";
			if (o.GetComponent<TextMesh> () is TextMesh textMesh)
				line += ", text '" + textMesh.text + "'";
			if (o.GetComponent<Rigidbody2D> () is Rigidbody2D body)
				line += ", velocity " + F (body.velocity.x) + ", " + F (body.velocity.y);
			if (o.GetComponent<SpriteRenderer> () is SpriteRenderer renderer && renderer.sprite != null)
				line += ", sprite " + renderer.sprite.name;
			// isPlaying stays set after Play, so the clip shows on every later show until
			// something clears the flag.
			if (o.GetComponent<AudioSource> () is AudioSource source && source.isPlaying)
				line += ", played " + source.clip.name;
			Console.WriteLine (line);
		}
		// Entries print sorted by key.
		foreach (var pref in PlayerPrefs.ints)
			Console.WriteLine ("  PlayerPrefs " + pref.Key + " = " + pref.Value);
	}
}
