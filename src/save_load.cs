/*
 * Stores perem's values in scores.dat under persistentDataPath with BinaryFormatter: Start loads
 * once per session, while entering scene "4" and quitting both save. A missing file is created
 * with starting values and then read back. Save and Load copy fields one by one through a
 * ScoreData instance, so a field added to perem must also be added to ScoreData and to both copy
 * lists.
 */
using UnityEngine;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;


/// <summary>
/// Mirrors perem's saved fields; dop_gold and loaded are not included.
/// </summary>
[System.Serializable]
class ScoreData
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
	public int s2;
	public int s3;
	public int s4;
	public int gold;
	public int lvl_game;
	public string lang;


	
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


	public autoat [] aut = new autoat[6];
}
/// <summary>
/// Resolves only ScoreData, autoat and autoat[] by type name, ignoring the assembly name, and
/// throws SerializationException for any other type in the stream.
/// </summary>
sealed class ScoreDataBinder : SerializationBinder
{
	public override System.Type BindToType(string assemblyName, string typeName)
	{
		if (typeName == "ScoreData")
			return typeof(ScoreData);
		if (typeName == "autoat")
			return typeof(autoat);
		if (typeName == "autoat[]")
			return typeof(autoat[]);
		throw new SerializationException("Unexpected type in save file: " + typeName);
	}
}
public class save_load : MonoBehaviour
{
	/// <summary>
	/// Set in Start from the persistent perem; Save and Load read and write it directly.
	/// </summary>
	perem per;
	ScoreData data = new ScoreData();
	bool saved;
	void Start()
	{
		// Extra copies tagged "svl" from later scene loads destroy themselves.
		if (GameObject.FindGameObjectsWithTag("svl").Length>1)
			Destroy(gameObject);
		per = GameObject.Find("peremennie").GetComponent<perem>();
		// perem.loaded survives scene loads along with perem, so the file is read only on the
		// first start.
		if (!per.loaded)
		Load();
		DontDestroyOnLoad(gameObject);
	}
	void OnApplicationQuit() {
		Save();
	}
	void Update()
	{ 
		// saved makes this write once per visit to scene "4" and is cleared in any other scene.
		if (Application.loadedLevelName == "4"&&!saved){
			Save();
			saved = true;
		}
		if (Application.loadedLevelName != "4")
			saved = false;
	}
	public void Save()
	{
		BinaryFormatter bf = new BinaryFormatter();
		FileStream file = File.OpenWrite (Application.persistentDataPath + "/scores.dat"); 
	
		data.attak_str = per.attak_str;
		data.attak_speed = per.attak_speed;
		data.hp = per.hp;
		data.spawn_str = per.spawn_str;
		data.koef_attak = per.koef_attak;
		data.koef_hp = per.koef_hp;
		data.speed = per.speed;
		data.s2_vost = per.s2_vost;
		data.s3_vost = per.s3_vost;
		data.s4_vost = per.s4_vost;
		data.s2_burn = per.s2_burn;
		data.s3_slow = per.s3_slow;
		data.s4_bomb = per.s4_bomb;
		data.tolchok = per.tolchok;
		data.probivanie = per.probivanie;
		data.tripl = per.tripl;
		data.piatiribl = per.piatiribl;
		data.s2 = per.s2;
		data.s3 = per.s3;
		data.s4 = per.s4;
		// Assigns the array reference, so data and per share the same autoat objects.
		data.aut = per.aut;
		data.lvl_hp = per.lvl_hp;
		data.lvl_str = per.lvl_str;
		data.lvl_speed = per.lvl_speed;
		data.lvl_probiv = per.lvl_probiv;
		data.lvl_tolchok = per.lvl_tolchok;
		data.lvl_trip = per.lvl_trip;
		data.lvl_piat = per.lvl_piat;
		data.lvl_og_kol = per.lvl_og_kol;
		data.lvl_led = per.lvl_led;
		data.lvl_bomb_kol = per.lvl_bomb_kol;
		data.lvl_og_speed = per.lvl_og_speed;
		data.lvl_og_str = per.lvl_og_str;
		data.lvl_led_speed = per.lvl_led_speed;
		data.lvl_led_str = per.lvl_led_str;
		data.lvl_bomb_speed = per.lvl_bomb_speed;
		data.lvl_bomb_str = per.lvl_bomb_str;
		data.gold = per.gold;
		data.lvl_game = per.lvl_game;
		data.lang = per.lang;

		// data is one field reused across saves, and every saved value is overwritten just above
		// before writing.
		bf.Serialize(file, data);
		file.Close();
	}
	/// <summary>
	/// Only logs when the save file exists.
	/// </summary>
	public void asd()
	{
		if (File.Exists(Application.persistentDataPath + "/scores.dat"))
		{
		Debug.Log("asdasd");
		}
	}
	public void Load()
	{
		FileStream file;
		BinaryFormatter bf = new BinaryFormatter();
		bf.Binder = new ScoreDataBinder();
		// Set first so later save_load Starts in this session do not load again.
		per.loaded = true;

		if (File.Exists(Application.persistentDataPath + "/scores.dat"))
		{
			file = File.Open(Application.persistentDataPath + "/scores.dat", FileMode.Open);


			// Deserialization goes through ScoreDataBinder, so a file naming any other type throws
			// here.
			data = (ScoreData)bf.Deserialize(file);
			file.Close();
			per.attak_str = data.attak_str;
			per.attak_speed = data.attak_speed;
			per.hp = data.hp;
			per.spawn_str = data.spawn_str;
			per.koef_attak = data.koef_attak;
			per.koef_hp = data.koef_hp;
			per.speed = data.speed;
			per.s2_vost = data.s2_vost;
			per.s3_vost = data.s3_vost;
			per.s4_vost = data.s4_vost;
			per.s2_burn = data.s2_burn;
			per.s3_slow = data.s3_slow;
			per.s4_bomb = data.s4_bomb;
			per.tolchok = data.tolchok;
			per.probivanie = data.probivanie;
			per.tripl = data.tripl;
			per.piatiribl = data.piatiribl;
			per.s2 = data.s2;
			per.s3 = data.s3;
			per.s4 = data.s4;
			per.aut = data.aut;
			per.lvl_hp = data.lvl_hp;
			per.lvl_str = data.lvl_str;
			per.lvl_speed = data.lvl_speed;
			per.lvl_probiv = data.lvl_probiv;
			per.lvl_tolchok = data.lvl_tolchok;
			per.lvl_trip = data.lvl_trip;
			per.lvl_piat = data.lvl_piat;
			per.lvl_og_kol = data.lvl_og_kol;
			per.lvl_led = data.lvl_led;
			per.lvl_bomb_kol = data.lvl_bomb_kol;
			per.lvl_og_speed = data.lvl_og_speed;
			per.lvl_og_str = data.lvl_og_str;
			per.lvl_led_speed = data.lvl_led_speed;
			per.lvl_led_str = data.lvl_led_str;
			per.lvl_bomb_speed = data.lvl_bomb_speed;
			per.lvl_bomb_str = data.lvl_bomb_str;
			per.gold = data.gold;
			per.lvl_game = data.lvl_game;
			per.lang = data.lang;
		}
		else
		{
			// With no file, a new one is created and filled with starting values: attack strength
			// 2, attack interval 0.5, hp 50, all upgrade levels 1, gold 0, game level 1.
			file = File.Create(Application.persistentDataPath + "/scores.dat");
			
			data.attak_str = 2;
			data.attak_speed = 0.5f;
			data.hp = 50;
			data.spawn_str = 1;
			data.koef_attak = 1;
			data.koef_hp = 1;
			data.speed = 1;
			data.s2_vost = 1;
			data.s3_vost = 1;
			data.s4_vost = 1;
			data.s2_burn = 0.2f;
			data.s3_slow = 0.5f;
			data.s4_bomb = 0.5f;
			data.tolchok = 0.2f;
			data.probivanie = 0.2f;
			data.tripl = 0.2f;
			data.piatiribl = 0.2f;
			data.s2 = 10;
			data.s3 = 10;
			data.s4 = 10;
			// Each of the six slots gets autoat defaults: speed 1, strength 1, angle -90, not
			// built.
			for (int i = 0;i<data.aut.Length;i++)
				data.aut[i] = new autoat();

			data.lvl_hp = 1;
			data.lvl_str = 1;
			data.lvl_speed = 1;
			data.lvl_probiv = 1;
			data.lvl_tolchok = 1;
			data.lvl_trip = 1;
			data.lvl_piat = 1;
			data.lvl_og_kol = 1;
			data.lvl_led = 1;
			data.lvl_bomb_kol = 1;
			data.lvl_og_speed = 1;
			data.lvl_og_str = 1;
			data.lvl_led_speed = 1;
			data.lvl_led_str = 1;
			data.lvl_bomb_speed = 1;
			data.lvl_bomb_str = 1;
			data.gold = 0;
			data.lvl_game = 1;
			// The system language's code replaces this fallback when SmartLocalization supports
			// it.
			data.lang = "en";
		
				SmartLocalization.LanguageManager SmartLocalizationTranslations = SmartLocalization.LanguageManager.Instance;
				// Retrieve System Language.
				string loadLanguage = SmartLocalizationTranslations.GetSystemLanguageEnglishName();
				// Check if Language is supported in project.
				if (SmartLocalizationTranslations.IsLanguageSupportedEnglishName(loadLanguage))
				{
					data.lang = SmartLocalizationTranslations.GetSupportedSystemLanguage().languageCode;
					
				}
		
			bf.Serialize(file, data);
			file.Close();
			// The second call finds the file just written and takes the read branch, copying these
			// defaults into perem.
			Load();
		}
	}
}
