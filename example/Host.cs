// Does Unity's part for the game: builds each scene's blank placeholder objects and the prefabs,
// with the fields that Unity's inspector would set, and drives frames and input from typed commands.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Plays Unity's part: Main sets up the save folder, start registers scenes and prefabs and loads
/// the first scene, then each typed line runs through command and print dumps the state after it.
/// </summary>
public static class Host
{
	/// <summary>
	/// Stops a second start from appending duplicate scenes and replacing each prefab with a new
	/// object.
	/// </summary>
	static bool registered;

	public static void Main(string[] args)
	{
		// The first argument names the save folder, otherwise "save" under the current directory;
		// it is made absolute and created.
		Application.persistentDataPath = Path.GetFullPath(args.Length > 0 ? args[0] : "save");
		Directory.CreateDirectory(Application.persistentDataPath);
		start();
		for (string line; (line = Console.ReadLine()) != null;)
		{
			// A tap that reached no method also lands here, after its frames have already run.
			if (command(line)) print();
			else Console.WriteLine("cannot read: " + line);
		}
	}

	// Registers the scenes in build order and the prefabs once, then loads the splash.
	public static void start()
	{
		if (!registered)
		{
			registered = true;
			// Registration order sets the build indexes: splash 0, start_game 1, scene_1 2,
			// gameover 3, store 4.
			Engine.AddScene("splash", () => new GameObject("Splash").AddComponent<MainScene>());
			Engine.AddScene("start_game", buildMenu);
			Engine.AddScene("scene_1", buildGame);
			Engine.AddScene("gameover", buildGameOver);
			Engine.AddScene("store", buildStore);
			DataBase db = DataBase.LoadFromText();
			foreach (BallDO ball in db.balls)
			{
				// Beads are solid 1 by 1 boxes and doors are 3 by 3 triggers; a pair only raises
				// trigger events when one of its boxes is a trigger, so a bead over a door counts
				// and a bead against a bead does not.
				GameObject bead = box("bead_" + ball.key, "ball", 0, 0, 1, 1, false);
				bead.AddComponent<BallInGame>();
				bead.AddComponent<Renderer>();
				// Registering takes the object out of the scene, so the template itself never
				// updates or shows in print.
				Resources.Add(ball.ballPath, bead);
			}
			foreach (DoorDO door in db.doors)
			{
				GameObject doorObject = box("door_" + door.key, "door", 0, 0, 3, 3, true);
				doorObject.AddComponent<DoorInGame>();
				Resources.Add(door.doorPath, doorObject);
			}
		}
		// LoadScene only queues index 0; this zero-time frame builds the splash at its end, and
		// the splash's scripts start on the next frame.
		SceneManager.LoadScene(0);
		Engine.Frame(0);
	}

	static Text text(string name)
	{
		return new GameObject(name).AddComponent<Text>();
	}

	static GameObject box(string name, string tag, float x, float y, float width, float height, bool isTrigger)
	{
		GameObject o = new GameObject(name) { tag = tag };
		o.transform.position = new Vector3(x, y, 0);
		BoxCollider2D collider = o.AddComponent<BoxCollider2D>();
		collider.size = new Vector2(width, height);
		collider.isTrigger = isTrigger;
		return o;
	}

	static void button(string tag, float x, float y)
	{
		box(tag, tag, x, y, 1, 1, false).AddComponent<Renderer>();
	}

	static void buildMenu()
	{
		new GameObject("Menu").AddComponent<StartScene>().scoreText = text("maxScoreText");
	}

	static void buildGame()
	{
		GameObject camera = new GameObject("Main Camera") { tag = "MainCamera" };
		camera.AddComponent<Camera>();
		start_game game = camera.AddComponent<start_game>();
		game.lastScoreText = text("lastScoreText");
		game.numberOfHealthText = text("numberOfHealthText");
		game.numberOfSlowMotionText = text("numberOfSlowMotionText");
		game.numberOfExplosionText = text("numberOfExplosionText");
		game.numberOflevelText = text("numberOflevelText");
		game.slowRemainingTimeText = text("slowRemainingTimeText");
		game.levelAS = camera.AddComponent<AudioSource>();
		game.doorTrue = camera.AddComponent<AudioSource>();
		game.doorFalse = camera.AddComponent<AudioSource>();
		game.bgMusic = camera.AddComponent<AudioSource>();
		game.bombAudioSource = camera.AddComponent<AudioSource>();
		game.canvasOptions = new GameObject("canvasOptions");
		game.canvasOptions.SetActive(false);
		game.canvasStore = new GameObject("canvasStore");
		button("tag_sound_on", -4, 9);
		button("tag_sound_off", -4, 9);
		button("tag_music_on", -2, 9);
		button("tag_music_off", -2, 9);
		button("tag_play", 2, 9);
		button("tag_pause", 2, 9);
		button("tag_options", 4, 9);
		box("slowMotion", "Untagged", -4, -8, 1, 1, false).AddComponent<SlowScript>();
		box("bomb", "Untagged", 4, -8, 1, 1, false).AddComponent<BombScript>();
		// This trigger spans x from -3 to 3 and y from 2 to 5.
		box("AvaliableArea", "Untagged", 0, 3.5f, 6, 3, true).AddComponent<AvaliableArea>();
		new GameObject("Admob").AddComponent<AdmobManager>();
	}

	static void buildGameOver()
	{
		RestartGame restart = new GameObject("GameOver").AddComponent<RestartGame>();
		restart.scoreText = text("scoreText");
		restart.maxScoreText = text("maxScoreText");
	}

	static void buildStore()
	{
		foreach (var offer in new[] { Tuple.Create(5, 0.99), Tuple.Create(15, 1.99), Tuple.Create(50, 4.499) })
		{
			BuyNumbers item = new GameObject("item_" + offer.Item1).AddComponent<BuyNumbers>();
			item.buyNum = offer.Item1;
			item.price = offer.Item2;
			item.numText = text("numText_" + offer.Item1);
			item.priceText = text("priceText_" + offer.Item1);
		}
		new GameObject("Store").AddComponent<StoreScene>();
	}

	// wait S, click X Y, swipe X1 Y1 X2 Y2 or tap NAME; false for a line it cannot read.
	public static bool command(string line)
	{
		// A null separator splits on any whitespace; a blank line has no words and falls through
		// to the final else.
		string[] words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 2 && words[0] == "tap") return tap(words[1]);
		float[] n = new float[Math.Max(words.Length - 1, 0)];
		for (int i = 0; i < n.Length; i++)
		{
			// Invariant culture reads "0.5" the same on every system; one bad number rejects the
			// line before any frame runs.
			if (!float.TryParse(words[i + 1], NumberStyles.Float, CultureInfo.InvariantCulture, out n[i])) return false;
		}
		string verb = words.Length > 0 ? words[0] : "";
		if (verb == "wait" && n.Length == 1)
		{
			// Seconds become a rounded count of 60ths: wait 0.5 runs 30 frames, and wait 0.005
			// runs none.
			for (int i = 0; i < Math.Round(n[0] * 60); i++) Engine.Frame(1f / 60);
		}
		else if (verb == "click" && n.Length == 2)
		{
			// A click presses and releases at one point over two frames; a swipe presses at the
			// first point and releases at the second.
			press(n[0], n[1], true);
			press(n[0], n[1], false);
		}
		else if (verb == "swipe" && n.Length == 4)
		{
			press(n[0], n[1], true);
			press(n[2], n[3], false);
		}
		else return false;
		return true;
	}

	static void press(float x, float y, bool down)
	{
		Input.mousePosition = new Vector3(x, y, 0);
		// Engine.Frame clears both flags at its end, so exactly one frame sees each press.
		if (down) Input.buttonDown = true;
		else Input.buttonUp = true;
		Engine.Frame(1f / 60);
	}

	// A UI button: calls the public method of the scene's scripts, then runs that frame and, without time, the next one.
	static bool tap(string method)
	{
		int called = 0;
		// Every script on an active object that has a public parameterless method of that name is
		// called.
		foreach (MonoBehaviour script in UnityEngine.Object.FindObjectsOfType<MonoBehaviour>())
		{
			System.Reflection.MethodInfo handler = script.GetType().GetMethod(method, Type.EmptyTypes);
			if (handler != null) { handler.Invoke(script, null); called++; }
		}
		// A scene load queued by a handler happens at the end of the first frame; the zero-time
		// frame then starts the new scene's scripts.
		Engine.Frame(1f / 60);
		Engine.Frame(0);
		return called > 0;
	}

	static void print()
	{
		Console.WriteLine("scene " + Application.loadedLevelName);
		// Only enabled Text components on active objects are listed.
		foreach (Text t in UnityEngine.Object.FindObjectsOfType<Text>().Where(t => t.enabled)) Console.WriteLine("  " + t.name + ": " + t.text);
		foreach (GameObject bead in GameObject.FindGameObjectsWithTag("ball"))
		{
			BallInGame ball = bead.GetComponent<BallInGame>();
			Console.WriteLine("  bead " + ball.ballKey + " " + bead.transform.position + (ball.movable ? " movable" : ""));
		}
		foreach (GameObject door in GameObject.FindGameObjectsWithTag("door")) Console.WriteLine("  door " + door.GetComponent<DoorInGame>().doorKey + " " + door.transform.position);
	}
}
