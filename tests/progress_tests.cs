using System.Globalization;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Job 1: progress is written, saved in the shop and on quit, and read on the next start.</summary>
public class progress_tests
{
	public static string folder()
	{
		string d = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		Directory.CreateDirectory(d);
		return d;
	}

	/// <summary>A new start of the game with its progress in the given folder.</summary>
	public static perem start(string data)
	{
		Engine.reset();
		Application.persistentDataPath = data;
		Engine.scene("0", () => {
			GameObject p = new GameObject("peremennie");
			p.tag = "perem";
			p.AddComponent<perem>();
			GameObject s = new GameObject("saver");
			s.tag = "svl";
			s.AddComponent<save_load>();
		});
		Engine.scene("4", () => {});
		Engine.load("0");
		Engine.step(0.02f);
		return GameObject.Find("peremennie").GetComponent<perem>();
	}

	[Fact]
	public void first_start_writes_the_defaults_and_loads_them()
	{
		string data = folder();
		perem per = start(data);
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
		string data = folder();
		perem per = start(data);
		per.gold = 777;
		per.aut[2].build = true;
		Application.LoadLevel("4");
		Engine.step(0.02f);
		Engine.step(0.02f);
		per = start(data);
		Assert.Equal(777, per.gold);
		Assert.True(per.aut[2].build);
	}

	[Fact]
	public void progress_is_saved_on_quit()
	{
		string data = folder();
		start(data).lvl_game = 4;
		Engine.quit();
		Assert.Equal(4, start(data).lvl_game);
	}

	[Fact]
	public void a_save_holding_another_type_is_refused()
	{
		string data = folder();
		using (FileStream f = File.Create(data + "/scores.dat"))
			new BinaryFormatter().Serialize(f, new System.Collections.Generic.List<int> { 5 });
		perem per = start(data);
		Assert.IsType<SerializationException>(Assert.Single(Engine.errors));
		Assert.Equal(0, per.hp);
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
			Assert.Equal(lang, start(folder()).lang);
		}
		finally
		{
			CultureInfo.CurrentUICulture = was;
		}
	}
}
