/*
 * Drives the bow through the pointer. game.hold sets the mouse position and button, and the scene
 * reads Input on the next frame to turn ATTAK and spawn arrows. Tests wait 40 frames after the
 * battle starts, then count arrows by name. Specials are picked with the b2 to b4 buttons and
 * followed through the zarad menu's videleno and charge fields.
 */
using UnityEngine;
using Xunit;

/// <summary>Aiming and shooting the bow, and the special arrows.</summary>
public class bow_tests
{
	[Fact]
	public void the_pointer_aims_the_bow_and_arrows_fly_at_the_attack_speed_interval()
	{
		game.battle();
		play.frames(40);
		game.hold(0, 10);
		play.frames(1);
		// The expected angle points 10 up over 47 across, and 57.32 turns radians into degrees
		// within the 0.1 tolerance.
		Assert.Equal(57.32f * Mathf.Atan(10 / 47f), GameObject.Find("ATTAK").transform.rotation.eulerAngles.z, 1);
		Assert.Equal(1, game.arrows("arrow"));
		play.frames(29);
		// With the default attak_speed of 0.5, the second arrow shows only 31 to 32 frames after
		// the first.
		Assert.Equal(1, game.arrows("arrow"));
		play.frames(2);
		Assert.Equal(2, game.arrows("arrow"));
		// Releasing the mouse and adding a touch at y -10 shows that touches aim too;
		// eulerAngles.z gives the downward angle as 360 minus the upward one.
		Input.buttons[0] = false;
		Input.touches.Add(new Touch { position = Camera.main.WorldToScreenPoint(new Vector3(0, -10, 0)) });
		play.frames(1);
		Assert.Equal(360 - 57.32f * Mathf.Atan(10 / 47f), GameObject.Find("ATTAK").transform.rotation.eulerAngles.z, 1);
	}

	[Fact]
	public void taps_in_the_menu_area_do_not_shoot()
	{
		game.battle();
		play.frames(40);
		Vector3 menu = GameObject.Find("menu").transform.position;
		game.hold(menu.x - 9, menu.y + 2);
		play.frames(5);
		// Five frames held just left of and above the menu shoot nothing.
		Assert.Equal(0, game.arrows("arrow"));
		game.hold(menu.x - 11, menu.y);
		play.frames(1);
		game.hold(menu.x, menu.y + 3);
		play.frames(1);
		Assert.Equal(1, game.arrows("arrow"));
	}

	[Theory]
	[InlineData(1, 1, 0)]
	[InlineData(2, 1, 2)]
	[InlineData(2, 2, 4)]
	public void side_arrows_fly_at_the_three_and_five_shot_levels(int trip, int piat, int side)
	{
		perem per = game.battle();
		per.lvl_trip = trip;
		per.lvl_piat = piat;
		play.frames(40);
		game.hold(0, 10);
		play.frames(1);
		// lvl_trip 2 adds two side arrows and lvl_piat 2 two more, while level 1 of either adds
		// none.
		Assert.Equal(side, game.arrows("dop_arrow"));
	}

	[Fact]
	public void a_special_button_picks_its_arrow_and_each_volley_spends_one_charge()
	{
		perem per = game.battle();
		per.lvl_trip = 2;
		play.frames(40);
		play.click("b2");
		zarad z = game.find<zarad>("zarad_menu");
		attak a = game.find<attak>("ATTAK");
		Assert.Equal(2, z.videleno);
		Assert.Equal(-1, a.izo_fire.transform.localPosition.z);
		Assert.Equal(1, z.s2.transform.localScale.x);
		game.hold(0, 10);
		play.frames(1);
		Assert.Equal(1, game.arrows("fire_arrow"));
		// Even with lvl_trip 2 adding side arrows, k2 drops only from 10 to 9, so a whole volley
		// spends one charge.
		Assert.Equal(9, z.k2);
		Input.buttons[0] = false;
		play.frames(1);
		play.click("b3");
		Assert.Equal(400, a.izo_fire.transform.localPosition.z);
		Assert.Equal(-1, a.izo_ice.transform.localPosition.z);
	}

	[Fact]
	public void unselected_specials_recharge_to_their_cap_and_an_empty_one_falls_back_to_the_plain_arrow()
	{
		game.battle();
		play.frames(2);
		play.click("b4");
		zarad z = game.find<zarad>("zarad_menu");
		z.k2 = 8;
		z.k4 = 5;
		play.frames(200);
		// While b4 is selected, k2 refills to its cap of 10 over 200 frames and the selected k4
		// stays at 5.
		Assert.Equal(10, z.k2);
		Assert.Equal(5, z.k4);
		z.k2 = 9;
		play.frames(1);
		Assert.Equal(9, z.k2);
		z.k4 = 0;
		play.frames(1);
		// Emptying the selected k4 moves the selection back to 1 and hides the bomb icon at z 400,
		// so the next shot is a plain arrow.
		Assert.Equal(1, z.videleno);
		Assert.Equal(400, game.find<attak>("ATTAK").izo_bomb.transform.localPosition.z);
		game.hold(0, 10);
		play.frames(1);
		Assert.Equal(1, game.arrows("arrow"));
	}
}
