/*
 * Covers enemies at the wall and the battle's bookkeeping: walking into attak_range and striking
 * stena2, burn ticks and the life bar, deaths with their gold and kill count, the wall's sprites
 * and fall, and short-lived effects. State is forced by writing fields such as hp or burn_dmg and
 * then running frames.
 */
using UnityEngine;
using Xunit;

/// <summary>The enemies, the wall, the HUD and the effects.</summary>
public class enemy_tests
{
	[Fact]
	public void an_enemy_walks_to_its_attack_point_and_strikes_the_wall()
	{
		game.battle();
		play.frames(1);
		hero e = game.enemy(0, 28, 10);
		e.speed = 1;
		e.transform.position = new Vector3(e.attak_range + 2, 28, 10);
		play.frames(60);
		float x = e.transform.position.x;
		// Started 2 beyond attak_range at speed 1, the enemy is inside the range within 60 frames
		// with its Animator's zn at 1. It then keeps that x for 140 frames while stena2 falls
		// below its 50 hp.
		Assert.True(x < e.attak_range);
		Assert.Equal(1, e.GetComponentInChildren<Animator>().GetInteger("zn"));
		play.frames(140);
		Assert.Equal(x, e.transform.position.x);
		Assert.True(game.find<stena>("stena2").hp <= 49);
	}

	[Fact]
	public void burn_ticks_the_bar_follows_hp_and_a_death_counts_the_kill_and_pays_bonus_gold()
	{
		perem per = game.battle();
		play.frames(1);
		hero e = game.enemy(0, 28, 10);
		Transform life = e.transform.FindChild("life");
		Assert.Equal(-300, life.localPosition.z);
		e.burn_dmg = 1;
		play.frames(31);
		Assert.Equal(9, e.hp);
		// One tick of burn_dmg 1 within 31 frames leaves hp 9, and the bar scales to 9/10; the
		// bar, hidden at z -300 while the enemy is whole, comes forward to z 0.
		Assert.Equal(0.9f, life.FindChild("opora_lf").localScale.x, 3);
		Assert.Equal(0, life.localPosition.z);
		spawn sp = game.find<spawn>("spawn");
		int left = sp.ksp;
		e.hp = 0;
		play.frames(2);
		Assert.Empty(GameObject.FindGameObjectsWithTag("enamy"));
		Assert.Equal(left - 1, sp.ksp);
		// The death removes the enamy-tagged object, lowers ksp by one and leaves dop_gold at
		// 21.5, which the gold text shows as its whole part, 21.
		Assert.Equal(21.5f, per.dop_gold);
		Assert.Equal("21", play.text("gold"));
	}

	[Fact]
	public void the_wall_shows_its_bar_cracks_and_its_fall_disables_the_bow()
	{
		game.battle();
		play.frames(1);
		stena st = game.find<stena>("stena2");
		SpriteRenderer r = st.GetComponent<SpriteRenderer>();
		Sprite whole = r.sprite;
		st.hp = 40;
		play.frames(1);
		// The bar follows hp over the default 50, so 40 gives 0.8; the sprite changes to s1 by hp
		// 30, s2 by 10 and s3 at 0.
		Assert.Equal(0.8f, st.op_h.transform.localScale.x, 3);
		Assert.Same(whole, r.sprite);
		st.hp = 30;
		play.frames(1);
		Assert.Same(st.s1, r.sprite);
		st.hp = 10;
		play.frames(1);
		Assert.Same(st.s2, r.sprite);
		st.hp = 0;
		play.frames(1);
		Assert.Same(st.s3, r.sprite);
		// The ATTAK object stays, shrunk to 0.7, but its attak component is gone, so game.find
		// returns null.
		Assert.Null(game.find<attak>("ATTAK"));
		Assert.Equal(0.7f, GameObject.Find("ATTAK").transform.localScale.x);
		Assert.Null(GameObject.Find("stena-ten"));
	}

	[Fact]
	public void the_fps_text_shows_and_sounds_corpses_and_splash_animations_remove_themselves()
	{
		game.battle();
		play.frames(1);
		Assert.Equal("fps: " + play.dt, play.text("ping"));
		play.click("b1");
		Assert.NotEmpty(GameObject.FindGameObjectsWithTag("snd"));
		hero e = game.enemy(0, 28, 1);
		e.hp = 0;
		play.frames(2);
		GameObject blood = GameObject.Find("blood(Clone)");
		Assert.NotNull(GameObject.Find("die(Clone)"));
		Assert.NotNull(blood.GetComponent<Animator>());
		play.frames(35);
		Assert.Null(GameObject.Find("die(Clone)"));
		// Within 35 frames the die effect is removed, and blood stays with its Animator and
		// remowe_anim stripped.
		Assert.Null(blood.GetComponent<Animator>());
		Assert.Null(blood.GetComponent<remowe_anim>());
		Assert.NotNull(GameObject.Find("blood(Clone)"));
		Assert.Empty(GameObject.FindGameObjectsWithTag("snd"));
	}
}
