/*
 * Checks objects shown by preference flags: some read their flag only when the scene starts,
 * others every frame.
 */
using UnityEngine;
using Xunit;

public class ShowTests : Play
{
	[Fact]
	public void StartShowersFollowTheirFlag()
	{
		Do("load room1");
		Assert.Null(Find("treasure"));
		Assert.NotNull(Find("vase"));
		PlayerPrefs.SetString("treasureshow", "true");
		PlayerPrefs.SetString("vaseshow", "false");
		// treasure reads its flag only at start, so it appears only after the reload.
		Do("wait 0.1");
		Assert.Null(Find("treasure"));
		Do("load room1");
		Assert.NotNull(Find("treasure"));
		Assert.Null(Find("vase"));
	}

	[Fact]
	public void UpdateShowersFollowTheirFlagEveryFrame()
	{
		Do("load room1");
		Assert.Null(Find("lamp"));
		Assert.NotNull(Find("plant"));
		PlayerPrefs.SetString("lampshow", "true");
		PlayerPrefs.SetString("plantshow", "false");
		Do("wait 0.1");
		Assert.NotNull(Find("lamp"));
		Assert.Null(Find("plant"));
	}
}
