/*
 * Checks the music source, whose clip follows the scene and restarts only on a new clip, and the
 * footstep source, which plays only while the player walks.
 */
using UnityEngine;
using Xunit;

public class AudioTests : Play
{
	static AudioSource Music => Find("am").GetComponent<AudioSource>();

	static AudioSource Steps => Find("steps").GetComponent<AudioSource>();

	[Fact]
	public void MusicFollowsTheSceneAndRestartsOnlyOnANewClip()
	{
		Do("load room1");
		Assert.Equal("theme", Music.clip.name);
		Assert.True(Music.isPlaying);
		Do("load room2");
		// A playback time past 1.5 command lengths means the same clip carried on through the
		// load.
		Assert.True(Music.time > World.CommandSeconds * 1.5f);
		Do("load lockroom");
		Assert.Equal("tension", Music.clip.name);
		Assert.True(Music.time < World.CommandSeconds * 1.5f);
		Do("load theend");
		Assert.Null(Find("am"));
	}

	[Fact]
	public void StepsTakeTheSceneClipAndPlayOnlyWhileWalking()
	{
		Do("load room2");
		Assert.Equal("steps_stone", Steps.clip.name);
		Assert.False(Steps.isPlaying);
		Do("click 1000 300");
		Assert.True(Steps.isPlaying);
		Do("wait 3");
		Assert.False(Steps.isPlaying);
	}
}
