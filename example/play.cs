/*
 * Plays the game without a window by setting the mouse position and button on Input and advancing
 * the engine in fixed frames. It goes through the title, language, ad, shop, turret and battle
 * scenes and prints what shows on screen. start must run before any other helper, because it
 * resets the engine, sets the progress folder and loads scene "0". The later helpers find scene
 * objects by name, so each one needs the scene it expects to be loaded already. run ends by
 * quitting the engine and printing the size of scores.dat in that folder.
 */
using System;
using System.IO;
using UnityEngine;

/// <summary>
/// The start: the engine's host part. Loads the first scene and plays the run with the input a
/// player would give, printing what the player would see. Progress goes to the folder given on the
/// command line, else ./save, so a second run goes on from the first.
/// </summary>
public static class play
{
	/// <summary>
	/// This is the fixed step per frame, so 60 frames make one second: battle prints n / 60 as
	/// seconds and acts every 600 frames, which is 10 s.
	/// </summary>
	public const float dt = 1 / 60f;

	public static void Main(string[] args)
	{
		// With no argument, progress goes to a "save" folder under the current directory.
		run(args.Length > 0 ? args[0] : Path.Combine(Directory.GetCurrentDirectory(), "save"));
	}

	/// <summary>A new start with its progress in the given folder: the splash scene after one frame.</summary>
	public static perem start(string data)
	{
		// The folder is created and persistentDataPath is set after the reset and before scene "0"
		// loads, so that scene already sees the new path.
		Directory.CreateDirectory(data);
		Engine.reset();
		Application.persistentDataPath = data;
		scenes.register();
		Engine.load("0");
		// One frame lets the objects of scene "0" come into being, so the Find below can get
		// "peremennie".
		frames(1);
		return GameObject.Find("peremennie").GetComponent<perem>();
	}

	public static void run(string data)
	{
		perem per = start(data);
		Console.WriteLine("start: level " + per.lvl_game + ", gold " + per.gold + ", language " + per.lang);
		// This is a click in the middle of the screen, right after the start.
		press(new Vector3(Screen.width / 2, Screen.height / 2, 0));
		title();
		click("language");
		// The other of "ru" and "en" is picked from the current language, so every run switches
		// it.
		click(per.lang == "ru" ? "en" : "ru");
		Console.WriteLine("language " + per.lang + ": " + text("t1") + " / " + text("t2") + " / " + GameObject.Find("caption").GetComponent<UnityEngine.UI.Text>().text);
		foreach (string n in new[] { "show_banner", "hide_banner", "margin", "margin_align", "rules", "interstitial" })
			click(n);
		Console.WriteLine("banner text: " + GameObject.Find("show_banner").GetComponent<GUIText>().text);
		click("play");
		shop(false);
		click("back");
		title();
		click("turrets");
		turrets(per);
		click("back");
		shop(false);
		click("play");
		battle();
		shop(true);
		Engine.quit();
		Console.WriteLine("saved " + data + "/scores.dat (" + new FileInfo(data + "/scores.dat").Length + " bytes): level " + per.lvl_game + ", gold " + per.gold);
	}

	public static void frames(int n)
	{
		for (int i = 0; i < n; i++)
			Engine.step(dt);
	}

	/// <summary>A click at p, in pixels from the bottom left: one frame down, one frame up.</summary>
	public static void press(Vector3 p)
	{
		// Down and up happen in separate frames, so scripts that read the button each frame see
		// both the press and the release.
		Input.mousePosition = p;
		Input.buttons[0] = true;
		frames(1);
		Input.buttons[0] = false;
		frames(1);
	}

	public static Vector3 screen(GameObject o)
	{
		return Camera.main.WorldToScreenPoint(o.transform.position);
	}

	public static void click(string name)
	{
		press(screen(GameObject.Find(name)));
	}

	public static string text(string name)
	{
		return GameObject.Find(name).GetComponent<TextMesh>().text;
	}

	static void title()
	{
		Console.WriteLine("scene " + Application.loadedLevelName + " (title)");
		frames(2);
		Console.WriteLine("buttons: " + text("t1") + ", " + text("t2"));
	}

	static void shop(bool buy)
	{
		Console.WriteLine("scene " + Application.loadedLevelName + " (shop)");
		frames(2);
		perem per = GameObject.Find("peremennie").GetComponent<perem>();
		but_menu bm = GameObject.Find("menushka").GetComponent<but_menu>();
		Console.WriteLine(text("uroven") + ", gold " + text("chetire_gold"));
		Console.WriteLine("shown: " + shown());
		foreach (string n in scenes.upgrades)
		{
			click(n);
			Console.WriteLine(n + ": " + shown());
			int price = bm.gold;
			// The "hp" upgrade is tried even when buy is false. A price of 0 ends the loop.
			while ((buy || n == "hp") && price > 0)
			{
				int had = per.gold;
				click("buy");
				Console.WriteLine("  buy for " + price + ": " + (per.gold < had ? "bought, " + text("tx1") + ", gold " + per.gold : "not enough gold (" + per.gold + ")"));
				// If gold did not drop, the purchase failed. For example, with price 50 and gold
				// 30, gold stays 30, and without this break the loop would never end.
				if (per.gold == had)
					break;
				price = bm.gold;
			}
		}
	}

	static string shown()
	{
		return text("tx3") + "; " + text("tx1") + "; " + text("tx2") + "; price " + text("tx4");
	}

	/// <summary>Builds the lowest free slot and drags its arrow down, turning it as far as it goes.</summary>
	public static void turrets(perem per)
	{
		Console.WriteLine("scene " + Application.loadedLevelName + " (turrets)");
		frames(2);
		// The index b in per.aut is also used as the index among the objects tagged "slot".
		int b = Array.FindLastIndex(per.aut, a => !a.build);
		if (b < 0)
			return;
		GameObject slot = GameObject.FindGameObjectsWithTag("slot")[b];
		press(screen(slot));
		click("ok");
		frames(1);
		Input.mousePosition = screen(slot.transform.Find("strelka/arrow").gameObject);
		Input.buttons[0] = true;
		// With the button held, the pointer moves 10 px down in each of 12 frames, which is a 120
		// px drag.
		for (int i = 0; i < 12; i++)
		{
			frames(1);
			Input.mousePosition = Input.mousePosition - new Vector3(0, 10, 0);
		}
		Input.buttons[0] = false;
		frames(1);
		Console.WriteLine("slot " + b + " built, turned to " + slot.transform.rotation.eulerAngles.z);
	}

	/// <summary>Holds the pointer on the enemy nearest the wall, and now and then picks a special arrow.</summary>
	static void battle()
	{
		Console.WriteLine("scene " + Application.loadedLevelName + " (battle)");
		frames(1);
		stena st = GameObject.Find("stena2").GetComponent<stena>();
		spawn sp = GameObject.Find("spawn").GetComponent<spawn>();
		zarad z = GameObject.Find("zarad_menu").GetComponent<zarad>();
		GameObject turret = GameObject.Find("autoattak(Clone)");
		if (turret != null)
			Console.WriteLine("turret at " + turret.transform.position + ", turned to " + turret.transform.rotation.eulerAngles.z);
		int n = 0;
		string result = null;
		// The loop stops when the scene is no longer "1", or after 36000 frames, which is 600 s.
		while (Application.loadedLevelName == "1" && n < 60 * 600)
		{
			n++;
			// Every 10 s, until there is a result, the pointer is released for a frame and a
			// special button is clicked. At n = 600 this is b3, at 1200 it is b4 and at 1800 it is
			// b2.
			if (n % 600 == 0 && result == null)
			{
				Input.buttons[0] = false;
				frames(1);
				click("b" + (2 + n / 600 % 3));
				Console.WriteLine(string.Format("{0} s: wall {1}, spawned {2}, killed {3}, bonus gold {4}, charges {5} {6} {7}, {8}",
					n / 60, st.hp, sp.ksp2, sp.ksp2 - sp.ksp, text("gold"), z.k2, z.k3, z.k4, text("ping")));
				if (GameObject.Find("turret_arrow(Clone)") != null)
					Console.WriteLine("turret arrow at " + GameObject.Find("turret_arrow(Clone)").transform.position);
			}
			GameObject target = null;
			// The target is the enemy with the smallest x.
			foreach (GameObject e in GameObject.FindGameObjectsWithTag("enamy"))
				if (target == null || e.transform.position.x < target.transform.position.x)
					target = e;
			Input.buttons[0] = target != null;
			if (target != null)
				Input.mousePosition = screen(target);
			frames(1);
			if (result == null && Application.loadedLevelName == "1")
			{
				// Win is checked before lose. Each counts as shown once its z rises above -100.
				result = GameObject.Find("win").transform.position.z > -100 ? "won" : GameObject.Find("lose").transform.position.z > -100 ? "lost" : null;
				if (result != null)
					Console.WriteLine(string.Format("level {0} after {1} s: wall {2}, spawned {3}, killed {4}, bonus gold {5}", result, n / 60, st.hp, sp.ksp2, sp.ksp2 - sp.ksp, text("gold")));
			}
		}
		// The button is released so that it is not still held down in whatever scene comes next.
		Input.buttons[0] = false;
	}
}
