/*
 * Checks walking by clicks: the walk animation and facing, the camera following, the dead zone at
 * the top, the start position from preferences, target markers and the cursor effect a click
 * makes.
 */
using UnityEngine;
using Xunit;

public class WalkingTests : Play
{
	static moving Player => Find("player").GetComponent<moving>();

	[Fact]
	public void ClickSendsThePlayerThereAndTheCameraFollows()
	{
		Do("load room1", "click 1000 300");
		Assert.True(Find("player").GetComponent<Animator>().GetBool("walk"));
		// A positive x scale faces right, toward a click right of centre; the later click left of
		// centre turns it negative.
		Assert.True(Find("player").transform.localScale.x > 0);
		Do("wait 2");
		Assert.False(Find("player").GetComponent<Animator>().GetBool("walk"));
		Assert.InRange(PlayerX, 4.5f, 5f);
		Assert.InRange(Camera.main.transform.position.x, 1f, 5f);
		Do("click 200 300");
		Assert.True(Find("player").transform.localScale.x < 0);
	}

	[Fact]
	public void ClickInTheTopTenthDoesNotMove()
	{
		// y 700 on the 720-pixel screen lies above 648, in the top tenth, so the player stays at
		// 0.
		Do("load room1", "click 1000 700");
		Assert.Equal(0, PlayerX);
	}

	[Fact]
	public void StartPoseFollowsWhereUnlessASavedX()
	{
		PlayerPrefs.SetString("where", "room2");
		Do("load room1");
		Assert.Equal(6, PlayerX);
		PlayerPrefs.SetFloat("xpose", 5555);
		Do("load room1");
		// An xpose of 5555 counts as no saved x, so where still decides the position.
		Assert.Equal(6, PlayerX);
		PlayerPrefs.SetFloat("xpose", 2.5f);
		Do("load room1");
		Assert.Equal(2.5f, PlayerX);
	}

	[Fact]
	public void TargetMarkerTurnsThePlayerOnArrival()
	{
		Do("load room1", "click window", "wait 2");
		// The window's marker stops the player near x -6 and turns him to face right, with way
		// reset to 0.
		Assert.InRange(PlayerX, -6f, -5.5f);
		Assert.True(Find("player").transform.localScale.x > 0);
		Assert.Equal(0, Player.way);
	}

	[Fact]
	public void ClickSpawnsACursorEffect()
	{
		string shown = Do("load room1", "click background");
		Assert.Contains("made cursor2(Clone) showing cursor2", shown);
		Assert.Contains("destroyed cursor2(Clone)", shown);
	}

	[Fact]
	public void HeldItemShowsInTheEffectAndIsCleared()
	{
		PlayerPrefs.SetString("itemusing", "coin");
		Assert.Contains("made cursor5(Clone) showing coin", Do("load room1", "click background"));
		Assert.Equal("", Pref("itemusing"));
	}

	[Fact]
	public void NoEffectWhileADialogueShows()
	{
		Do("load room1", "click door3", "wait 2");
		Assert.Equal("dialog_locked", Bubble);
		Assert.DoesNotContain("made cursor", Do("click background"));
	}
}
