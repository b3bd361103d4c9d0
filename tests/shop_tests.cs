/*
 * Opens the shop scene 4 with a chosen amount of gold, clicks its icons and the buy button, and
 * reads the texts tx1 to tx4 and the perem fields. The first texts show the wall's hp of 50, and a
 * click on an icon moves the menu_select marker to it.
 */
using UnityEngine;
using Xunit;

/// <summary>The shop's upgrade texts, prices and purchases.</summary>
public class shop_tests
{
	static perem shop(int gold)
	{
		perem per = game.start();
		per.lang = "en";
		per.gold = gold;
		Application.LoadLevel("4");
		play.frames(2);
		return per;
	}

	[Fact]
	public void an_icon_shows_its_values_and_price_and_buying_raises_the_stat_level_and_price()
	{
		perem per = shop(1000);
		Assert.Equal("This level: 50", play.text("tx1"));
		Assert.Equal("Next level: 55", play.text("tx2"));
		Assert.Equal("Level: 1", play.text("uroven"));
		Assert.Equal("1000", play.text("chetire_gold"));
		play.click("sila");
		Assert.Equal("Arrow damage", play.text("tx3"));
		Assert.Equal("This level: 2", play.text("tx1"));
		Assert.Equal("Next level: 2.05", play.text("tx2"));
		Assert.Equal("250", play.text("tx4"));
		Assert.Equal(1, GameObject.Find("sila").transform.FindChild("menu_select").localScale.x);
		Assert.Equal(0, GameObject.Find("hp").transform.FindChild("menu_select").localScale.x);
		play.click("buy");
		Assert.Equal(2.05f, per.attak_str);
		Assert.Equal(2, per.lvl_str);
		Assert.Equal(750, per.gold);
		Assert.Equal("This level: 2.05", play.text("tx1"));
		// One buy at 250 raises attak_str from 2 to 2.05 and lvl_str to 2 and leaves 750 gold; the
		// next price, 375, is 1.5 times the last.
		Assert.Equal("375", play.text("tx4"));
	}

	[Fact]
	public void with_too_little_gold_a_purchase_changes_nothing()
	{
		perem per = shop(249);
		play.click("hp");
		play.click("buy");
		Assert.Equal(249, per.gold);
		Assert.Equal(50, per.hp);
		Assert.Equal(1, per.lvl_hp);
		// With 249 gold against a price of 250 nothing changes, the price included.
		Assert.Equal("250", play.text("tx4"));
	}

	[Theory]
	[InlineData("probiv", 3000, 500)]
	[InlineData("tri", 8000, 1000)]
	[InlineData("piat", 20000, 1200)]
	public void an_upgrade_with_a_first_level_price_then_follows_its_rule(string icon, int first, int second)
	{
		perem per = shop(first);
		play.click(icon);
		Assert.Equal(first.ToString(), play.text("tx4"));
		play.click("buy");
		Assert.Equal(0, per.gold);
		// Each of these costs exactly the gold given, so gold reaches 0, and the second price no
		// longer follows from the first.
		Assert.Equal(second.ToString(), play.text("tx4"));
	}

	[Fact]
	public void shown_values_are_cut_to_two_decimals_after_absorbing_float_error()
	{
		shop(0);
		upgreids u = game.find<upgreids>("buy");
		Assert.Equal(0.35f, u.conv(0.34999f));
		// conv cuts rather than rounds, so 1.057 gives 1.05, yet 0.34999 gives 0.35 because a
		// small float error is absorbed first.
		Assert.Equal(1.05f, u.conv(1.057f));
		Assert.Equal(2.1f, u.conv(1 / 0.5f + 0.1f));
	}
}
