using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Test helpers: new starts of the game on the example's scenes, and the player's pointer.</summary>
public static class game
{
	public static string folder()
	{
		string d = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		Directory.CreateDirectory(d);
		return d;
	}

	/// <summary>A new start of the game with its progress in the given folder.</summary>
	public static perem start(string data)
	{
		UnityEngine.Random.seed = 5;
		return play.start(data);
	}

	public static perem start()
	{
		return start(folder());
	}

	/// <summary>
	/// Scene "1" after a new start, its scripts not started yet. Unless waves is set, the quota is
	/// spawned with enemies still out, so no wave comes and the level does not end.
	/// </summary>
	public static perem battle(bool waves = false)
	{
		perem per = start();
		Application.LoadLevel("1");
		play.frames(1);
		if (!waves)
		{
			find<spawn>("spawn").ksp2 = 1000;
			find<spawn>("spawn").ksp = 100;
		}
		return per;
	}

	public static T find<T>(string name) where T : Component
	{
		return GameObject.Find(name).GetComponent<T>();
	}

	/// <summary>An enemy of the first kind at x, y, started at level 1, standing still with the given hp.</summary>
	public static hero enemy(float x, float y, float hp)
	{
		GameObject o = (GameObject)UnityEngine.Object.Instantiate(find<spawn>("spawn").h1, new Vector3(x, y, 10), Quaternion.identity);
		hero h = o.GetComponent<hero>();
		h.speed = 0;
		h.hp = hp;
		play.frames(1);
		return h;
	}

	/// <summary>The pointer held on a world point of the battle.</summary>
	public static void hold(float x, float y)
	{
		Input.mousePosition = Camera.main.WorldToScreenPoint(new Vector3(x, y, 0));
		Input.buttons[0] = true;
	}

	public static int arrows(string name)
	{
		return Array.FindAll(GameObject.FindGameObjectsWithTag("arrow"), o => o.name == name + "(Clone)").Length;
	}

	public static GameObject shoot(GameObject prefab, float x, float y)
	{
		return (GameObject)UnityEngine.Object.Instantiate(prefab, new Vector3(x, y, 0), Quaternion.Euler(0, 0, 180));
	}
}
