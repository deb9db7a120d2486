// The start: hosts the scripts of src/ in the engine stand-in, doing the host's part only. It builds
// the engine's scene list, loads the menu, and passes on the player's input, one command a line from
// standard input: frames N, send OBJECT MESSAGE, add OBJECT COMPONENT [x y z], move OBJECT x y z,
// aim OBJECT TARGET, show OBJECT, screen, quit. A name with spaces is written in double quotes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Host
{
	// The enemies of level-3 in the order the levels add them: ten in level1, three more in level2.
	public static readonly string[] enemyNames = { "Marine_Troop_rifle", "enemy21", "Marine_Troop_rifle 2", "Marine_Troop_rifle 1", "Marine_Troop_gun",
		"Marine_Troop_rifle_new1", "Marine_Troop_rifle_new2", "Marine_Troop_rifle_new3", "Marine_Troop_rifle_new4", "Marine_Troop_rifle_new5",
		"Marine_Troop_rifle 3", "Marine_Troop_rifle 5", "Marine_Troop_rifle 4", "Marine_Troop_rifle 8", "Marine_Troop_rifle 6", "Marine_Troop_rifle 7" };
	static readonly Type[] enemyScripts = { typeof(Enemy), typeof(enemy2), typeof(enemytroop5), typeof(Enemy4), typeof(enemytroop6),
		typeof(EnemyScriptnew_1), typeof(Enemyscriptnew_2), typeof(Enemyscriptnew_3), typeof(EnemyScriptnew_4), typeof(EnemyScriptnew_5),
		typeof(Enemyscript6), typeof(enemyscript7), typeof(enemyscript9), typeof(Enemyscript10), typeof(Enemyscript11), typeof(Enemyscript12) };
	static Rigidbody bulletPrefab;

	public static void Main()
	{
		Run(Console.In);
	}

	public static void Run(TextReader input)
	{
		Application.levels = new List<KeyValuePair<string, Action>>
		{
			new KeyValuePair<string, Action>("menu", Menu),
			new KeyValuePair<string, Action>("Missions", MissionSelect),
			new KeyValuePair<string, Action>("level1", () => Mission(1)),
			new KeyValuePair<string, Action>("level2", () => Mission(2)),
			new KeyValuePair<string, Action>("level-3", () => Mission(3)),
		};
		Application.LoadLevel(0);
		string line;
		while (!Application.quitting && (line = input.ReadLine()) != null)
			Do(line);
	}

	public static void Do(string line)
	{
		List<string> words = Words(line);
		try
		{
			if (words.Count == 0 || Command(words))
				return;
		}
		catch (Exception e) when (e is FormatException || e is OverflowException)
		{
		}
		Console.WriteLine("cannot do: " + line);
	}

	// Carries out one command; false when it is unknown or badly written.
	static bool Command(List<string> words)
	{
		string missing = words.Skip(1).Take(words[0] == "aim" ? 2 : 1).FirstOrDefault(name => Named(name) == null);
		if (words[0] == "quit")
			Application.Quit();
		else if (words[0] == "screen")
		{
			foreach (KeyValuePair<Texture, Rect> draw in GUI.draws)
				Console.WriteLine("drawn " + draw.Key.name + " at (" + draw.Value.x + ", " + draw.Value.y + ") " + draw.Value.width + "x" + draw.Value.height);
		}
		else if (words[0] == "frames" && words.Count == 2)
		{
			for (int n = int.Parse(words[1]); n > 0 && !Application.quitting; n--)
				Application.Frame();
		}
		else if (words[0] == "add" && (words.Count == 3 || words.Count == 6))
			return Add(words);
		else if (words.Count < 2 || !new[] { "send", "move", "aim", "show" }.Contains(words[0]))
			return false;
		else if (missing != null)
			Console.WriteLine("no object " + missing);
		else if (words[0] == "show" && words.Count == 2)
			Show(Named(words[1]));
		else if (words[0] == "send" && words.Count == 3)
			Named(words[1]).SendMessage(words[2]);
		else if (words[0] == "move" && words.Count == 5)
			Named(words[1]).transform.position = Place(words, 2);
		else if (words[0] == "aim" && words.Count == 3)
			Named(words[1]).transform.LookAt(Named(words[2]).transform);
		else
			return false;
		return true;
	}

	// add OBJECT COMPONENT [x y z]: the component joins the object (made if there is none) and its
	// references are filled as a scene fills them.
	static bool Add(List<string> words)
	{
		Type kind = new[] { typeof(Fire), typeof(GameObject), typeof(AdmobVNTIS) }.SelectMany(a => a.Assembly.GetTypes())
			.FirstOrDefault(t => t.Name == words[2] && typeof(Component).IsAssignableFrom(t));
		if (kind == null)
		{
			Console.WriteLine("no component " + words[2]);
			return true;
		}
		GameObject go = Named(words[1]) ?? new GameObject(words[1]);
		if (words.Count == 6)
			go.transform.position = Place(words, 3);
		Wire(go.AddComponent(kind));
		return true;
	}

	static List<string> Words(string line)
	{
		List<string> words = new List<string>();
		string[] parts = line.Trim().Split('"');
		for (int i = 0; i < parts.Length; i++)
			if (i % 2 == 1)
				words.Add(parts[i]);
			else
				words.AddRange(parts[i].Split(' ', StringSplitOptions.RemoveEmptyEntries));
		return words;
	}

	static Vector3 Place(List<string> words, int at)
	{
		return new Vector3(float.Parse(words[at]), float.Parse(words[at + 1]), float.Parse(words[at + 2]));
	}

	// Any object of the scene by name, hidden or not.
	public static GameObject Named(string name)
	{
		return GameObject.loaded.FirstOrDefault(g => g.name == name);
	}

	static void Show(GameObject go)
	{
		Vector3 p = go.transform.position;
		Console.WriteLine(go.name + ": active " + go.activeSelf + ", tag " + go.tag + ", position (" + p.x + ", " + p.y + ", " + p.z + ")");
		foreach (Component c in go.components)
			Console.WriteLine("  " + State(c));
	}

	static string State(Component c)
	{
		string state = c.GetType().Name;
		if (c is Behaviour)
			state += ": enabled " + ((Behaviour)c).enabled;
		switch (c)
		{
			case Slider slider: return state + ", value " + slider.value;
			case Text text: return state + ", text \"" + text.text + "\"";
			case GUIText text: return state + ", text \"" + text.text + "\"";
			case Button button: return state + ", interactable " + button.interactable;
			case AudioSource source: return state + ", playing " + source.isPlaying;
			case Animation animation: return state + ", clip " + animation.playing;
			case ParticleEmitter emitter: return state + ": emit " + emitter.emit;
			case ParticleSystem system: return state + ": playing " + system.isPlaying;
			case Camera camera: return state + ", field of view " + camera.fieldOfView;
		}
		return state;
	}

	// The reference rule of the scenes: a Transform named bulletpostion... is the object's own, any
	// other the player's; a Rigidbody named bullet... is the enemy bullet prefab; every other empty
	// reference gets an object named OWNER.FIELD with the field's component (a blank asset for
	// textures and clips).
	static void Wire(Component script)
	{
		if (!(script is MonoBehaviour))
			return;
		GameObject player = GameObject.FindGameObjectsWithTag("Player").FirstOrDefault();
		foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			Type kind = field.FieldType;
			if (!typeof(UnityEngine.Object).IsAssignableFrom(kind) || field.GetValue(script) != null)
				continue;
			string name = script.name + "." + field.Name;
			object value = null;
			if (kind == typeof(Transform))
				value = field.Name.StartsWith("bulletpostion") ? script.transform : player != null ? player.transform : null;
			else if (kind == typeof(Rigidbody) && field.Name.StartsWith("bullet"))
				value = BulletPrefab();
			if (value == null && (kind == typeof(GameObject) || typeof(Component).IsAssignableFrom(kind)))
			{
				GameObject holder = Named(name) ?? new GameObject(name);
				value = kind == typeof(GameObject) ? holder : holder.GetComponent(kind) ?? holder.AddComponent(kind);
			}
			else if (value == null)
				value = Activator.CreateInstance(kind);
			if (value is Texture || value is AudioClip)
				((UnityEngine.Object)value).name = name;
			field.SetValue(script, value);
		}
	}

	static Rigidbody BulletPrefab()
	{
		if (bulletPrefab == null)
		{
			GameObject bullet = new GameObject("enemy bullet");
			GameObject.loaded.Remove(bullet);
			bulletPrefab = bullet.AddComponent<Rigidbody>();
			bullet.AddComponent<Collider>().radius = 0.1f;
			bullet.AddComponent<enemybulletcollider>();
		}
		return bulletPrefab;
	}

	static GameObject Make(string name, params Type[] kinds)
	{
		GameObject go = new GameObject(name);
		foreach (Type kind in kinds)
			go.AddComponent(kind);
		return go;
	}

	// An object with a sphere collider of radius 1, at a distance and bearing from the player's start.
	static GameObject Solid(string name, float distance, float bearing, bool trigger, params Type[] kinds)
	{
		GameObject go = Make(name, kinds);
		Collider collider = go.AddComponent<Collider>();
		collider.radius = 1;
		collider.isTrigger = trigger;
		go.transform.position = new Vector3(distance * Mathf.Sin(bearing * Mathf.Deg2Rad), 0, distance * Mathf.Cos(bearing * Mathf.Deg2Rad));
		return go;
	}

	// Fills the references of every script made so far, then hides the named objects.
	static void WireAll(params string[] hidden)
	{
		foreach (GameObject go in GameObject.loaded.ToArray())
			foreach (Component c in go.components.ToArray())
				Wire(c);
		foreach (string name in hidden)
			Named(name).SetActive(false);
	}

	static void Menu()
	{
		Make("Menu", typeof(Menu), typeof(AudioListener));
		Make("AdmobVNTISObject", typeof(AdmobVNTIS));
		Make("AdmobVNTISInterstitialObject", typeof(AdmobVNTIS_Interstitial));
		Make("addLoad", typeof(addLoad)).GetComponent<addLoad>().banner = GameObject.Find("AdmobVNTISObject");
		WireAll("Menu.g", "Menu.quit");
	}

	static void MissionSelect()
	{
		Make("Missions", typeof(Missions));
		Make("AdmobVNTISInterstitialObject", typeof(AdmobVNTIS_Interstitial));
		Make("addLoad2", typeof(addLoad2)).GetComponent<addLoad2>().interstitial = GameObject.Find("AdmobVNTISInterstitialObject");
		WireAll("Missions.mission22", "Missions.mission33");
	}

	// level1 has the ten enemies that GameOver waits for, level2 three more (Gameover2), level-3
	// three more again (gameover3): the first ten 80 units away, the others 100, all apart.
	static void Mission(int level)
	{
		GameObject player = Solid("FPSController", 0, 0, false, typeof(fpc), typeof(Fire));
		player.tag = "Player";
		Make("Main Camera", typeof(Camera)).tag = "MainCamera";
		Make("playerGunAndHandsAnimated", typeof(Animation));
		Make("GameOver", new[] { typeof(GameOver), typeof(Gameover2), typeof(gameover3) }[level - 1]);
		Make("PauseMenu", typeof(pauseMenu));
		Make("Radar", typeof(radarCheck));
		Make("AdmobVNTISInterstitialObject", typeof(AdmobVNTIS_Interstitial));
		Solid("mine", 10, 27, true, typeof(MineCollider)).tag = "mine";
		Solid("magnetic bomb", 10, 207, true, typeof(magneticbombcollider));
		Solid("[Barrel02] 1", 20, 45, false).tag = "barrel1";
		Solid("Old-timer bomb prefab", 20, 117, false).tag = "Bomb1";
		Solid("BenzinTank", 20, 261, false).tag = "bomb2";
		for (int i = 0; i < 7 + 3 * level; i++)
		{
			GameObject enemy = Solid(enemyNames[i], i < 10 ? 80 : 100, i < 10 ? 36 * i : 18 + 36 * (i - 10), false, typeof(AudioSource), typeof(Animation));
			enemy.tag = "Enemy1";
			if (enemyScripts[i] == typeof(enemytroop5) || enemyScripts[i] == typeof(enemytroop6))
				enemy.AddComponent<fixdptfly>();
			enemy.AddComponent(enemyScripts[i]);
		}
		WireAll("PauseMenu.resume", "PauseMenu.restart", "PauseMenu.mainMenu", "PauseMenu.panel");
		// The scene's value for the instance flag that lets these two show their interstitial.
		if (level == 2)
			GameObject.Find("GameOver").GetComponent<Gameover2>().addCheck = true;
		if (level == 3)
			GameObject.Find("GameOver").GetComponent<gameover3>().addCheck = true;
	}
}
