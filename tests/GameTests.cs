/*
 * Tests drive the game as the example host would, passing typed lines to Player.Frame and checking
 * which objects stay active, what PlayerPrefs holds and what components report. Each test starts
 * from a freshly loaded menu. PlayerPrefs and objects marked kept are static, so they carry over
 * from earlier tests.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// One class: the engine stand-in's scene is static.
public class GameTests
{
	/// <summary>
	/// xUnit builds a new instance for every test, so each test begins at the menu; LoadLevel drops
	/// every object not marked kept.
	/// </summary>
	public GameTests()
	{
		Player.Register();
		Application.LoadLevel("menu");
	}

	/// <summary>
	/// True only for an object active in the whole hierarchy, so a child of a hidden panel counts
	/// as not shown.
	/// </summary>
	static bool Shown(string name) => GameObject.Find(name) != null;

	/// <summary>
	/// The click runs before the Update pass and the listing, so any URL it opens is printed first,
	/// which is why the checks can use StartsWith.
	/// </summary>
	static string Opened(string button)
	{
		var printed = new StringWriter();
		Console.SetOut(printed);
		Player.Frame(button);
		return printed.ToString();
	}

	[Fact]
	public void HelpShowsTheAboutPanelAndCloseHidesIt()
	{
		// Menu builds About active, so this checks that the Start pass hides it.
		Assert.False(Shown("About"));
		Player.Frame("Help");
		// Close is a child of About, so seeing it proves the panel itself is shown.
		Assert.True(Shown("Close"));
		Player.Frame("Close");
		Assert.False(Shown("About"));
	}

	[Fact]
	public void PlayLoadsThePlayLevelAndKeepsTheOneAudio()
	{
		var audio = GameObject.Find("Audio");
		Player.Frame("Play");
		Assert.False(Shown("Menu"));
		Assert.True(Shown("Girls"));
		// The same instance survives the load, not a copy rebuilt by Play.
		Assert.Same(audio, GameObject.Find("Audio"));
		Application.LoadLevel("menu");
		// Menu builds a fresh Audio again, yet only one may remain.
		Assert.Single(GameObject.scene, o => o.name == "Audio");
	}

	[Fact]
	public void SoundPausesAndPlaysTheMusic()
	{
		var music = GameObject.Find("Audio").GetComponent<AudioSource>();
		var sound = GameObject.Find("Sound").GetComponent<UIButton>();
		Player.Frame("Sound");
		Assert.False(music.isPlaying);
		Assert.Equal("Image-shape67", sound.normalSprite);
		Player.Frame("Sound");
		Assert.True(music.isPlaying);
		Assert.Equal("Image-shape64", sound.normalSprite);
	}

	[Fact]
	public void RateMoreAndShareOpenTheirPages()
	{
		Assert.StartsWith("Open http://play.google.com/store/apps/details?id=", Opened("Rate"));
		Assert.StartsWith("Open http://market.android.com/search?q=pub:", Opened("More"));
		Assert.StartsWith("Open https://www.facebook.com/sharer/sharer.php?u=http://play.google.com/store/apps/details?id=", Opened("Share"));
	}

	[Fact]
	public void BackKeyQuits()
	{
		// Escape clicks nothing; it only holds the back key for the Update pass.
		Player.Frame("Escape");
		Assert.False(Application.isPlaying);
	}

	[Fact]
	public void ToMomAndToBabySwitchTheShownGirl()
	{
		// Reset first, since PlayerPrefs keeps what an earlier test stored.
		PlayerPrefs.SetInt("mom_baby", 0);
		Player.Frame("Play");
		Assert.Equal(1, PlayerPrefs.GetInt("mom_baby"));
		Player.Frame("To baby");
		Assert.Equal(0, PlayerPrefs.GetInt("mom_baby"));
		Assert.True(Shown("Vay b1 item"));
		Assert.True(Shown("To mom"));
		Assert.False(Shown("Mom"));
		// Switching hides the mom and her detail items along with her.
		Assert.False(Shown("Vay 1 item"));
		Player.Frame("To mom");
		Assert.Equal(1, PlayerPrefs.GetInt("mom_baby"));
		Assert.True(Shown("Hair"));
		Assert.True(Shown("Vay 1 item"));
		Assert.False(Shown("Baby"));
		Assert.False(Shown("Vay b1 item"));
	}

	[Fact]
	public void MomWearRules()
	{
		Player.Frame("Play");
		Player.Frame("Vay 1 item");
		Assert.True(Shown("Vay 1"));
		Assert.False(Shown("Quan chip"));
		Assert.False(Shown("Ao nguc"));
		Player.Frame("Vay 3 item");
		Assert.False(Shown("Vay 1"));
		Assert.True(Shown("Vay 3"));
		Assert.True(Shown("Ao nguc"));
		Player.Frame("Ao 1 item");
		Assert.True(Shown("Ao 1"));
		Assert.False(Shown("Ao nguc"));
		// The dress already shown: nothing changes, so Ao nguc stays off.
		Player.Frame("Vay 3 item");
		Assert.True(Shown("Vay 3"));
		Assert.False(Shown("Ao nguc"));
	}

	[Fact]
	public void BabyWearRules()
	{
		Player.Frame("Play");
		Player.Frame("To baby");
		Player.Frame("Vay b1 item");
		Player.Frame("Ao b1 item");
		// For the baby a top replaces the dress.
		Assert.False(Shown("Vay b1"));
		Assert.True(Shown("Ao b1"));
		Player.Frame("Quan b1 item");
		Player.Frame("Vay b1 item");
		Assert.True(Shown("Vay b1"));
		// A dress replaces both top and pants.
		Assert.False(Shown("Ao b1"));
		Assert.False(Shown("Quan b1"));
		Player.Frame("Quan b1 item");
		Assert.False(Shown("Vay b1"));
		Assert.True(Shown("Quan b1"));
	}

	[Fact]
	public void HairItemsSwapHideAndShowTheSprite()
	{
		Player.Frame("Play");
		var hair = GameObject.Find("Hair").GetComponent<SpriteRenderer>();
		Player.Frame("hair 2 item");
		Assert.Equal("hair 2", hair.sprite.name);
		Player.Frame("hair 2 item");
		// Clicking the item whose sprite is already on hides the hair.
		Assert.False(Shown("Hair"));
		Player.Frame("hair 1 item");
		Assert.True(Shown("Hair"));
		Assert.Equal("hair 1", hair.sprite.name);
	}
}
