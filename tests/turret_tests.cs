/*
 * Builds slot 5 through play.turrets in scene 3 and follows it into battle. The stored angle of
 * 190 shows on autoattak as 280, its arrows move right, and the wall's fall removes it.
 */
using UnityEngine;
using Xunit;

/// <summary>A slot built and turned in scene "3" fires in battle, and goes when the wall falls.</summary>
public class turret_tests
{
	[Fact]
	public void a_slot_built_and_turned_fires_in_battle_until_the_wall_falls()
	{
		perem per = game.start();
		play.press(new Vector3(640, 360, 0));
		play.frames(2);
		play.click("turrets");
		play.turrets(per);
		Assert.True(per.aut[5].build);
		Assert.Equal(190, per.aut[5].angle, 3);
		play.click("back");
		play.frames(2);
		play.click("play");
		play.frames(2);
		Assert.Equal(280, GameObject.Find("autoattak(Clone)").transform.rotation.eulerAngles.z, 3);
		play.frames(62);
		Transform arrow = GameObject.Find("turret_arrow(Clone)").transform;
		float x = arrow.position.x;
		play.frames(1);
		Assert.True(arrow.position.x > x);
		GameObject.Find("stena2").GetComponent<stena>().hp = 0;
		play.frames(2);
		Assert.Null(GameObject.Find("autoattak(Clone)"));
	}
}
