// The engine's part, as a console program: it builds each scene's objects, takes typed mouse and key input and runs
// frames of the engine's stand-in (stubs/UnityEngine).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Every scene has the same camera and is then filled by a scene-specific method. Positions are
/// absolute world units, and the camera sits at the origin, so a screen point (x, y) casts a ray
/// from (x, y, 0) along +z.
/// </summary>
public static class Example
{
	/// <summary>The scenes by build index, as the scripts load them.</summary>
	static readonly string[] scenes = new[] { "Menu" }.Concat(Enumerable.Range(1, 8).Select(i => $"Level {i:00}")).Concat(new[] { "Levels", "Tracks" }).ToArray();
	/// <summary>
	/// One clip is shared by every clickable button and the track, so a click prints "Play click"
	/// whichever button plays it.
	/// </summary>
	static readonly AudioClip click = new AudioClip { name = "click" };
	/// <summary>
	/// This is printed at start and for any line that no case accepts, including a case whose guard
	/// fails, such as press with a word that is not a number.
	/// </summary>
	const string Help = "commands: press X Y | release | key NAME | wait [N] | enter A B | hide A | gizmos | show A";

	public static void Main()
	{
		// The first scene is built before any input is read, so the first command already acts on
		// its objects.
		Start(scenes[0]);
		Console.WriteLine(Help);
		string line;
		// The loop ends at end of input, where ReadLine gives null, or once Command reports that
		// the game has quit.
		while ((line = Console.ReadLine()) != null && Command(line)) {}
	}

	public static void Start(string scene)
	{
		Application.levels = scenes;
		// Engine.Load calls this hook to create the scene's objects, so it has to be set before
		// the load.
		Application.build = Build;
		// Clearing the flag keeps a quit from an earlier game from stopping Command's frame loop
		// at once.
		Application.quit = false;
		Engine.Load(scene);
	}

	/// <summary>Runs one typed command and the frames after it, then prints the scene; false once the game has quit.</summary>
	public static bool Command(string line)
	{
		// Empty entries are dropped, so repeated spaces still give one word each. The joined rest
		// lets hide and show name an object with a space, such as "Main Camera".
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		string name = string.Join(" ", words.Skip(1));
		// A command runs one frame unless "wait N" overwrites this through TryParse; for example,
		// "wait 3" runs three frames.
		int frames = 1;
		switch (words.FirstOrDefault())
		{
			case "press" when words.Length == 3 && float.TryParse(words[1], out float x) && float.TryParse(words[2], out float y):
				Input.mousePosition = new Vector3(x, y, 0);
				Input.SetButton(true);
				break;
			case "release":
				Input.SetButton(false);
				break;
			case "key" when words.Length == 2:
				Input.keys.Add(words[1]);
				break;
			// && binds tighter than ||, so the guard reads as "no argument, or exactly one
			// argument that parses".
			case "wait" when words.Length == 1 || words.Length == 2 && int.TryParse(words[1], out frames):
				break;
			// Both objects get OnTriggerEnter with the other's collider, as a contact seen from
			// each side. An unknown name fails the guard and prints the help.
			case "enter" when words.Length == 3 && Find(words[1]) != null && Find(words[2]) != null:
				GameObject a = Find(words[1]), b = Find(words[2]);
				a.SendMessage("OnTriggerEnter", b.GetComponent<Collider>(), SendMessageOptions.DontRequireReceiver);
				b.SendMessage("OnTriggerEnter", a.GetComponent<Collider>(), SendMessageOptions.DontRequireReceiver);
				break;
			case "hide" when Find(name) != null:
				Find(name).SendMessage("OnBecameInvisible", SendMessageOptions.DontRequireReceiver);
				break;
			case "gizmos":
				// Gizmos are drawn with isPlaying false, as in the editor outside play mode, and
				// the flag is set back to true afterwards. The ToList copy keeps the loop valid if
				// a script changes the object list.
				Application.isPlaying = false;
				foreach (GameObject o in Engine.objects.Where(o => o.activeInHierarchy).ToList())
					o.SendMessage("OnDrawGizmos", SendMessageOptions.DontRequireReceiver);
				Application.isPlaying = true;
				break;
			case "show" when Find(name) != null:
				// DeclaredOnly limits the listing to the fields of the component's own class,
				// leaving out inherited ones such as enabled and gameObject.
				foreach (Component c in Find(name).GetComponents<Component>())
					foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly))
						Console.WriteLine($"  {c.GetType().Name}.{f.Name} = {Text(f.GetValue(c))}");
				break;
			// An unrecognised command runs no frames.
			default:
				Console.WriteLine(Help);
				return true;
		}
		// The frames stop early once a script sets the quit flag.
		for (int i = 0; i < frames && !Application.quit; i++)
			Engine.Frame();
		// The sound shows "off" when no active object has a listener or the first one found is
		// disabled.
		AudioListener listener = Engine.objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<AudioListener>()).FirstOrDefault(l => l != null);
		// Each active object with a renderer is listed as name:texture; a missing texture leaves
		// the part after the colon empty.
		IEnumerable<string> seen = Engine.objects.Where(o => o.activeInHierarchy && o.renderer != null).Select(o => o.name + ":" + o.renderer.material.mainTexture?.name);
		Console.WriteLine($"{Application.loadedLevelName} | time {Time.timeScale} | sound {(listener != null && listener.enabled ? "on" : "off")} | {string.Join(" ", seen)}");
		return !Application.quit;
	}

	/// <summary>
	/// Unlike GameObject.Find, this also finds inactive objects, so commands can reach buttons on a
	/// hidden page.
	/// </summary>
	static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name);

	/// <summary>
	/// The case order matters: a string is also IEnumerable and would otherwise print as a list of
	/// characters. For example, a list of waypoints prints as "[Waypoint1, Waypoint2, Waypoint3]".
	/// </summary>
	static string Text(object value) => value switch
	{
		null => "null",
		UnityEngine.Object o => o.name,
		string s => s,
		IEnumerable list => "[" + string.Join(", ", list.Cast<object>().Select(Text)) + "]",
		_ => value.ToString()
	};

	static void Build(string scene)
	{
		// The tag is what Camera.main looks for. The listener is what the status line and the
		// sound button read.
		GameObject cam = new GameObject("Main Camera") { tag = "MainCamera" };
		cam.AddComponent<Camera>();
		cam.AddComponent<AudioSource>();
		cam.AddComponent<AudioListener>();
		cam.AddComponent<Audio_Control>();
		// Any name other than the three named scenes builds the race, so all eight levels share
		// one layout.
		if (scene == "Menu")
			Menu(cam);
		else if (scene == "Levels")
			Place("Level choice", 0, 0, -100).AddComponent<NewBehaviourScript>();
		else if (scene == "Tracks")
			Tracks(cam);
		else
			Race(cam);
	}

	/// <summary>An object at its place, with a 1 x 1 x 1 collider box.</summary>
	static GameObject Place(string name, float x, float y, float z, GameObject parent = null)
	{
		GameObject o = new GameObject(name);
		o.transform.position = new Vector3(x, y, z);
		o.transform.parent = parent?.transform;
		o.AddComponent<Collider>();
		return o;
	}

	/// <summary>A clickable object: a 100 x 50 pixel box at X, Y in front of the camera, showing its first texture.</summary>
	static GameObject Button(string name, float x, float y, GameObject parent = null)
	{
		// At z 10 the button is in front of the camera. Its 100 x 50 box around (x, y) means Play
		// at (100, 100) is hit by a press at (140, 120) but not at (151, 100).
		GameObject o = Place(name, x, y, 10, parent);
		o.GetComponent<Collider>().size = new Vector3(100, 50, 1);
		o.AddComponent<Renderer>().material.mainTexture = Tex(name + "1");
		return o;
	}

	/// <summary>A button whose script shows image1, then image2 while pressed, and plays the click on the camera.</summary>
	static T Clickable<T>(string name, float x, float y, GameObject cam, GameObject parent = null) where T : MonoBehaviour, new()
	{
		T script = Button(name, x, y, parent).AddComponent<T>();
		// dynamic lets one helper fill same-named fields on unrelated script classes. A class
		// lacking one of them throws a binder exception when this runs.
		dynamic fields = script;
		fields.image1 = Tex(name + "1");
		fields.image2 = Tex(name + "2");
		fields.maincamera = cam;
		fields.button_click_1 = click;
		return script;
	}

	/// <summary>
	/// A new texture is made on each call; only its name matters, since the printing and the tests
	/// compare names.
	/// </summary>
	static Texture2D Tex(string name) => new Texture2D { name = name };

	static void Menu(GameObject cam)
	{
		cam.AddComponent<addsound>().Bgsound = new AudioClip { name = "music" };
		button_Play play = Clickable<button_Play>("Play", 100, 100, cam);
		play.count1 = "Tracks";
		button_script1 levels = Clickable<button_script1>("Levels", 300, 100, cam);
		levels.count = "Levels";
		Sound_btn sound = Button("Sound", 500, 100).AddComponent<Sound_btn>();
		sound.soundOn = Tex("Sound1");
		sound.soundOff = Tex("Sound2");
	}

	static void Tracks(GameObject cam)
	{
		// The strip parents the track button, so whatever moves or hides the strip carries the
		// button with it in the hierarchy.
		GameObject strip = Place("Track1", 0, 0, -100);
		Track1 track = Button("Track", 300, 300, strip).AddComponent<Track1>();
		track.playsound = cam;
		track.button_click_1 = click;
		track.count = 2;
		track.level_load = 1;
		Next_btn next = Clickable<Next_btn>("Next", 500, 100, cam);
		next.Track1 = strip;
		back_btn back = Clickable<back_btn>("Back", 100, 100, cam);
		back.Track1 = strip;
	}

	static void Race(GameObject cam)
	{
		Camera camera = cam.GetComponent<Camera>();
		// The car and its checkpoints lie far from the 0 to 700 pixel area that the commands
		// press, so rays never hit them.
		GameObject car = Place("Car", 1000, 1000, 50);
		car.tag = "Player";
		Brakes pedals = car.AddComponent<Brakes>();
		NewDriving driving = car.AddComponent<NewDriving>();
		driving.flWheelCollider = Place("FrontLeft", 999, 1001, 50, car).AddComponent<WheelCollider>();
		driving.frWheelCollider = Place("FrontRight", 1001, 1001, 50, car).AddComponent<WheelCollider>();
		driving.triggerpoint1 = new GameObject[3];
		for (int i = 0; i < 3; i++)
		{
			// Three checkpoints stand at y 1100, 1200 and 1300, turned 0, 30 and 60 degrees, which
			// is what the reset test checks against.
			driving.triggerpoint1[i] = Place("Checkpoint" + (i + 1), 1000, 1100 + 100 * i, 50);
			driving.triggerpoint1[i].transform.eulerAngles = new Vector3(0, 30 * i, 0);
		}
		pedals.cam = camera;
		pedals.obj = car;
		pedals.accelerator = Button("Accelerator", 700, 100);
		pedals.brake = Button("Brakes", 500, 100);
		pedals.reverse = Button("Reverse", 300, 100);
		pedals.acceler_image_1 = Tex("Accelerator1");
		pedals.acceler_image_2 = Tex("Accelerator2");
		pedals.brake_image_1 = Tex("Brakes1");
		pedals.brake_image_2 = Tex("Brakes2");
		pedals.reverse_image_1 = Tex("Reverse1");
		pedals.reverse_image_2 = Tex("Reverse2");
		Reset_Player_Car reset = Button("Reset", 100, 300).AddComponent<Reset_Player_Car>();
		reset.running_car = car.transform;
		reset.cam1 = camera;

		// Resume and Menu are children of this page, so showing or hiding the page shows or hides
		// both buttons.
		GameObject page = Place("ResumePage", 0, 0, -100);
		pausebtn pause = Clickable<pausebtn>("Pause", 100, 500, cam);
		pause.cam1 = camera;
		pause.ResumePage = page;
		Resum resume = Clickable<Resum>("Resume", 300, 500, cam, page);
		resume.cam1 = camera;
		button_script menu = Clickable<button_script>("Menu", 500, 500, cam, page);
		menu.cam1 = camera;
		menu.count = "Menu";

		GameObject ai = Place("AICar", -1000, -1000, 50);
		// This tag matches the zone's tagName, so "enter AICar Zone" switches this car's
		// avoidance.
		ai.tag = "AI";
		// The waypoints sit at y -990, -980 and -970 with z 60; the gizmo test expects lines
		// between neighbouring waypoints.
		ai.AddComponent<AIDriverController>().waypoints = Enumerable.Range(1, 3).Select(i => Place("Waypoint" + i, -1000, -1000 + 10 * i, 60).transform).ToList();
		ai.AddComponent<ShowWayLines>();
		Place("ViewPoint", -1000, -999, 51, ai).AddComponent<ViewPointBehaviour>();
		GameObject ai2 = Place("AICar2", -2000, -1000, 50);
		// Avoidance starts on for the second driver only, so only its view point is marked at
		// first.
		ai2.AddComponent<AIDriver>().useObstacleAvoidance = true;
		Place("ViewPoint2", -2000, -999, 51, ai2).AddComponent<ViewPointBehaviour>();
		SwitchOAMode zone = Place("Zone", -1000, -900, 50).AddComponent<SwitchOAMode>();
		zone.switchUseOaTo = true;
		zone.tagName = "AI";

		Place("Energy", 0, -1000, 50).tag = "Energy";
		Place("Objects", 0, 0, -100).AddComponent<Object_Array>();
		Place("Prefab", 0, -1100, 50).AddComponent<PrefabeDestroy>();
	}
}
