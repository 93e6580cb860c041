/*
 * Drives room1's doors, its painting switch and the credits' Escape key through typed commands,
 * checking the scene each loads, the dialog bubble, the flags saved in preferences and where the
 * player ends up.
 */
using UnityEngine;
using Xunit;

public class DoorTests : Play
{
	[Fact]
	public void OpenDoorSavesRunsItsActionsAndLoads()
	{
		Do("load room1", "click door1");
		// The wait lets the player reach the door, and the returned output names any scene load.
		Assert.Contains("scene room2", Do("wait 2"));
		Assert.Equal("room1", Pref("where"));
		Assert.Equal(5555, PlayerPrefs.GetFloat("xpose"));
		Assert.Equal("true", Pref("lampshow"));
		Assert.True(Find("dooropen").GetComponent<AudioSource>().isPlaying);
		Assert.Equal(-6, PlayerX);
	}

	[Fact]
	public void ForbiddenDoorShowsItsDialogAndRunsItsActions()
	{
		Do("load room1");
		Assert.DoesNotContain("scene", Do("click door2", "wait 2"));
		Assert.Equal("dialog_forbidden", Bubble);
		Assert.Equal("true", Pref("door2forbid"));
		// A story action opens the door while the dialog still shows: the forbid actions ran once.
		PlayerPrefs.SetString("door2forbid", "false");
		Do("wait 1");
		Assert.Equal("false", Pref("door2forbid"));
	}

	[Fact]
	public void LockedDoorShowsItsDialogAndRunsItsActions()
	{
		Do("load room1");
		Assert.DoesNotContain("scene", Do("click door3", "wait 1"));
		Assert.Equal("dialog_locked", Bubble);
		Assert.Equal("false", Pref("plantshow"));
		Assert.Equal("false", Pref("vaseshow"));
	}

	[Fact]
	public void ForbidWinsOverLockAndFlagsFollowEveryFrame()
	{
		Do("load room1");
		PlayerPrefs.SetString("door3forbid", "true");
		Do("click door3", "wait 1");
		Assert.Equal("dialog_forbidden", Bubble);
		PlayerPrefs.SetString("door3forbid", "false");
		PlayerPrefs.SetString("door3locked", "false");
		// With both door3 flags cleared after the forbidden dialog, the next door click loads
		// lockroom, so the flags are read anew rather than kept from the first click.
		Assert.Contains("scene lockroom", Do("click 640 300", "click door3"));
	}

	[Fact]
	public void ClickingElsewhereBeforeArrivalCancelsTheDoor()
	{
		// The floor click replaces door1 as the target before arrival, so no scene loads.
		Do("load room1", "click door1", "click 640 300", "wait 3");
		Assert.Equal("room1", SceneManagerName);
	}

	[Fact]
	public void PictureSwitchSavesWhereAndLoads()
	{
		Assert.Contains("scene shelfroom", Do("load room1", "click painting"));
		Assert.Equal("room1", Pref("where"));
	}

	[Fact]
	public void PictureSwitchWaitsWhileADialogueShows()
	{
		Do("load room1", "click door3", "wait 1");
		// The locked dialog of door3 still shows, so the painting loads nothing.
		Assert.DoesNotContain("scene", Do("click painting"));
	}

	[Fact]
	public void EscapeLeavesTheCredits()
	{
		Assert.Contains("scene menu", Do("load theend", "key Escape"));
	}

	static string SceneManagerName => UnityEngine.SceneManagement.SceneManager.GetActiveScene().name;
}
