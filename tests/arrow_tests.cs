/*
 * Checks what arrows do on impact. Still enemies are placed with game.enemy, and arrow prefabs
 * from the attak component are spawned with game.shoot instead of being aimed. Each test waits a
 * frame for the scene scripts, then runs frames and reads hp, burn, speed and scene objects back.
 */
using UnityEngine;
using Xunit;

/// <summary>What arrows do to the enemies they hit.</summary>
public class arrow_tests
{
	[Fact]
	public void an_arrow_hurts_and_pushes_back_the_first_enemy_and_pierces_one_more_above_lvl_probiv_1()
	{
		perem per = game.battle();
		play.frames(1);
		attak a = game.find<attak>("ATTAK");
		hero e1 = game.enemy(0, 28, 10), e2 = game.enemy(10, 28, 10), e3 = game.enemy(20, 28, 10);
		float x = e1.transform.position.x;
		game.shoot(a.a1, -10, 28);
		play.frames(20);
		// The plain arrow takes 2 from the first enemy and pushes it 0.2 along x, while e2 behind
		// it is untouched.
		Assert.Equal(8, e1.hp);
		Assert.Equal(x + 0.2f, e1.transform.position.x, 3);
		Assert.Equal(10, e2.hp);
		per.lvl_probiv = 2;
		per.probivanie = 0.5f;
		game.shoot(a.a1, -10, 28);
		play.frames(20);
		// With lvl_probiv 2, e1 loses another 2 and e2 loses 1, half the hit, as probivanie 0.5
		// gives; e3 left at 10 shows that only one extra enemy is pierced.
		Assert.Equal(6, e1.hp);
		Assert.Equal(9, e2.hp);
		Assert.Equal(10, e3.hp);
	}

	[Fact]
	public void an_arrow_that_hits_nothing_is_gone_after_a_second()
	{
		game.battle();
		play.frames(1);
		GameObject arrow = game.shoot(game.find<attak>("ATTAK").a1, -50, 28);
		arrow.transform.rotation = Quaternion.Euler(0, 0, 90);
		play.frames(58);
		// The arrow's life is bracketed: it is still counted at 58 frames and gone by 62.
		Assert.Equal(1, game.arrows("arrow"));
		play.frames(4);
		Assert.Equal(0, game.arrows("arrow"));
	}

	[Fact]
	public void burn_adds_up_and_slow_multiplies()
	{
		game.battle();
		play.frames(1);
		attak a = game.find<attak>("ATTAK");
		hero e = game.enemy(0, 28, 100);
		e.speed = 1;
		game.shoot(a.a2, -10, 28);
		play.frames(10);
		game.shoot(a.a2, -10, 28);
		game.shoot(a.a3, -30, 28);
		play.frames(10);
		game.shoot(a.a3, -10, 28);
		play.frames(10);
		// Two a2 hits add 0.2 each to burn_dmg, and two a3 hits halve speed twice, from 1 to 0.25.
		Assert.Equal(0.4f, e.burn_dmg, 3);
		Assert.Equal(0.25f, e.speed, 3);
		Assert.Equal(12, e.transform.FindChild("opora_hero").childCount);
	}

	[Fact]
	public void a_bomb_arrow_blasts_the_enemies_around_for_0_2_s()
	{
		game.battle();
		play.frames(1);
		hero e1 = game.enemy(0, 28, 10), e2 = game.enemy(4, 28, 10);
		game.shoot(game.find<attak>("ATTAK").a4, -10, 28);
		play.frames(5);
		// The struck enemy loses 2.5 and the one 4 units away loses 0.5 from the blast, and by
		// then the bomb arrow itself is gone.
		Assert.Equal(7.5f, e1.hp);
		Assert.Equal(9.5f, e2.hp);
		Assert.NotNull(GameObject.Find("blast(Clone)"));
		Assert.Equal(0, game.arrows("bomb_arrow"));
		play.frames(12);
		Assert.Null(GameObject.Find("blast(Clone)"));
	}
}
