/*
 * Drives the menu, loader, cutscene and reset scenes: the continue button's state from the
 * ihaveasave flag, the confirm step of a new game, credits and exit, where the loader sends the
 * player, and the autosave of the level.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void NewGameWithoutASaveStartsTheLoader()
	{
		Do("load menu");
		Assert.False(Find("CONTINUE").GetComponent<Button>().interactable);
		Assert.Contains("scene loader", Do("click NEW GAME"));
		Assert.Equal("true", Pref("ihaveasave"));
	}

	[Fact]
	public void WithASaveNewGameAsksFirstAndContinueLoads()
	{
		PlayerPrefs.SetString("ihaveasave", "true");
		PlayerPrefs.SetString("savedlevel", "room2");
		Do("load menu");
		Assert.True(Find("CONTINUE").GetComponent<Button>().interactable);
		Do("click NEW GAME");
		// With a save, NEW GAME hides the menu for a ya or na question; na brings the menu back,
		// and ya clears savedlevel before loading the loader.
		Assert.Null(Find("NEW GAME"));
		Do("click na");
		Assert.NotNull(Find("NEW GAME"));
		Assert.Null(Find("ya"));
		Assert.Contains("scene room2", Do("click CONTINUE"));
		Do("load menu", "click NEW GAME");
		Assert.Contains("scene loader", Do("click ya"));
		Assert.Equal("", Pref("savedlevel"));
		Assert.Equal("true", Pref("ihaveasave"));
	}

	[Fact]
	public void CreditsAndExit()
	{
		Assert.Contains("scene theend", Do("load menu", "click CREDITS"));
		Do("load menu", "click EXIT");
		Assert.True(Host.quit);
	}

	[Fact]
	public void LoaderResumesTheSavedLevelOrStartsTheCutscene()
	{
		// With no savedlevel the loader starts the transformer2 cutscene, and with one it loads
		// that level directly.
		Assert.Contains("scene transformer2", Do("load loader"));
		PlayerPrefs.SetString("savedlevel", "lockroom");
		Assert.Contains("scene lockroom", Do("load loader"));
	}

	[Fact]
	public void CutsceneHidesTheInterfaceThenLoadsItsScene()
	{
		Do("load transformer2");
		Assert.Null(Find("bag"));
		Assert.Null(Find("dialogbox"));
		Assert.Contains("scene room1", Do("wait 4.5"));
		Assert.NotNull(Find("bag"));
		Assert.NotNull(Find("dialogbox"));
	}

	[Fact]
	public void AutosaveOnSceneStartAndRemoverWipes()
	{
		Do("load room1");
		Assert.Equal("room1", Pref("savedlevel"));
		// The loading image ends fully transparent once room1 has started.
		Assert.Equal(0, Find("loading").GetComponent<Image>().color.a);
		Do("load reset");
		Assert.Empty(Host.Prefs);
	}
}
