/*
 * Checks the dialogue box: paging by clicks, emptying when the player walks, speakers talking by
 * the stage saved in their dialognum preference, and items given with a speech.
 */
using UnityEngine;
using Xunit;

public class TalkTests : Play
{
	static dialogs Box => Find("dialogbox").GetComponent<dialogs>();

	[Fact]
	public void DialogueShowsAPageAClickAndEmptiesAfterTheLast()
	{
		Do("load room1", "click oldman", "wait 1");
		Assert.Equal("you_hello", Bubble);
		Assert.True(Box.you);
		Assert.False(Box.ishide);
		Assert.Equal("false", Pref("door2forbid"));
		// Talking to the old man moves both his stage and the radio's to 2.
		Assert.Equal("2", Pref("oldmandialognum"));
		Assert.Equal("2", Pref("radiodialognum"));
		Do("click 640 300");
		Assert.Equal("me_hello", Bubble);
		Assert.True(Box.me);
		// Two more clicks pass the last page, leaving the empty bubble and a hidden box.
		Do("click 640 300", "click 640 300");
		Assert.Equal("dialog_empty", Bubble);
		Assert.Empty(Box.dialog1);
		Assert.True(Box.ishide);
	}

	[Fact]
	public void WalkingEmptiesTheDialogue()
	{
		Do("load room1");
		Box.dialog1 = new[] { Scenes.S("you_hello") };
		Do("wait 0.1");
		Assert.Equal("you_hello", Bubble);
		Find("player").GetComponent<moving>().IsWalk = true;
		Do("wait 0.1");
		Assert.Equal("dialog_empty", Bubble);
		Assert.Empty(Box.dialog1);
	}

	[Fact]
	public void SpeakerTalksAtItsStageAfterThePlayerWalksThere()
	{
		PlayerPrefs.SetString("oldmandialognum", "2");
		Do("load room1", "click oldman", "wait 1");
		// The player walks next to the old man before stage 2 shows you_thanks and gives the
		// letter.
		Assert.InRange(PlayerX, 2.5f, 3f);
		Assert.Equal("you_thanks", Bubble);
		Assert.True(Find("oldman").GetComponent<Animator>().GetBool("talk"));
		Assert.False(Find("player").GetComponent<Animator>().GetBool("talk"));
		Assert.Equal("letter", Slot(0));
	}

	[Fact]
	public void ImmediateSpeakerWithEmptyFirstStageShowsItsSecond()
	{
		PlayerPrefs.SetString("radiodialognum", "2");
		Do("load room1", "click radio");
		Assert.Equal("you_radio_news", Bubble);
		Assert.Equal("true", Pref("treasureshow"));
	}

	[Fact]
	public void ShowDialogActionMakesTheSpeakerTalkAtOnce()
	{
		Do("load room1", "click coin");
		Assert.Equal("2", Pref("oldmandialognum"));
		Assert.Equal("you_thanks", Bubble);
		// Picking the coin sets the old man's stage and makes him talk at once, so his letter
		// lands in the next slot.
		Assert.Equal("coin", Slot(0));
		Assert.Equal("letter", Slot(1));
	}

	[Fact]
	public void ItemPickSkipsAnItemTheSlotBeforeHolds()
	{
		PlayerPrefs.SetString("toolplace0", "letter");
		PlayerPrefs.SetString("oldmandialognum", "2");
		Do("load room1", "click oldman", "wait 1.5");
		Assert.Equal("you_thanks", Bubble);
		// With letter already in slot 0, the letter is not given again and slot 1 stays blank.
		Assert.Equal(Scenes.Blank, Slot(1));
	}
}
