/*
 * Holds shared game state and upgrade values on one object kept across scene loads; other scripts
 * reach it by finding "peremennie", and save_load copies its fields to and from disk.
 */
using UnityEngine;

/// <summary>
/// Serializable so the six slots can be written inside the BinaryFormatter save.
/// </summary>
[System.Serializable]
public class autoat
{
	public float attak_speed =1;
	public float attak_str =1;
	public float angle = -90;
	public bool build;
}
public class perem : MonoBehaviour
{
	public float attak_str;
	public float attak_speed;
	public float hp;
	public float spawn_str;
	public float koef_attak;
	public float koef_hp;
	public float speed;
	public float s2_vost;
	public float s3_vost;
	public float s4_vost;
	public float s2_burn;
	public float s3_slow;
	public float s4_bomb;
	public float tolchok;
	public float probivanie;
	public float tripl;
	public float piatiribl;
	public float dop_gold;
	public int s2;
	public int s3;
	public int s4;
	public int gold;
	public int lvl_game;
	public bool loaded;
	public string lang;

	public autoat [] aut = new autoat[6];

	// Use this for initialization
	void Start () {
		// When a reloaded scene adds a second object tagged "perem", its Start sees two and
		// destroys it, keeping the one already carried over.
		if (GameObject.FindGameObjectsWithTag("perem").Length>1)
		Destroy(gameObject);
		DontDestroyOnLoad(gameObject);

	}

	public int lvl_hp;
	public int lvl_str;
	public int lvl_speed;
	public int lvl_probiv;
	public int lvl_tolchok;
	public int lvl_trip;
	public int lvl_piat;
	public int lvl_og_kol;
	public int lvl_led;
	public int kol;
	public int lvl_bomb_kol;
	public int lvl_og_speed;
	public int lvl_og_str;
	public int lvl_led_speed;
	public int lvl_led_str;
	public int lvl_bomb_speed;
	public int lvl_bomb_str;
}
