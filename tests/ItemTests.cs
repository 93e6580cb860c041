/*
 * Checks the inventory: picking room1's items into eight tool slots saved as toolplace0 to
 * toolplace7, arming a slot's item from the bag, using it on an object, and keeping or dropping
 * the interface across scenes.
 */
using UnityEngine;
using Xunit;

public class ItemTests : Play
{
	static Animator Tools => Find("tools").GetComponent<Animator>();

	[Fact]
	public void PickerWalksThereFillsASlotAndSaves()
	{
		// This picker walks the player there first, so the slot fills only after the wait, and the
		// output shows the player's catch flag turning on.
		string shown = Do("load room1", "click key", "wait 1");
		Assert.Equal("key", Slot(0));
		Assert.Equal("key", Pref("toolplace0"));
		Assert.Equal(1, PlayerPrefs.GetInt("pickedupkey"));
		Assert.Equal(PlayerX, PlayerPrefs.GetFloat("xpose"));
		Assert.Contains("player flag catch: on", shown);
		Do("load room1");
		Assert.Null(Find("key"));
	}

	[Fact]
	public void EmptyPickerShowsItsDialog()
	{
		Do("load room1", "click emptybox", "wait 2");
		Assert.Equal("dialog_nothing_here", Bubble);
		Assert.NotNull(Find("emptybox"));
	}

	[Theory]
	[InlineData("key")]
	[InlineData("coin")]
	public void NinthItemFindsNoSlotUntilOneIsFreed(string item)
	{
		// Fills all eight slots, the first with key, so neither item can be taken.
		PlayerPrefs.SetString("toolplace0", "key");
		for (int i = 1; i < 8; i++)
		{
			PlayerPrefs.SetString("toolplace" + i, "letter");
		}
		Do("load room1", "click " + item, "wait 1");
		Assert.NotNull(Find(item));
		Assert.Equal(0, PlayerPrefs.GetInt("pickedup" + item));
		// Arms the key in slot0, uses it on the chest to empty that slot, dismisses the dialog,
		// then picks the item again.
		Do("click bag", "click slot0", "click chest", "wait 3", "click 640 300", "click background", "click " + item, "wait 2");
		Assert.Equal(item, Slot(0));
		Assert.Equal(1, PlayerPrefs.GetInt("pickedup" + item));
	}

	[Fact]
	public void ImmediatePickTakesAtOnceAndGoesASecondLater()
	{
		Do("load room1", "click coin");
		Assert.Equal("coin", Slot(0));
		Assert.Equal(1, PlayerPrefs.GetInt("pickedupcoin"));
		// The coin is taken on the click itself, without a walk, but its object stays until a
		// moment later.
		Assert.NotNull(Find("coin"));
		Do("wait 0.1");
		Assert.Null(Find("coin"));
		Do("load room1");
		Assert.Null(Find("coin"));
	}

	[Fact]
	public void InventoryComesBackAndTheBagHoldsThePlayer()
	{
		PlayerPrefs.SetString("toolplace0", "coin");
		Do("load room1");
		Assert.Equal("coin", Slot(0));
		Do("click bag");
		Assert.True(Tools.GetBool("open"));
		Do("click 1000 300");
		Assert.Equal(0, PlayerX);
		string shown = Do("click slot0");
		// Arming slot0 flashes it yellow within the command and sets itemusing; afterwards the
		// slot is white again and the bag is closed.
		Assert.Contains("slot0 color: RGBA(1, 1, 0, 1)", shown);
		Assert.Equal("coin", Pref("itemusing"));
		Assert.False(Tools.GetBool("open"));
		Assert.Equal(Color.white, Find("slot0").GetComponent<SpriteRenderer>().color);
	}

	[Fact]
	public void BlankSlotArmsNothing()
	{
		Do("load room1", "click slot0");
		Assert.Equal("", Pref("itemusing"));
	}

	[Fact]
	public void SaveAndMenuKeepTheGameAndTheInterfaceGoesInMenu()
	{
		Do("load room1", "click 1000 300", "wait 1", "click save");
		Assert.Equal(PlayerX, PlayerPrefs.GetFloat("xpose"));
		GameObject tools = Find("tools");
		Do("load room2");
		// The tools object survives a scene load, while pausing into the menu saves the level and
		// removes the interface and the music.
		Assert.Same(tools, Find("tools"));
		PlayerPrefs.SetString("itemusing", "coin");
		Assert.Contains("scene menu", Do("click pause"));
		Assert.Equal("room2", Pref("savedlevel"));
		Assert.Null(Find("tools"));
		Assert.Null(Find("userinterface"));
		Assert.Null(Find("am"));
	}

	[Fact]
	public void QuittingClearsTheHeldItem()
	{
		PlayerPrefs.SetString("itemusing", "coin");
		Do("load room1", "quit");
		Assert.Equal("", Pref("itemusing"));
	}

	/// <summary>
	/// Clicks the floor, arms slot0 from the bag, then clicks the object and waits three seconds
	/// for the walk and the reply.
	/// </summary>
	string UseKeyOn(string thing) => Do("load room1", "click 640 300", "click bag", "click slot0", "click " + thing, "wait 3");

	[Fact]
	public void RightItemRunsTheActionsOnce()
	{
		PlayerPrefs.SetString("toolplace0", "key");
		UseKeyOn("chest");
		Assert.Equal("dialog_it_worked", Bubble);
		Assert.Equal("false", Pref("door3locked"));
		Assert.Equal("used", Pref("chesttoolid0"));
		Assert.Equal(Scenes.Blank, Slot(0));
		Assert.Equal(Scenes.Blank, Pref("toolplace0"));
	}

	[Fact]
	public void UsedOnceGivesOnWrong()
	{
		PlayerPrefs.SetString("toolplace0", "key");
		// A rule already marked used fails like a wrong item and leaves door3 as it was.
		PlayerPrefs.SetString("chesttoolid0", "used");
		UseKeyOn("chest");
		Assert.Equal("dialog_wrong_item", Bubble);
		Assert.Equal("", Pref("door3locked"));
	}

	[Fact]
	public void WrongItemOrDoerOffGivesOnWrong()
	{
		PlayerPrefs.SetString("toolplace0", "coin");
		UseKeyOn("chest");
		Assert.Equal("dialog_wrong_item", Bubble);
		Assert.Equal("", Pref("chesttoolid0"));
		PlayerPrefs.SetString("toolplace0", "key");
		UseKeyOn("vase");
		Assert.Equal("dialog_wrong_item", Bubble);
	}
}
