// The start: it does the Unity player's part. There is no engine and no scene here, so it builds in
// code the objects that each screen holds, wires the scripts' public fields as a scene would, plays
// each job once as a player would and prints what the scripts show. A second run starts from what
// this one saved (PlayerPrefs.txt in the working folder).
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>The screens' objects, built as the scenes hold them; each is found by its script's name.</summary>
public static class Scenes
{
	/// <summary>
	/// Scene indices handed to Engine.Load, which stores them in Application.loadedLevel; level_1
	/// is also the index a restart is expected to ask for.
	/// </summary>
	public const int menu = 0, level_1 = 1, services = 2, levels = 3;

	/// <summary>An object with a sound and the given components; each public GameObject field of
	/// theirs gets a hidden object of its name, with a sound, as the scene links them.</summary>
	public static GameObject Make(string name, params Type[] types)
	{
		var g = new GameObject(name);
		g.AddComponent<AudioSource>();
		foreach (var type in types)
		{
			var component = g.AddComponent(type);
			// GetFields lists public fields only. Each linked object is made after its owner and
			// hidden, so Step skips it until a script turns it on, and Find, which returns the
			// first match by name, reaches the owner first.
			foreach (var field in type.GetFields().Where(f => f.FieldType == typeof(GameObject)))
			{
				var linked = Make(field.Name);
				linked.SetActive(false);
				field.SetValue(component, linked);
			}
		}
		return g;
	}

	public static void Menu()
	{
		// Load drops every object not kept by DontDestroyOnLoad and clears coroutines; the new
		// scripts' Start waits for the next Engine.Step.
		Engine.Load(menu);
		Make("aMAIN", typeof(aMAIN));
		Make("GoTo", typeof(GoTo));
		Make("NewVersion", typeof(NewVersion));
	}

	public static void Level()
	{
		Engine.Load(level_1);
		Make("Dist_cam", typeof(Dist_cam));
		Make("player", typeof(Collider)).tag = "Player";
		foreach (var coin in new[] { typeof(Collisions_5), typeof(Collisions_10), typeof(Collisions_20), typeof(Collisions_50), typeof(Collisions_100), typeof(Collisions_500) })
			Make(coin.Name, coin, typeof(Rigidbody), typeof(Collider));
		Make("Collisions_alm", typeof(Collisions_alm), typeof(Rigidbody), typeof(Renderer), typeof(Collider));
		Make("Collisions_mask", typeof(Collisions_mask), typeof(Collider));
		Make("Forward", typeof(Forward));
		Make("PartC", typeof(ParticleSystem), typeof(PartC));
		Make("Music_L1", typeof(Music_L1));
		var pauses = Make("Pauses", typeof(Pauses)).GetComponent<Pauses>();
		// Make hides every linked object, so the quiz and speedometer are switched on here to open
		// the level with them showing, the state a first pause press is expected to hide.
		pauses.quiss.SetActive(true);
		pauses.speedometr.SetActive(true);
		Make("Menu_Restart", typeof(Menu_Restart));
		foreach (var hud in new[] { typeof(Gui_Money), typeof(Gui_Distance), typeof(Gui_Distance_top), typeof(Gui_Quality), typeof(Gui_Stability) })
			Make(hud.Name, typeof(GUIText), hud);
	}

	public static void Services()
	{
		Engine.Load(services);
		foreach (var button in new[] { typeof(ServiceFriction), typeof(ServicePower), typeof(ServiceStability) })
			Make(button.Name, button);
		foreach (var label in new[] { typeof(Price_Frictions), typeof(Price_Power), typeof(Price_Stability), typeof(Level_Friction), typeof(Level_Power), typeof(Level_Stability) })
			Make(label.Name, typeof(Text), label);
		Make("Gui_Money", typeof(GUIText), typeof(Gui_Money));
	}

	public static void LevelSelect()
	{
		Engine.Load(levels);
		Make("Levels", typeof(Levels));
	}
}

public static class Program
{
	static GameObject Find(string name) { return GameObject.Find(name); }
	/// <summary>
	/// AudioSource.Play only counts, so this is the running total of plays on that object's sound
	/// since it was made.
	/// </summary>
	static int Played(GameObject g) { return g.GetComponent<AudioSource>().played; }
	static string Gui(string name)
	{
		var gui = Find(name).GetComponent<GUIText>();
		// Color is a record struct, so == compares all four channels and only an exact red adds
		// the word.
		return "\"" + gui.text + "\" size " + gui.fontSize + (gui.material.color == Color.red ? " red" : "");
	}
	static string Labels()
	{
		return string.Join(", ", new[] { "Price_Frictions", "Level_Friction", "Price_Power", "Level_Power", "Price_Stability", "Level_Stability" }
			.Select(n => n + " " + Find(n).GetComponent<Text>().text));
	}
	static string Cards(Levels screen)
	{
		return string.Join(" ", typeof(Levels).GetFields().Where(f => f.FieldType == typeof(GameObject) && ((GameObject)f.GetValue(screen)).activeSelf).Select(f => f.Name));
	}

	public static void Main()
	{
		Scenes.Menu();
		// This step runs every Start, among them aMAIN's load from PlayerPrefs; before it the
		// printed statics would still hold their defaults.
		Engine.Step();
		Console.WriteLine($"Main menu. Loaded: cash {aMAIN.money}, gems {aMAIN.almm}, record {aMAIN.money_dtop} m, music {aMAIN.musics_sw}, levels {aMAIN.levels}, levels_money {aMAIN.levels_money}");
		// Held before stepping because once the notice is destroyed Find no longer returns it;
		// Contains on the held object tells whether it is gone.
		var notice = Find("NewVersion");
		// One frame of three seconds: Start and Update run once and each waiting coroutine loses
		// three seconds of scaled time.
		Engine.Step(3);
		Console.WriteLine($"New-version notice after 3 s: {(Engine.objects.Contains(notice) ? "still up" : "removed")}");
		var menu = Find("GoTo").GetComponent<GoTo>();
		// DeclaringType keeps only the buttons GoTo declares and drops inherited methods such as
		// GetComponent and StartCoroutine.
		foreach (var button in typeof(GoTo).GetMethods().Where(m => m.DeclaringType == typeof(GoTo)))
		{
			menu.loading.SetActive(false);
			Application.openedURL = null;
			// Cleared before each button so the line shows only that button's effect;
			// Application.quit is never cleared, and clicks is a running total.
			Application.levelAsked = null;
			button.Invoke(menu, null);
			// Read straight after the click, before the one-second frame lets any delayed routine
			// run.
			var shown = menu.loading.activeSelf;
			Engine.Step(1);
			Console.WriteLine($"  {button.Name}: clicks {Played(menu.click)}, loading {shown}, then link {Application.openedURL ?? "-"}, screen {Application.levelAsked ?? "-"}, quit {Application.quit}");
		}

		// aMAIN, marked by DontDestroyOnLoad in its Start, survives the load, so the values loaded
		// on the menu carry on and its Start does not run again.
		Scenes.Level();
		Engine.Step();
		Console.WriteLine($"Level 1. Music played {Played(Find("Music_L1"))}");
		Find("Forward").SendMessage("OnMouseDown");
		// Dist_cam took x 0 as its start in the step before, so this step's Update gives cd =
		// (int)137.6 = 137.
		Find("Dist_cam").GetComponent<Transform>().position = new Vector3(137.6f, 0, 0);
		Engine.Step();
		Console.WriteLine($"  Forward held: exhaust emits {Find("PartC").GetComponent<ParticleSystem>().enableEmission}; camera moved 137.6: {Gui("Gui_Distance")}");
		var player = Find("player").GetComponent<Collider>();
		foreach (var name in new[] { "Collisions_5", "Collisions_10", "Collisions_20", "Collisions_50", "Collisions_100", "Collisions_500", "Collisions_alm", "Collisions_mask" })
		{
			var thing = Find(name);
			Engine.Touch(thing, player);
			// Collisions_mask has no Rigidbody, so the null-conditional yields null and "no" is
			// printed.
			Console.WriteLine($"  Touched {name}: sound {Played(thing)}, pushed up {thing.GetComponent<Rigidbody>()?.force.y.ToString() ?? "no"}, cash {aMAIN.money}, gems {aMAIN.almm}");
		}
		var gem = Find("Collisions_alm");
		// Touch sends OnTriggerEnter only while the thing's collider is enabled, so these second
		// touches show whether the first turned off a second count.
		Engine.Touch(Find("Collisions_5"), player);
		Engine.Touch(gem, player);
		Console.WriteLine($"  Touched Collisions_5 and Collisions_alm again: cash {aMAIN.money}, gems {aMAIN.almm}");
		Engine.Step(1);
		// Counting by name leaves out the gem and the mask, which share the prefix.
		Console.WriteLine($"  After 1 s: coins left {Engine.objects.Count(g => g.name.StartsWith("Collisions_") && g.name != "Collisions_alm" && g.name != "Collisions_mask")}; gem kept {Engine.objects.Contains(gem)}, shown {gem.GetComponent<Renderer>().enabled}, explosion {gem.GetComponent<Collisions_alm>().explodes.activeSelf}");
		foreach (var name in new[] { "Gui_Money", "Gui_Distance", "Gui_Distance_top", "Gui_Quality" })
			Console.WriteLine($"  {name}: {Gui(name)}");
		var pauses = Find("Pauses").GetComponent<Pauses>();
		for (var press = 0; press < 2; press++)
		{
			Find("Pauses").SendMessage("OnMouseDown");
			Engine.Step();
			// GetInt falls back to 0, so a record never written reads 0.
			Console.WriteLine($"  Pause pressed: clicks {Played(pauses.click)}, pause screen {pauses.pausesbg.activeSelf}, quiz {pauses.quiss.activeSelf}, speedometer {pauses.speedometr.activeSelf}, time {Time.timeScale}, paused {aMAIN.paused}, saved record {PlayerPrefs.GetInt("money_dtop")} m");
		}
		Find("Forward").SendMessage("OnMouseUp");
		Engine.Step();
		Console.WriteLine($"  Forward released: exhaust emits {Find("PartC").GetComponent<ParticleSystem>().enableEmission}");
		// No frame follows, so the line shows only what the press did at once.
		Find("Menu_Restart").SendMessage("OnMouseDown");
		Console.WriteLine($"  Restart: clicks {Played(Find("Menu_Restart").GetComponent<Menu_Restart>().click)}, time {Time.timeScale}, paused {aMAIN.paused}, loads screen {Application.levelAsked}");

		Scenes.Services();
		// aMAIN, made first and never unloaded, stays at the head of Engine.objects, so in each
		// Step its Update carries out any purchase flag before the later-made labels update in
		// that frame.
		Engine.Step();
		Console.WriteLine($"Services. {Gui("Gui_Money")}; {Labels()}");
		foreach (var name in new[] { "ServiceFriction", "ServicePower", "ServiceStability" })
		{
			Find(name).SendMessage("OnMouseDown");
			Engine.Step();
			Console.WriteLine($"  {name} pressed: sound {Played(Find(name))}, {Gui("Gui_Money")}; {Labels()}");
		}

		// Finishing a level is not in these scripts: the host stands in for a finished level 1.
		aMAIN.levels = Math.Max(aMAIN.levels, 3);
		Scenes.LevelSelect();
		Engine.Step();
		var screen = Find("Levels").GetComponent<Levels>();
		Console.WriteLine($"Level select (levels {aMAIN.levels}, gems {aMAIN.almm}): {Cards(screen)}");
		// The cast gives every tuple an Action element. Where is lazy, so each buy card's
		// activeSelf is read only when its turn comes, after the buys and frames before it.
		foreach (var buy in new[] { (screen.buy_2, (Action)screen.Level_Up_2), (screen.buy_3, screen.Level_Up_3), (screen.buy_4, screen.Level_Up_4) }.Where(b => b.Item1.activeSelf))
		{
			buy.Item2();
			Engine.Step();
			Console.WriteLine($"  {buy.Item2.Method.Name}: clicks {Played(screen.click)}, gems {aMAIN.almm}, levels_money {aMAIN.levels_money}");
		}
		// A fresh Levels object runs its Start again, reading aMAIN's statics as the purchases
		// left them.
		Scenes.LevelSelect();
		Engine.Step();
		Console.WriteLine($"Level select loaded again: {Cards(Find("Levels").GetComponent<Levels>())}");
	}
}
