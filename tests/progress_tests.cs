/*
 * Checks the progress file scores.dat in a new temporary folder from game.folder: what the first
 * start writes, when progress is saved, and how a start reads it back. Each game.start loads from
 * its folder, so a second start on the same folder shows what was saved.
 */
using System.Globalization;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;
using Xunit;

/// <summary>Progress is written, saved in the shop and on quit, and read on the next start.</summary>
public class progress_tests
{
	[Fact]
	public void first_start_writes_the_defaults_and_loads_them()
	{
		string data = game.folder();
		perem per = game.start(data);
		Assert.True(File.Exists(data + "/scores.dat"));
		Assert.Equal(50, per.hp);
		Assert.Equal(0.5f, per.attak_speed);
		Assert.Equal(10, per.s2);
		Assert.Equal(1, per.lvl_game);
		Assert.All(per.aut, a => Assert.Equal(-90, a.angle));
	}

	[Fact]
	public void progress_saved_on_entering_the_shop_comes_back_on_the_next_start()
	{
		string data = game.folder();
		perem per = game.start(data);
		per.gold = 777;
		per.aut[2].build = true;
		Application.LoadLevel("4");
		play.frames(2);
		// Loading the shop scene 4 saves, so the next start brings back the gold and the built
		// slot.
		per = game.start(data);
		Assert.Equal(777, per.gold);
		Assert.True(per.aut[2].build);
	}

	[Fact]
	public void progress_is_saved_on_quit()
	{
		string data = game.folder();
		game.start(data).lvl_game = 4;
		Engine.quit();
		Assert.Equal(4, game.start(data).lvl_game);
	}

	[Fact]
	public void a_save_holding_another_type_is_refused()
	{
		string data = game.folder();
		using (FileStream f = File.Create(data + "/scores.dat"))
			new BinaryFormatter().Serialize(f, new System.Collections.Generic.List<int> { 5 });
		perem per = game.start(data);
		// A BinaryFormatter file holding a List<int> is refused with exactly one
		// SerializationException in Engine.errors, and the progress keeps hp 0 rather than the
		// default 50.
		Assert.IsType<SerializationException>(Assert.Single(Engine.errors));
		Assert.Equal(0, per.hp);
	}

	[Fact]
	public void the_run_plays_a_level_to_its_end_and_saves_the_new_gold()
	{
		string data = game.folder();
		UnityEngine.Random.seed = 3;
		play.run(data);
		perem per = GameObject.Find("peremennie").GetComponent<perem>();
		Assert.Equal("4", Application.loadedLevelName);
		Assert.True(per.dop_gold > 0);
		Assert.Empty(Engine.errors);
		int gold = per.gold;
		// The gold left after the run's level is what the next start reads, so it was saved.
		Assert.Equal(gold, game.start(data).gold);
	}

	[Theory]
	[InlineData("ru-RU", "ru")]
	[InlineData("de-DE", "en")]
	public void the_first_start_takes_the_system_language_when_supported(string culture, string lang)
	{
		CultureInfo was = CultureInfo.CurrentUICulture;
		CultureInfo.CurrentUICulture = new CultureInfo(culture);
		try
		{
			Assert.Equal(lang, game.start(game.folder()).lang);
		}
		finally
		{
			// The culture is restored in finally so that later tests, which run one at a time,
			// start under the usual culture.
			CultureInfo.CurrentUICulture = was;
		}
	}
}
