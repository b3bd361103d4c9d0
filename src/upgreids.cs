/*
 * Drives one upgrade-shop button, drawn as an invisible GUI button over this object's sprite.
 * Buttons numbered 1–16 fill the shared but_menu panel with an icon, current and next values, a
 * localized description and a price, read from the perem store. Button 100 buys whatever was last
 * shown: it checks the gold, applies the stat step, raises that upgrade's level and redraws the
 * panel. The buy branch depends on the panel having been filled by an earlier description click.
 */
using UnityEngine;
using SmartLocalization;

public class upgreids : MonoBehaviour {
	private LanguageManager lm; // локализация
	public GameObject sound; 
	/// <summary>
	/// 1 to 16 show one upgrade's description and 100 buys; any other value only plays the click
	/// sound.
	/// </summary>
	public int numb; // номер улучшения (обработчик нажатия)
	private but_menu bm; // скрипт кнопки улучшений для отображения текста
	private perem per; // скрипт с перемнными хранения улучшений

	// Use this for initialization
	void Start () {
		lm = LanguageManager.Instance; // язык
		bm = GameObject.Find ("menushka").GetComponent<but_menu>();
		per = GameObject.Find ("peremennie").GetComponent<perem>();
	}

	/// <summary>
	/// Every nX method follows this pattern. The icon stored in bm.a is found by name, and that
	/// name is later the key the buy branch matches on. The price grows linearly with the upgrade
	/// level; for example lvl_hp 2 gives 125 + 250 = 375.
	/// </summary>
	public void n1(){ // описание первого улучшения - ХП
		bm.a = GameObject.Find ("hp"); // определяем значек, который отображен сейчас
		bm.t1 = lm.GetTextValue ("thislvl") + ": " + per.hp.ToString(); // текущее значение улучшения
		bm.t2 = lm.GetTextValue ("nextlvl") + ": " + (per.hp + 5).ToString(); // значение улучшения на следующем уровне
		bm.t3 = lm.GetTextValue ("caltlehp"); // описание
		bm.gold = 125 + 125 * per.lvl_hp; // сколько стоит улучшение
	}
	private void n2(){
		bm.a = GameObject.Find ("sila");
		bm.t1 = lm.GetTextValue ("thislvl") + ": " + conv (per.attak_str);
		bm.t2 = lm.GetTextValue ("nextlvl") + ": " + conv (per.attak_str + 0.05f);
		bm.t3 = lm.GetTextValue ("attakstr");
		bm.gold = 125 + 125 * per.lvl_str;
	}
	private void n3(){
		bm.a = GameObject.Find ("skor");
		// attak_speed holds a period, so the player sees its inverse as a rate; for example 0.5
		// shows as 2 and the next level as 2.1.
		bm.t1 = lm.GetTextValue ("thislvl") + ": " + conv(1 / per.attak_speed).ToString();
		bm.t2 = lm.GetTextValue ("nextlvl") + ": " + conv(1 / per.attak_speed + 0.1f).ToString();
		bm.t3 = lm.GetTextValue ("attakspeed");
		bm.gold = 125 + 125 * per.lvl_speed;
	}
	private void n4(){
		bm.a = GameObject.Find ("ottalk");
		bm.t1 = lm.GetTextValue ("thislvl") + ": " + conv (per.tolchok).ToString();
		bm.t2 = lm.GetTextValue ("nextlvl") + ": " + conv (per.tolchok + 0.05f).ToString();
		bm.t3 = lm.GetTextValue ("tolchok");
		bm.gold = 125 + 125 * per.lvl_tolchok;
	}
	private void n5(){
		bm.a = GameObject.Find ("probiv");
		bm.t1 = lm.GetTextValue ("thislvl") + ": " + conv (per.probivanie).ToString();
		bm.t2 = lm.GetTextValue ("nextlvl") + ": " + conv (per.probivanie + 0.05f).ToString();
		bm.t3 = lm.GetTextValue ("probiv");
		// At level 1 the price jumps to a fixed 3000; from level 2 on it is linear again, so level
		// 2 costs 500.
		if (per.lvl_probiv == 1){
			bm.gold = 3000;
		}else{
			bm.gold = 250 + 125 * per.lvl_probiv;
		}
	}
	private void n6(){
		bm.a = GameObject.Find ("tri");
		bm.t1 = lm.GetTextValue ("thislvl") + ": " + conv (per.tripl).ToString();
		bm.t2 = lm.GetTextValue ("nextlvl") + ": " + conv (per.tripl + 0.025f).ToString();
		bm.t3 = lm.GetTextValue ("tri");
		// Same shape as n5: a fixed 8000 at level 1, then 500 + 250 per level.
		if (per.lvl_trip == 1){
			bm.gold = 8000;
		}else{
			bm.gold = 500 + 250 * per.lvl_trip;
		}
	}
	private void n7(){
		bm.a = GameObject.Find ("piat");
		bm.t1 = lm.GetTextValue ("thislvl") + ": " + conv (per.piatiribl).ToString();
		bm.t2 = lm.GetTextValue ("nextlvl") + ": " + conv (per.piatiribl + 0.025f).ToString();
		bm.t3 = lm.GetTextValue ("piat");
		// A fixed 20000 at level 1, then 500 + 350 per level.
		if (per.lvl_piat == 1){
			bm.gold = 20000;
		}else{
			bm.gold = 500 + 350 * per.lvl_piat;
		}
	}
	private void n8(){
		bm.a = GameObject.Find ("og_kol");
		// Counter-type upgrades show the raw integer and gain exactly 1 per level, without conv
		// rounding.
		bm.t1 = lm.GetTextValue ("thislvl") + ": " + per.s2;
		bm.t2 = lm.GetTextValue ("nextlvl") + ": " + (per.s2 + 1);
		bm.t3 = lm.GetTextValue ("og_kol");
		bm.gold = 100 + 150 * per.lvl_og_kol;
	}
	private void n9(){
		bm.a = GameObject.Find ("bomb_kol");
		bm.t1 = lm.GetTextValue ("thislvl") + ": " + per.s4;
		bm.t2 = lm.GetTextValue ("nextlvl") + ": " + (per.s4 + 1);
		bm.t3 = lm.GetTextValue ("bomb_kol");
		bm.gold = 100 + 150 * per.lvl_bomb_kol;
	}
	private void n10(){
		bm.a = GameObject.Find ("ice_kol");
		bm.t1 = lm.GetTextValue ("thislvl") + ": " + per.s3;
		bm.t2 = lm.GetTextValue ("nextlvl") + ": " + (per.s3 + 1);
		bm.t3 = lm.GetTextValue ("ice_kol");
		bm.gold = 100 + 150 * per.lvl_led;
	}
	private void n11(){
		bm.a = GameObject.Find ("bomb_time");
		// s4_vost is a period shown as a rate, as in n3, but with a 0.05 step.
		bm.t1 = lm.GetTextValue ("thislvl") + ": " + conv (1 / per.s4_vost).ToString();
		bm.t2 = lm.GetTextValue ("nextlvl") + ": " + conv (1 / per.s4_vost + 0.05f).ToString();
		bm.t3 = lm.GetTextValue ("bomb_time");
		bm.gold = 125 + 125 * per.lvl_bomb_speed;
	}
	private void n12(){
		bm.a = GameObject.Find ("bomb_str");
		bm.t1 = lm.GetTextValue ("thislvl") + ": " + conv (per.s4_bomb);
		bm.t2 = lm.GetTextValue ("nextlvl") + ": " + conv (per.s4_bomb + 0.05f);
		bm.t3 = lm.GetTextValue ("bomb_str");
		bm.gold = 125 + 125 * per.lvl_bomb_str;
	}
	private void n13(){
		bm.a = GameObject.Find ("og_time");
		bm.t1 = lm.GetTextValue ("thislvl") + ": " + conv (1 / per.s2_vost).ToString();
		bm.t2 = lm.GetTextValue ("nextlvl") + ": " + conv (1 / per.s2_vost + 0.05f).ToString();
		bm.t3 = lm.GetTextValue ("bomb_time");
		bm.gold = 125 + 125 * per.lvl_og_speed;
	}
	private void n14(){
		bm.a = GameObject.Find ("og_str");
		bm.t1 = lm.GetTextValue ("thislvl") + ": " + conv (per.s2_burn);
		bm.t2 = lm.GetTextValue ("nextlvl") + ": " + conv (per.s2_burn + 0.05f);
		bm.t3 = lm.GetTextValue ("og_str");
		bm.gold = 125 + 125 * per.lvl_og_str;
	}
	private void n15(){
		bm.a = GameObject.Find ("ice_time");
		bm.t1 = lm.GetTextValue ("thislvl") + ": " + conv (1 / per.s3_vost).ToString();
		bm.t2 = lm.GetTextValue ("nextlvl") + ": " + conv (1 / per.s3_vost + 0.05f).ToString();
		bm.t3 = lm.GetTextValue ("bomb_time");
		bm.gold = 125 + 125 * per.lvl_led_speed;
	}
	private void n16(){
		bm.a = GameObject.Find ("ice_str");
		// s3_slow is also shown inverted, with a 0.1 step per level.
		bm.t1 = lm.GetTextValue ("thislvl") + ": " + conv (1 / per.s3_slow).ToString();
		bm.t2 = lm.GetTextValue ("nextlvl") + ": " + conv (1 / per.s3_slow + 0.1f).ToString();
		bm.t3 = lm.GetTextValue ("ice_str");
		bm.gold = 125 + 125 * per.lvl_led_str;
	}

	void OnGUI(){ // отбираем точки зрения куда нажал игрок
		Vector3 pos = transform.position;
		// Maps the sprite's world bounds into GUI pixels. Horizontally it shifts by the camera x
		// plus half the view width (aspect times orthographicSize) and scales by Screen.width over
		// the full view width. Vertically it flips, because the GUI origin is the top-left corner.
		if (GUI.Button(new Rect((pos.x - GameObject.Find("Camera").transform.position.x - renderer.bounds.size.x/2 + Camera.main.aspect * Camera.main.orthographicSize) * (Screen.width / (Camera.main.aspect * 2 * Camera.main.orthographicSize)),
		                             Screen.height - (transform.position.y - GameObject.Find("Camera").transform.position.y + renderer.bounds.size.y/2 + Camera.main.orthographicSize) * (Screen.height / (2 * Camera.main.orthographicSize)),
		                             Screen.width * renderer.bounds.size.x / (Camera.main.aspect * 2 * Camera.main.orthographicSize),
		                             Screen.height * renderer.bounds.size.y / (2 *Camera.main.orthographicSize)),"", "")){
			// Every click plays the sound, including a buy click that fails for lack of gold.
			Instantiate(sound);
			if (numb == 1){
				n1 ();
			}
			if (numb == 2){
				n2 ();
			}
			if (numb == 3){
				n3 ();
			}
			if (numb == 4){
				n4 ();
			}			
			if (numb == 5){
				n5 ();
			}
			if (numb == 6){
				n6 ();
			}
			if (numb == 7){
				n7 ();
			}
			if (numb == 8){
				n8 ();
			}
			if (numb == 9){
				n9 ();
			}
			if (numb == 10){
				n10 ();
			}
			if (numb == 11){
				n11 ();
			}
			if (numb == 12){
				n12 ();
			}
			if (numb == 13){
				n13 ();
			}
			if (numb == 14){
				n14 ();
			}
			if (numb == 15){
				n15 ();
			}
			if (numb == 16){
				n16 ();
			}
			if (numb == 100){
				// Having exactly the price is enough. bm.gold is the price from the last
				// description click, so bm.a and bm.gold must already be set.
				if (per.gold - bm.gold >= 0){ // можно ли улучшить
					per.gold -= bm.gold;
					// These checks are not chained with else, but each nX call reassigns bm.a to
					// an object with the same name, so only one branch applies per purchase. The
					// nX call then redraws the panel with the new value and the next price.
					if (bm.a.name.Equals("hp")){ // значек ХП
						per.hp = per.hp + 5;
						per.lvl_hp = per.lvl_hp + 1;
						n1 ();
					}
					if (bm.a.name.Equals("sila")){ // значек СИЛЫ ....... проходимся по всей библиотеке улучшений
						per.attak_str = per.attak_str + 0.05f;
						per.lvl_str = per.lvl_str + 1;
						n2 ();
					}
					if (bm.a.name.Equals("skor")){ 
						// Adds 0.1 to the rate and converts back to a period; for example 0.5
						// becomes rate 2.1, period about 0.476.
						per.attak_speed = 1 / (1 / per.attak_speed + 0.1f);
						per.lvl_speed = per.lvl_speed + 1;
						n3 ();
					}	
					if (bm.a.name.Equals("ottalk")){ 
						per.tolchok = per.tolchok + 0.05f;
						per.lvl_tolchok = per.lvl_tolchok + 1;
						n4 ();
					}
					if (bm.a.name.Equals("probiv")){ 
						per.probivanie = per.probivanie + 0.05f;
						per.lvl_probiv = per.lvl_probiv + 1;
						n5 ();
					}if (bm.a.name.Equals("tri")){ 
						per.tripl = per.tripl + 0.025f;
						per.lvl_trip = per.lvl_trip + 1;
						n6 ();
					}
					if (bm.a.name.Equals("piat")){ 
						per.piatiribl = per.piatiribl + 0.025f;
						per.lvl_piat = per.lvl_piat + 1;
						n7 ();
					}
					if (bm.a.name.Equals("og_kol")){ 
						per.s2 = per.s2 + 1;
						per.lvl_og_kol = per.lvl_og_kol + 1;
						n8 ();
					}
					if (bm.a.name.Equals("ice_kol")){ 
						per.s3 = per.s3 + 1;
						per.lvl_led = per.lvl_led + 1;
						n10 ();
					}
					if (bm.a.name.Equals("bomb_kol")){ 
						per.s4 = per.s4 + 1;
						per.lvl_bomb_kol = per.lvl_bomb_kol + 1;
						n9 ();
					}
					if (bm.a.name.Equals("bomb_time")){ 
						// Same period-to-rate step as attack speed, with 0.05 added to the rate.
						per.s4_vost = 1 / (1 / per.s4_vost + 0.05f);
						per.lvl_bomb_speed = per.lvl_bomb_speed + 1;
						n11 ();
					}
					if (bm.a.name.Equals("bomb_str")){ 
							per.s4_bomb = per.s4_bomb + 0.05f;
						per.lvl_bomb_str = per.lvl_bomb_str + 1;
						n12 ();
					}	
					if (bm.a.name.Equals("og_time")){ 
						per.s2_vost = 1 / (1 / per.s2_vost + 0.05f);
						per.lvl_og_speed = per.lvl_og_speed + 1;
						n13 ();
					}
					if (bm.a.name.Equals("og_str")){ 
						per.s2_burn = per.s2_burn + 0.05f;
						per.lvl_og_str = per.lvl_og_str + 1;
						n14 ();
					}
					if (bm.a.name.Equals("ice_time")){ 
						per.s3_vost = 1 / (1 / per.s3_vost + 0.05f);
						per.lvl_led_speed = per.lvl_led_speed + 1;
						n15 ();
					}
					if (bm.a.name.Equals("ice_str")){ 
						per.s3_slow = 1 / (1 / per.s3_slow + 0.1f);
						per.lvl_led_str = per.lvl_led_str + 1;
						n16 ();
					}
				}
			}
		}
	}

	/// <summary>
	/// Truncates rather than rounds. The 0.001 added first offsets float error: 2.1 stored as
	/// 2.0999999 becomes 210.0999 times 100, which truncates to 210 and returns 2.1 instead of
	/// 2.09.
	/// </summary>
	public float conv (float a){ // округление до 2-х после запятой
		int b = (int)((a+0.001f) * 100);
		return (float)b / 100;
	}
}
