/*
 * Builds the game's five scenes as object graphs in code. register files each builder under a
 * digit name with Engine; loading that name removes the root objects not kept and runs the
 * builder. The builders share helpers that create sprite-backed objects, box colliders, text
 * holders and buttons, then hand what they create to the scripts' public fields. Templates that
 * scripts copy at run time are made with GameObject.prefab. That keeps them and their whole child
 * tree out of Find, tag search, physics, clicks and the frame loop; only their Instantiate clones
 * are live. Each scene makes its own camera and one click sound that all its buttons share.
 */
using SmartLocalization.Editor;
using UnityEngine;

/// <summary>
/// The host's part of the scenes: each builder creates the objects a scene would hold, with blank
/// placeholder sprites, attaches the scripts and sets their fields. Application.LoadLevel runs them.
/// </summary>
public static class scenes
{
	/// <summary>
	/// Half the view height in world units for the stub Camera: on the 1280x720 screen the view
	/// spans y -30..30 and x about -53..53 around the origin, which is why builders place things up
	/// to x ±50 and y ±26.
	/// </summary>
	public const float size = 30; // orthographicSize of every camera

	/// <summary>
	/// Has to run before the first Engine.load, since finish indexes the scene table by name and an
	/// unregistered name throws KeyNotFoundException.
	/// </summary>
	public static void register()
	{
		Engine.scene("0", splash);
		Engine.scene("1", battle);
		Engine.scene("2", title);
		Engine.scene("3", turrets);
		Engine.scene("4", shop);
	}

	/// <summary>An object with a blank sprite of w by h units, placed at x, y under parent.</summary>
	static GameObject make(string name, Transform parent, float x, float y, float w, float h)
	{
		GameObject o = new GameObject(name);
		// Parent is set before the position: the parent setter keeps the world position, so x and
		// y become an offset from the parent only when localPosition is written afterwards.
		if (parent != null)
			o.transform.parent = parent;
		o.transform.localPosition = new Vector3(x, y, 0);
		// A width of 0 skips the renderer (h is then ignored), for containers and text holders.
		if (w > 0)
			o.AddComponent<SpriteRenderer>().sprite = new Sprite(w, h);
		return o;
	}

	static GameObject prefab(string name, float w, float h)
	{
		// Unlike make, this object and everything later parented under it is not live until
		// Instantiate copies it; it takes no parent.
		GameObject o = GameObject.prefab(name);
		if (w > 0)
			o.AddComponent<SpriteRenderer>().sprite = new Sprite(w, h);
		return o;
	}

	static GameObject text(string name, Transform parent, float x, float y)
	{
		GameObject o = make(name, parent, x, y, 0, 0);
		o.AddComponent<TextMesh>();
		return o;
	}

	static void box(GameObject o, float w, float h)
	{
		// The box is centred on the object's position and scaled by its world scale; the engine's
		// clicks and triggers only see boxes like this one.
		o.AddComponent<BoxCollider2D>().size = new Vector2(w, h);
	}

	static GameObject sound(float tm)
	{
		GameObject o = GameObject.prefab("sound");
		// The tag lets FindGameObjectsWithTag reach sound objects, but it never returns this
		// prefab itself, only live clones of it.
		o.tag = "snd";
		o.AddComponent<sound>().tm = tm;
		return o;
	}

	/// <summary>A click sound that outlives a scene change.</summary>
	static GameObject click()
	{
		GameObject o = GameObject.prefab("click");
		o.tag = "snd";
		o.AddComponent<sound2>().tm = 0.3f;
		return o;
	}

	static GameObject button(int numb, string name, Transform parent, float x, float y, GameObject snd)
	{
		// Every button gets the same 6 by 3 sprite; numb values differ per scene: 1-4 in battle,
		// 200, 201, 266 and 307 in turrets, 305 and 306 in shop, 480 for retry and 500-503 on the
		// title.
		GameObject o = make(name, parent, x, y, 6, 3);
		button b = o.AddComponent<button>();
		b.numb = numb;
		b.sound = snd;
		return o;
	}

	static void camera()
	{
		// Camera.main is the first live object holding a Camera, and a frame delivers clicks to
		// OnMouseDown only through it, so a scene that never calls this (splash) gets no mouse
		// clicks.
		GameObject o = new GameObject("Camera");
		o.tag = "MainCamera";
		o.AddComponent<Camera>().orthographicSize = size;
		o.AddComponent<cam>();
	}

	static void splash()
	{
		new GameObject("test").AddComponent<test>();
		GameObject p = new GameObject("peremennie");
		p.tag = "perem";
		p.AddComponent<perem>();
		GameObject s = new GameObject("save_load");
		s.tag = "svl";
		s.AddComponent<save_load>();
		GameObject r = new GameObject("reclama");
		r.tag = "reclama";
		r.AddComponent<reclama>();
		// As a child of reclama it is removed along with reclama on a level change, and kept with
		// it if reclama is marked by DontDestroyOnLoad, because finish checks kept only on root
		// objects.
		make("AdmobVNTISInterstitialObject", r.transform, 0, 0, 0, 0).AddComponent<AdmobVNTIS_Interstitial>();
	}

	static void title()
	{
		camera();
		GameObject snd = click();
		GameObject bt = new GameObject("bt");
		lang l = new GameObject("lang").AddComponent<lang>();
		// The label is a child at offset 0,0, so it sits on its button; lang receives both labels.
		l.t1 = text("t1", button(500, "play", bt.transform, 0, 10, snd).transform, 0, 0);
		l.t2 = text("t2", button(501, "language", bt.transform, 0, 0, snd).transform, 0, 0);
		button(502, "turrets", bt.transform, 0, -10, snd);
		GameObject panel = new GameObject("ascept_1");
		// Zero x and y scale collapses the panel: its children's world positions fall onto the
		// panel's, and their renderer bounds shrink to zero until something rescales it.
		panel.transform.localScale = new Vector3(0, 0, 1);
		string[] codes = { "en", "ru" };
		for (int i = 0; i < codes.Length; i++)
			text("GameObject", button(503, codes[i], panel.transform, -10 + 20 * i, 0, snd).transform, 0, 0).GetComponent<TextMesh>().text = codes[i];
		GameObject caption = new GameObject("caption");
		caption.AddComponent<UnityEngine.UI.Text>();
		caption.AddComponent<LocalizedText>().localizedKey = "Play";
		new GameObject("AdmobVNTISObject").AddComponent<AdmobVNTIS>();
		// The banner demo objects stand in a column at x 25, with y running from 20 down to -5 in
		// steps of 5; only the first also gets a GUIText.
		banner<clickToShowBanner>("show_banner", 20).AddComponent<GUIText>();
		banner<clickToHideBanner>("hide_banner", 15);
		banner<clickToShowMargin>("margin", 10);
		banner<clickToShowMarginAndThenAlign>("margin_align", 5);
		banner<clickToShowRules>("rules", 0);
		banner<clicktoloadinterstitial>("interstitial", -5);
	}

	/// <summary>A banner demo object, clicked through OnMouseDown.</summary>
	static GameObject banner<T>(string name, float y) where T : Component, new()
	{
		GameObject o = make(name, null, 25, y, 4, 3);
		// The collider matches the 4 by 3 sprite, so the clickable area is the visible one.
		box(o, 4, 3);
		o.AddComponent<T>();
		return o;
	}

	/// <summary>
	/// Sixteen upgrade names; in shop each index plus one becomes an icon's numb, so hp is 1 and
	/// ice_str is 16.
	/// </summary>
	public static readonly string[] upgrades = { "hp", "sila", "skor", "ottalk", "probiv", "tri", "piat", "og_kol",
		"bomb_kol", "ice_kol", "bomb_time", "bomb_str", "og_time", "og_str", "ice_time", "ice_str" };

	static void shop()
	{
		camera();
		GameObject snd = click();
		text("uroven", null, -20, 26);
		text("chetire_gold", null, 0, 26).AddComponent<chetire_gold>();
		but_menu bm = new GameObject("menushka").AddComponent<but_menu>();
		bm.tx1 = text("tx1", null, 20, 15);
		bm.tx2 = text("tx2", null, 20, 10);
		bm.tx3 = text("tx3", null, 20, 5);
		bm.tx4 = text("tx4", null, 20, 0);
		for (int i = 0; i < upgrades.Length; i++)
		{
			// Four columns 8 units apart: i=5 gives x -50+8*1 = -42 and y 18-8*1 = 10, so the grid
			// spans x -50..-26 and y 18..-6.
			GameObject icon = make(upgrades[i], null, -50 + 8 * (i % 4), 18 - 8 * (i / 4), 6, 6);
			// A 7 by 7 highlight around the 6 by 6 icon, hidden by zero scale.
			make("menu_select", icon.transform, 0, 0, 7, 7).transform.localScale = new Vector3(0, 0, 1);
			upgreids u = icon.AddComponent<upgreids>();
			u.numb = i + 1;
			u.sound = snd;
		}
		upgreids buy = make("buy", null, 20, -10, 8, 4).AddComponent<upgreids>();
		// 100 lies outside the 1-16 range of the icons, so the buy object shares their script
		// under a number of its own.
		buy.numb = 100;
		buy.sound = snd;
		button(305, "play", null, 35, -22, snd);
		button(306, "back", null, -50, -22, snd);
	}

	static void turrets()
	{
		camera();
		GameObject snd = click();
		// The whole slot tree is a template. Every child made under it is not live, since live
		// tests the root's prefab flag, and uprava2 receives the root.
		GameObject slot = GameObject.prefab("slot");
		slot.tag = "slot";
		make("strelka", slot.transform, 4, 0, 0, 0).transform.localScale = new Vector3(0, 0, 1);
		// FindChild finds the strelka object made on the line above by its name; arrow inherits
		// its zero scale.
		make("arrow", slot.transform.FindChild("strelka"), 0, 0, 1, 1).AddComponent<strelka>();
		make("bow2_select", slot.transform, 0, 0, 4, 4).transform.localScale = new Vector3(0, 0, 1);
		make("autoattak", slot.transform, 0, 0, 0, 0).transform.localScale = new Vector3(0, 0, 1);
		button(201, "turret", slot.transform.FindChild("autoattak"), 0, 0, snd);
		button(200, "menu_add", slot.transform, 0, 0, snd);
		uprava2 u = new GameObject("uprava").AddComponent<uprava2>();
		u.obj = slot;
		u.menus = new GameObject("menus");
		u.menus.transform.localScale = new Vector3(0, 0, 1);
		u.tx1 = text("tx1", null, 10, 15);
		u.tx2 = text("tx2", null, 10, 10);
		u.tx3 = text("tx3", null, 10, 5);
		u.tx4 = text("tx4", null, 10, 0);
		u.tx5 = text("tx5", null, 10, -5);
		GameObject dialog = new GameObject("accept");
		dialog.transform.localScale = new Vector3(0, 0, 1);
		make("ok", dialog.transform, -5, 0, 6, 3).AddComponent<accept>();
		button(266, "cancel", dialog.transform, 5, 0, snd);
		button(307, "back", null, 35, -22, snd);
	}

	static GameObject enemy(string name, float speed, float hp, float attak, float range)
	{
		// Each call builds fresh templates for the death object, blood effect and swing sound, so
		// four enemies make four of each. The life holder sits 2.5 up, above the body's half
		// height of 2, and its bar can be reached by the path life/opora_lf.
		GameObject o = prefab(name, 3, 4);
		o.tag = "enamy";
		box(o, 3, 4);
		hero h = o.AddComponent<hero>();
		h.speed = speed;
		h.hp = hp;
		h.attak = attak;
		h.attak_range = range;
		h.die = GameObject.prefab("die");
		h.die.AddComponent<die>();
		h.blood = effect("blood");
		h.sound_sw = sound(0.4f);
		make("anim", o.transform, 0, 0, 0, 0).AddComponent<Animator>();
		make("opora_lf", make("life", o.transform, 0, 2.5f, 0, 0).transform, 0, 0, 3, 0.4f);
		make("opora_hero", o.transform, 0, 0, 0, 0);
		return o;
	}

	/// <summary>A splash whose animation removes itself.</summary>
	static GameObject effect(string name)
	{
		// A new prefab on each call, even for the same name: battle makes six separate blood
		// templates, one per enemy plus one each for arrow and dop_arrow.
		GameObject o = prefab(name, 1, 1);
		o.AddComponent<Animator>();
		o.AddComponent<remowe_anim>();
		return o;
	}

	static GameObject shot<T>(string name) where T : Component, new()
	{
		// Sprite and collider are both 3 by 0.6, and every kind of shot gets the tag arrow.
		GameObject o = prefab(name, 3, 0.6f);
		o.tag = "arrow";
		box(o, 3, 0.6f);
		o.AddComponent<T>();
		return o;
	}

	static void battle()
	{
		camera();
		GameObject snd = click();
		GameObject hit = sound(0.3f);
		GameObject menu = new GameObject("menu");
		// The bottom strip: y -26 is 4 units above the view edge at -30.
		menu.transform.position = new Vector3(0, -26, 0);
		zarad z = new GameObject("zarad_menu").AddComponent<zarad>();
		GameObject[] s = new GameObject[4], o = new GameObject[4];
		for (int i = 0; i < 4; i++)
		{
			// Buttons b1-b4 are numbered 1-4 and sit at x -7.5, -2.5, 2.5 and 7.5 relative to the
			// menu. Their empty select and gauge children go to zarad in the same order.
			GameObject b = button(i + 1, "b" + (i + 1), menu.transform, -7.5f + 5 * i, 0, snd);
			s[i] = make("select", b.transform, 0, 0, 0, 0);
			o[i] = make("gauge", b.transform, 0, 0, 0, 0);
		}
		z.s1 = s[0]; z.s2 = s[1]; z.s3 = s[2]; z.s4 = s[3];
		z.o1 = o[0]; z.o2 = o[1]; z.o3 = o[2]; z.o4 = o[3];
		// The wall at x -45 is 50 units tall, within the 60-unit view height; stena-ten repeats
		// its size, offset 1 right and 1 down.
		GameObject wall = make("stena2", null, -45, 0, 4, 50);
		stena st = wall.AddComponent<stena>();
		st.op_h = make("opora", make("bar", null, -45, 27, 0, 0).transform, 0, 0, 10, 1);
		st.sound = hit;
		st.s1 = new Sprite(4, 50);
		st.s2 = new Sprite(4, 50);
		st.s3 = new Sprite(4, 20);
		make("stena-ten", null, -44, -1, 4, 50);
		GameObject at = make("ATTAK", null, -47, 0, 2, 4);
		attak a = at.AddComponent<attak>();
		a.a1 = shot<arrow>("arrow");
		a.a1.GetComponent<arrow>().blood = effect("blood");
		a.a1.GetComponent<arrow>().sound = hit;
		a.a2 = shot<fire_arrow>("fire_arrow");
		a.a2.GetComponent<fire_arrow>().fire = effect("fire");
		a.a2.GetComponent<fire_arrow>().sound = hit;
		a.a3 = shot<ice_arrow>("ice_arrow");
		a.a3.GetComponent<ice_arrow>().ice = effect("ice");
		a.a3.GetComponent<ice_arrow>().sound = hit;
		a.a4 = shot<bomb_arrow>("bomb_arrow");
		GameObject blast = GameObject.prefab("blast");
		// boom is a child of the blast prefab, so its bomb script and 10 by 10 box stay inert
		// until the fire template of bomb_arrow is cloned.
		GameObject boom = make("boom", blast.transform, 0, 0, 10, 10);
		boom.AddComponent<bomb>();
		box(boom, 10, 10);
		a.a4.GetComponent<bomb_arrow>().fire = blast;
		a.a4.GetComponent<bomb_arrow>().sound = hit;
		a.dop_arr = shot<dop_arrow>("dop_arrow");
		a.dop_arr.GetComponent<dop_arrow>().blood = effect("blood");
		a.bow = sound(0.2f);
		a.izo_fire = make("izo_fire", at.transform, 0, 0, 2, 4);
		a.izo_ice = make("izo_ice", at.transform, 0, 0, 2, 4);
		a.izo_bomb = make("izo_bomb", at.transform, 0, 0, 2, 4);
		spawn sp = new GameObject("spawn").AddComponent<spawn>();
		sp.h1 = enemy("ghost_q", 1, 2, 1, -35);
		sp.h2 = enemy("ghost", 1.2f, 2, 1, -35);
		sp.h3 = enemy("buffalo", 0.8f, 4, 2, -36);
		sp.h4 = enemy("wolf", 1.3f, 2, 1.5f, -35);
		win_lose wl = new GameObject("win_lose").AddComponent<win_lose>();
		wl.win = make("win", null, 0, 0, 30, 20);
		wl.lose = make("lose", null, 0, 0, 30, 20);
		// Only z changes: both panels stay centred at x 0, y 0, and retry sits 5 below the centre
		// of the lose panel.
		wl.win.transform.position = wl.lose.transform.position = new Vector3(0, 0, -100);
		button(480, "retry", wl.lose.transform, 0, -5, snd);
		text("gold", null, 30, 26).AddComponent<gold>();
		text("ping", null, -30, 26).AddComponent<ping>();
		GameObject turret = prefab("autoattak", 3, 3);
		// The turret fires its own turret_arrow template, which gets the hit sound but, unlike a1,
		// no blood effect.
		turret.AddComponent<auto_attak>().arrow = shot<arrow>("turret_arrow");
		turret.GetComponent<auto_attak>().arrow.GetComponent<arrow>().sound = hit;
		new GameObject("build_save_load").AddComponent<build_save_load>().obj = turret;
	}
}
