/*
 * Runs battles with waves on through game.battle(true), or with counters set by hand, to check the
 * level factors, lane use, the spawn quota and the win and lose ends. ksp2 counts spawned enemies
 * and ksp those still out.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>The waves and the end of the level.</summary>
public class wave_tests
{
	[Theory]
	[InlineData(1, 1f, 1f, 1.1f, 1.2f)]
	[InlineData(2, 1f, 0.5f, 1.1f, 2.22f)]
	[InlineData(3, 1f, 3.5f, 0.6f, 0.84f)]
	[InlineData(4, 1f, 1f, 1.7f, 1.2f)]
	[InlineData(5, 0.75f, 0.75f, 2f, 2.7f)]
	[InlineData(100, 5.5f, 5.5f, 2f, 15f)]
	public void each_level_type_sets_the_enemy_factors(int level, float attak, float hp, float speed, float sila)
	{
		perem per = game.battle();
		per.lvl_game = level;
		// The level is changed after the battle starts, and one frame is enough for perem and
		// spawn to take the new factors.
		play.frames(1);
		Assert.Equal(attak, per.koef_attak, 3);
		Assert.Equal(hp, per.koef_hp, 3);
		Assert.Equal(speed, per.speed, 3);
		Assert.Equal(sila, game.find<spawn>("spawn").sila, 3);
	}

	[Fact]
	public void a_formation_lands_on_free_lanes_and_keeps_them_busy()
	{
		game.battle(true);
		spawn sp = game.find<spawn>("spawn");
		while (sp.ksp2 == 0)
			play.frames(1);
		bool[] used = new bool[12];
		foreach (GameObject e in GameObject.FindGameObjectsWithTag("enamy"))
			used[(int)Math.Round((e.transform.position.y + 20) / 4.3f) + 1] = true;
		for (int lane = 1; lane <= 11; lane++)
			Assert.Equal(!used[lane], sp.svobodno(lane, lane));
		Assert.True(sp.svobodno(12, 20));
	}

	[Fact]
	public void waves_stop_at_the_quota_of_60_times_sila()
	{
		game.battle(true);
		spawn sp = game.find<spawn>("spawn");
		sp.ksp2 = 71;
		play.frames(600);
		int spawned = sp.ksp2;
		// Level 1's sila is 1.2, so the quota is 72; from 71 one more spawn reaches it, and the
		// next 300 frames add none.
		Assert.True(spawned >= 72);
		play.frames(300);
		Assert.Equal(spawned, sp.ksp2);
	}

	[Fact]
	public void the_level_is_lost_when_the_wall_falls_and_the_shop_follows_with_the_bonus_gold_added_once()
	{
		perem per = game.battle();
		play.frames(1);
		per.dop_gold = 30.7f;
		game.find<stena>("stena2").hp = 0;
		play.frames(2);
		Assert.Equal(0, GameObject.Find("lose").transform.position.z);
		Assert.Equal(-100, GameObject.Find("win").transform.position.z);
		// Only the whole part of dop_gold 30.7 reaches gold, and gold is still 30 after 170 more
		// frames, so it is added once.
		Assert.Equal(30, per.gold);
		play.frames(170);
		Assert.Equal("1", Application.loadedLevelName);
		Assert.Equal(30, per.gold);
		Assert.Equal(1, per.lvl_game);
		play.frames(20);
		Assert.Equal("4", Application.loadedLevelName);
	}

	[Theory]
	[InlineData(50, 72, 0, true, false)]
	[InlineData(50, 71, 0, false, false)]
	[InlineData(50, 72, 1, false, false)]
	[InlineData(0, 72, 0, false, true)]
	public void the_level_is_won_when_the_quota_is_spawned_and_none_are_left(float wall, int spawned, int left, bool win, bool lose)
	{
		perem per = game.battle();
		play.frames(1);
		spawn sp = game.find<spawn>("spawn");
		sp.ksp2 = spawned;
		sp.ksp = left;
		game.find<stena>("stena2").hp = wall;
		play.frames(1);
		Assert.Equal(win, GameObject.Find("win").transform.position.z > -100);
		Assert.Equal(lose, GameObject.Find("lose").transform.position.z > -100);
		// Winning needs the quota of 72 spawned, none left and the wall standing, and it raises
		// lvl_game to 2; with the wall at 0 the lose screen shows instead.
		Assert.Equal(win ? 2 : 1, per.lvl_game);
	}
}
