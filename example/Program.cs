/*
 * Runs the game's scripts from typed lines. The constructor registers prefabs and assets in
 * Resources and builds the title scene. Command turns each line into input, a spawn or a message,
 * then runs frames. Each Frame sends Start, Update and OnTriggerEnter to the scene's objects,
 * clears the frame's input, and loads any level asked for. Load destroys the scene and rebuilds
 * level 0 or level 2, setting the components' fields by hand. Time, Input,
 * Application.levelToLoad, GameObject.scene and the started set all carry over from one frame to
 * the next.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// The start: does the engine's and the editor's part for the game's scripts, and nothing more. It
/// builds the title scene and the play scene as their scene files would hold them, runs the frames,
/// feeds the input and the triggers, and takes one typed command a line.
/// </summary>
public class Program
{
	/// <summary>
	/// Seconds per frame, so wait S runs S divided by this, rounded: wait 61 is 610 frames and wait
	/// 0.1 is one.
	/// </summary>
	const float step = 0.1f;

	/// <summary>
	/// Printed for an unknown verb, a failed lookup, or a missing or unparsable argument.
	/// </summary>
	const string usage = "commands: click X Y | move X Y | scroll | wait S | put NAME X Y | send OBJECT METHOD";

	/// <summary>
	/// Objects already sent Start. A pooled object that is reactivated is still in the set, so it
	/// is not started again.
	/// </summary>
	readonly HashSet<GameObject> started = new HashSet<GameObject>();

	public static void Main()
	{
		Program game = new Program();
		string line;
		// Runs until end of input; each line prints either the state or the usage.
		while ((line = Console.ReadLine()) != null)
		{
			game.Command(line);
		}
	}

	/// <summary>
	/// A fresh start: time 0, the Resources folder's assets, the title scene.
	/// </summary>
	public Program()
	{
		// Time is static and outlives a Program, so a new one resets the clock; deltaTime stays
		// one step for every frame.
		Time.time = 0f;
		Time.deltaTime = step;
		Texture[] heliTextures = { Named<Texture>("Heli1"), Named<Texture>("Heli2"), Named<Texture>("Heli3"), Named<Texture>("Heli4") };
		// Icons are registered under their own names so that Resources.Load finds them.
		foreach (string icon in new[] { "AssultRifle", "Grened", "RocketLauncher", "Strom" })
		{
			Resources.assets[icon] = Named<Texture>(icon);
		}
		// Bird1 to Bird10, each registered in Resources, which is what lets PoolManager.Spawn
		// clone them by name.
		for (int i = 1; i <= 10; i++)
		{
			Prefab("Bird" + i).AddComponent<BirdAnimation>();
		}
		// The helicopter's effect prefabs are kept out of Resources, so they are reached only
		// through these fields.
		GameObject heli = Prefab("Heli");
		HelicopterAnimantion animation = heli.AddComponent<HelicopterAnimantion>();
		animation.textures = heliTextures;
		animation.OuterCore = Prefab("OuterCore", false).AddComponent<ParticleEmitter>();
		animation.Smoke = Prefab("Smoke", false).AddComponent<ParticleEmitter>();
		// A single TextMesh serves both score fields.
		animation.scorePaticle = animation.tempText = Prefab("ScoreText", false).AddComponent<TextMesh>();
		animation.HeliBlast = Named<AudioClip>("HeliBlast");
		heli.AddComponent<Renderer>();
		heli.AddComponent<Collider>();
		// A Collider alone is enough for Frame to test a put clone for triggers.
		foreach (string name in new[] { "Ston", "Ballon1", "Ballon2", "Ballon3" })
		{
			Prefab(name).AddComponent<Collider>();
		}
		Load(0);
	}

	/// <summary>
	/// Runs one typed command, then shows the state.
	/// </summary>
	public void Command(string line)
	{
		// Empty entries are dropped, so a blank line has no words and falls to the default case.
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		try
		{
			switch (words.Length > 0 ? words[0] : "")
			{
			case "click":
				// Reads words 1 and 2 as x and y, with z 0. A missing word throws
				// IndexOutOfRangeException and a bad number FormatException; both are caught
				// below.
				Input.mousePosition = Point(words);
				// Frame clears the button at its end, so a click lasts one frame.
				Input.leftButtonDown = true;
				Frame();
				break;
			case "move":
				Input.mousePosition = Point(words);
				Frame();
				break;
			case "scroll":
				Input.scrollWheel = 0.1f;
				Frame();
				break;
			case "wait":
				// Zero or negative seconds run no frame but still print the state; for example,
				// wait 0.04 rounds to 0 frames.
				for (int frames = (int)Math.Round(Number(words[1]) / step); frames > 0; frames--)
				{
					Frame();
				}
				break;
			case "put":
				Object prefab = Resources.Load(words[1]) as GameObject;
				// Point gets the words from NAME on, so it reads X and Y as words 2 and 3. It
				// parses before the prefab check, so a bad number prints the usage even for an
				// unknown name.
				Vector3 position = Point(words.Skip(1).ToArray());
				if (prefab == null)
				{
					goto default;
				}
				Object.Instantiate(prefab, position, default(Quaternion));
				Frame();
				break;
			case "send":
				// Find sees only active objects. With no object name given, words[1] throws and
				// the usage is printed.
				GameObject receiver = GameObject.Find(words[1]);
				if (receiver == null || words.Length != 3)
				{
					goto default;
				}
				receiver.SendMessage(words[2]);
				Frame();
				break;
			default:
				Console.WriteLine(usage);
				return;
			}
		}
		catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException)
		{
			// Only argument errors are caught; any other exception from a frame passes through.
			Console.WriteLine(usage);
			return;
		}
		Console.WriteLine("time {0:F1} countdown {1} level {2} score {3}", Time.time, Ball.myTime, Ball.levelCnt, BirdAnimation.scrCnt);
		// Each active object with its position, its rotation in Euler degrees, and what Shows
		// finds on it.
		foreach (GameObject obj in GameObject.scene.Where(obj => obj.active))
		{
			Console.WriteLine("  {0} {1} {2} {3}", obj.name, obj.transform.position, obj.transform.rotation, Shows(obj));
		}
	}

	/// <summary>
	/// One frame: Start once and Update for each active object, the triggers, then the frame's
	/// input is cleared and a level asked for is loaded.
	/// </summary>
	void Frame()
	{
		// Time advances before any script runs, so the first frame after a fresh start sees time
		// 0.1.
		Time.time += step;
		// A snapshot, so objects created during this frame's Start or Update are first started and
		// updated in the next frame.
		GameObject[] live = GameObject.scene.Where(obj => obj.active).ToArray();
		foreach (GameObject obj in live)
		{
			// All are started before any is updated; Add returns false for an object already
			// started.
			if (started.Add(obj))
			{
				obj.SendMessage("Start");
			}
		}
		foreach (GameObject obj in live)
		{
			// Skips an object that an earlier Update in this frame destroyed or deactivated; a
			// destroyed object compares equal to null.
			if (obj != null && obj.active)
			{
				obj.SendMessage("Update");
			}
		}
		// Each unordered pair of active colliders less than 1 apart gets OnTriggerEnter both ways.
		// For example, (0,6) and (0,6.5) touch, but (0,6) and (1,6) do not.
		GameObject[] bodies = GameObject.scene.Where(obj => obj.active && obj.GetComponent<Collider>() != null).ToArray();
		for (int i = 0; i < bodies.Length; i++)
		{
			for (int j = i + 1; j < bodies.Length; j++)
			{
				GameObject a = bodies[i];
				GameObject b = bodies[j];
				// Checked again per pair, because an earlier handler in the loop may have removed
				// either object.
				if (a != null && b != null && a.active && b.active && Vector3.Distance(a.transform.position, b.transform.position) < 1f)
				{
					a.SendMessage("OnTriggerEnter", b.GetComponent<Collider>());
					b.SendMessage("OnTriggerEnter", a.GetComponent<Collider>());
				}
			}
		}
		Input.leftButtonDown = false;
		Input.scrollWheel = 0f;
		// A level asked for during the frame is built only after every Update and trigger has run;
		// clearing the request stops a reload on the next frame.
		if (Application.levelToLoad != null)
		{
			Load(Application.levelToLoad.Value);
			Application.levelToLoad = null;
		}
	}

	/// <summary>
	/// Destroys the old scene's objects and builds level 0, the title, or level 2, the play scene.
	/// </summary>
	void Load(int level)
	{
		// Iterates over a copy, because Destroy removes each object from GameObject.scene.
		foreach (GameObject obj in GameObject.scene.ToArray())
		{
			Object.Destroy(obj);
		}
		// Every object of the new scene is started on the next frame.
		started.Clear();
		// Camera.main finds the camera by this name.
		new GameObject("Main Camera").AddComponent<Camera>().transform.position = new Vector3(0, 0, -10);
		if (level == 0)
		{
			// Colliders let Raycast hit the button at (0,0) and the sound bird at (2,0).
			Make("PlayButton", 0, 0).AddComponent<Collider>();
			GameObject soundBird = Make("SoundBird", 2, 0);
			soundBird.AddComponent<Collider>();
			soundBird.AddComponent<Renderer>();
			GameObject loading = new GameObject("Loading");
			loading.AddComponent<Loading>().label = loading.AddComponent<GUIText>();
			MainScreen screen = new GameObject("MainScreen").AddComponent<MainScreen>();
			screen.Loading = loading;
			screen.SoundBird = soundBird;
			screen.soundParticle = new GameObject("SoundParticle");
			screen.OnSoundBird = Named<Texture>("OnSoundBird");
			screen.OffSoundBird = Named<Texture>("OffSoundBird");
		}
		else if (level == 2)
		{
			// Play scene; any level other than 0 or 2 builds only the camera.
			new GameObject("FrontWall").AddComponent<Renderer>();
			Make("Level", 0, 4);
			new GameObject("Ball").AddComponent<Ball>();
			LevelChange levels = new GameObject("LevelChange").AddComponent<LevelChange>();
			levels.SeccondBack = Named<Texture2D>("SeccondBack");
			levels.ThirdBack = Named<Texture2D>("ThirdBack");
			levels.ForthBack = Named<Texture2D>("ForthBack");
			levels.FifthBack = Named<Texture2D>("FifthBack");
			levels.SixthBack = Named<Texture2D>("SixthBack");
			levels.SeventhBack = Named<Texture2D>("SeventhBack");
			levels.StoreKitStatus = levels.gameObject.AddComponent<TextMesh>();
			Make("BirdSpawner", 10, 0).AddComponent<QTBisdBirth1>();
			Make("HeliSpawner", 10, 0).AddComponent<HeliBirth>();
			new GameObject("Sun").AddComponent<SunRotate>();
			// The ceiling sits at y 6 with a Collider, so objects put within 1 of it trigger it.
			GameObject ceiling = Make("Ceiling", 0, 6);
			ceiling.AddComponent<Silling>();
			ceiling.AddComponent<Collider>();
			GameObject turret = Make("Turret", -8, -3);
			Look look = turret.AddComponent<Look>();
			look.target = turret.transform;
			look.weaponUsedImage = new GameObject("WeaponIcon").AddComponent<GUITexture>();
			look.shoot = Prefab("Shot", false).AddComponent<ParticleEmitter>();
			look.Assult = Named<AudioClip>("Assult");
			look.Rocket = Named<AudioClip>("Rocket");
		}
	}

	/// <summary>
	/// What an object shows: its texture or its text.
	/// </summary>
	static string Shows(GameObject obj)
	{
		// A Renderer's texture wins over a GUITexture's, and either wins over TextMesh text. A
		// Renderer with no texture yields the TextMesh text or "", never the GUITexture.
		Renderer renderer = obj.GetComponent<Renderer>();
		GUITexture icon = obj.GetComponent<GUITexture>();
		TextMesh text = obj.GetComponent<TextMesh>();
		Texture texture = renderer != null ? renderer.material.mainTexture : icon != null ? icon.texture : null;
		return texture != null ? texture.name : text != null ? text.text : "";
	}

	static GameObject Make(string name, float x, float y)
	{
		GameObject obj = new GameObject(name);
		obj.transform.position = new Vector3(x, y, 0);
		return obj;
	}

	/// <summary>
	/// A prefab: an object kept out of the scene, registered with Resources unless told otherwise.
	/// </summary>
	static GameObject Prefab(string name, bool inResources = true)
	{
		// The constructor adds each new object to the scene, so a prefab is taken back out and is
		// never started, updated or triggered; its clones join the scene.
		GameObject obj = new GameObject(name);
		GameObject.scene.Remove(obj);
		if (inResources)
		{
			// A later prefab with the same name replaces this one.
			Resources.assets[name] = obj;
		}
		return obj;
	}

	static T Named<T>(string name) where T : Object, new()
	{
		return new T { name = name };
	}

	static float Number(string text)
	{
		// Invariant culture, so "0.5" parses with a dot under any locale.
		return float.Parse(text, CultureInfo.InvariantCulture);
	}

	static Vector3 Point(string[] words)
	{
		return new Vector3(Number(words[1]), Number(words[2]), 0);
	}
}
