/*
 * Walks the title, menu, turret and shop scenes by pressing at the screen centre and clicking
 * named buttons, and records the ad plugin's calls through AdmobVNTIS.calls. The press leads from
 * the title to scene 2, and turrets leads to 3. From there back goes to 4, then to 2. play goes
 * from 2 to the shop and from the shop to battle 1. Panels show or hide through localScale.x.
 */
using UnityEngine;
using Xunit;

/// <summary>The buttons between the scenes, the language, the ads.</summary>
public class title_tests
{
	static readonly Vector3 centre = new Vector3(640, 360, 0);

	[Fact]
	public void the_buttons_load_the_scenes_and_show_or_hide_the_panels()
	{
		game.start();
		play.press(centre);
		Assert.Equal("2", Application.loadedLevelName);
		play.click("language");
		Assert.Equal(0.6f, GameObject.Find("ascept_1").transform.localScale.x);
		Assert.Equal(0, GameObject.Find("bt").transform.localScale.x);
		play.click("en");
		Assert.Equal(0, GameObject.Find("ascept_1").transform.localScale.x);
		Assert.Equal(1, GameObject.Find("bt").transform.localScale.x);
		play.click("turrets");
		Assert.Equal("3", Application.loadedLevelName);
		play.frames(1);
		play.press(play.screen(GameObject.FindGameObjectsWithTag("slot")[0]));
		Assert.Equal(1, GameObject.Find("accept").transform.localScale.x);
		play.click("cancel");
		Assert.Equal(0, GameObject.Find("accept").transform.localScale.x);
		play.click("back");
		Assert.Equal("4", Application.loadedLevelName);
		play.click("back");
		Assert.Equal("2", Application.loadedLevelName);
		play.click("play");
		Assert.Equal("4", Application.loadedLevelName);
		play.click("play");
		Assert.Equal("1", Application.loadedLevelName);
		GameObject wall = GameObject.Find("stena2");
		play.click("retry");
		Assert.Equal("1", Application.loadedLevelName);
		// retry reloads scene 1, so stena2 is a new object.
		Assert.NotSame(wall, GameObject.Find("stena2"));
	}

	[Fact]
	public void a_language_button_relabels_the_title_and_the_shop_uses_it()
	{
		perem per = game.start();
		per.lang = "en";
		play.press(centre);
		play.frames(1);
		Assert.Equal("Play", play.text("t1"));
		play.click("language");
		play.click("ru");
		// Choosing ru stores it in per.lang and relabels t1, t2 and the caption at once, and the
		// shop after it shows its wall text in Russian.
		Assert.Equal("ru", per.lang);
		Assert.Equal("Играть", play.text("t1"));
		Assert.Equal("Язык", play.text("t2"));
		Assert.Equal("Играть", GameObject.Find("caption").GetComponent<UnityEngine.UI.Text>().text);
		play.click("play");
		play.frames(1);
		Assert.Equal("Прочность стены", play.text("tx3"));
	}

	[Fact]
	public void interstitials_show_on_entering_the_shop_and_on_coming_back_to_battle()
	{
		game.start();
		AdmobVNTIS.calls.Clear();
		Application.LoadLevel("4");
		play.frames(30);
		Application.LoadLevel("1");
		play.frames(30);
		Application.LoadLevel("4");
		play.frames(2);
		// After the log is cleared, entering the shop, returning to battle and entering the shop
		// again each log one interstitial.
		Assert.Equal(new[] { "showInterstitial", "showInterstitial", "showInterstitial" }, AdmobVNTIS.calls);
	}

	[Fact]
	public void the_banner_buttons_show_hide_and_place_the_banner()
	{
		game.start();
		play.press(centre);
		play.frames(1);
		AdmobVNTIS.calls.Clear();
		foreach (string n in new[] { "show_banner", "hide_banner", "margin", "margin_align", "rules", "interstitial" })
			play.click(n);
		// Six clicks log seven calls in order, so one of the buttons logs two.
		Assert.Equal(new[] { "showBanner", "hideBanner", "setMargins 0.3 0.3", "setMargins 0.1 0", "setRules ALIGN_PARENT_BOTTOM",
			"setRules ALIGN_PARENT_LEFT CENTER_VERTICAL", "showInterstitialImmediately" }, AdmobVNTIS.calls.ToArray());
		Assert.Equal("384 216", GameObject.Find("show_banner").GetComponent<GUIText>().text);
	}
}
