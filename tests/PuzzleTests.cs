/*
 * Tests the puzzle scenes: the lockroom combination lock, the thinkroom picture order and the
 * shelfroom shelf, each ending in a movie or a scene load; thinkroom and shelfroom hide the bag
 * until they leave.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PuzzleTests : Play
{
	static string Digit(int i) => Find("ramz" + i).GetComponent<TextMesh>().text;

	static string Question => Find("question").GetComponent<Image>().sprite.name;

	[Fact]
	public void RightCombinationPlaysTheEndMovieAndLoadsTheEnd()
	{
		// Raises digit 2 twice, digit 3 three times and digit 4 eight times before daste submits
		// the code.
		Do("load lockroom", "click 2up", "click 2up");
		for (int i = 0; i < 3; i++)
		{
			Do("click 3up");
		}
		for (int i = 0; i < 8; i++)
		{
			Do("click 4up");
		}
		string shown = Do("click daste", "wait 0.5");
		Assert.Contains("movie: end.MP4", shown);
		Assert.Contains("scene theend", shown);
	}

	[Fact]
	public void DigitsStopAtOneAndNineAndAWrongCodeStays()
	{
		Do("load lockroom", "click 1down");
		// A down at the bottom stays at 1, and nine ups stop at 9.
		Assert.Equal("1", Digit(1));
		for (int i = 0; i < 9; i++)
		{
			Do("click 1up");
		}
		Assert.Equal("9", Digit(1));
		Do("click 1down");
		Assert.Equal("8", Digit(1));
		Assert.DoesNotContain("scene", Do("click daste", "wait 1"));
	}

	[Fact]
	public void RightPictureOrderLoadsTheNextScene()
	{
		Do("load thinkroom");
		Assert.Null(Find("bag"));
		Do("click 1b", "click 2a", "click 3b", "click 4a");
		// Each click puts a picture into its answer slot and records its letter, as sort1 shows
		// for the first.
		Assert.Equal("1b", Find("1ans").GetComponent<Image>().sprite.name);
		Assert.Equal("b", Camera.main.GetComponent<fekringroom>().sort1);
		Do("click help");
		Assert.Equal("question_correct", Question);
		Assert.Equal(1, Find("loading").GetComponent<Image>().color.a);
		Assert.Contains("scene room2", Do("wait 2.5"));
		Assert.NotNull(Find("bag"));
	}

	[Fact]
	public void WrongPictureOrderFlashesOnARepeatAndStays()
	{
		Do("load thinkroom", "click 1a", "click help");
		Assert.Equal("question_wrong", Question);
		Do("click help");
		// Repeating help on a wrong order flashes the question yellow within the command and
		// leaves it white; after the wait it returns to question_main without a load.
		Assert.Contains("question color: RGBA(1, 1, 0, 1)", Do("click help"));
		Assert.Equal(Color.white, Find("question").GetComponent<Image>().color);
		Assert.Equal("question_wrong", Question);
		Assert.DoesNotContain("scene", Do("wait 3"));
		Assert.Equal("question_main", Question);
	}

	[Fact]
	public void ShelfFallsThenPlaysTheMovieAndLoadsRoom22()
	{
		Do("load shelfroom");
		Assert.Null(Find("bag"));
		Do("click shelf");
		Assert.True(Find("shelf").GetComponent<Animation>().isPlaying);
		Assert.True(Find("shelf").GetComponent<AudioSource>().isPlaying);
		string shown = Do("wait 3.5");
		Assert.Contains("movie: deadman1.MP4", shown);
		Assert.Contains("scene room22", shown);
		Assert.NotNull(Find("bag"));
	}
}
