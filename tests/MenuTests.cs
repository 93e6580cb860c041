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
}
