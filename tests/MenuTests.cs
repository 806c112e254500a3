using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests {

	[Fact]
	public void ClickingPlayOrHoldingHLoadsScene1() {
		Play menu = new Play("Menu");
		// Hovering sets Mat1 and leaving sets Mat2.
		menu.Run("hover Play");
		Assert.Equal("Mat1", Play.Get<Renderer>("Play").sharedMaterial.name);
		menu.Run("unhover Play");
		Assert.Equal("Mat2", Play.Get<Renderer>("Play").sharedMaterial.name);
		Assert.Contains("Loaded scene Scene1", menu.Run("click Play", "frames 1"));
		// A fresh menu, so holding H alone must load the scene.
		Assert.Contains("Loaded scene Scene1", new Play("Menu").Run("hold H", "frames 1", "release H"));
	}

	[Fact]
	public void HelpAndInfoBroadcastTheirDialogs() {
		Play menu = new Play("Menu");
		Assert.Equal("Fungus: HELP\n", menu.Run("click Help"));
		Assert.Equal("Fungus: INFO\n", menu.Run("click Info"));
		menu.Run("hover Help", "unhover Info");
		Assert.Equal("Mat1", Play.Get<Renderer>("Help").sharedMaterial.name);
		Assert.Equal("Mat2", Play.Get<Renderer>("Info").sharedMaterial.name);
	}

	[Fact]
	public void EndScreenShowsTheSavedScores() {
		PlayerPrefs.SetInt("Players_Score", 9321);
		PlayerPrefs.SetInt("High_Score", 9876);
		Play end = new Play("EndGame");
		// The saved scores are shown once the first frame has run.
		end.Run("frames 1");
		Assert.Equal("For playing! \nYou scored 9321", Play.Get<Text>("Score").text);
		Assert.Equal("HighScore: 9876", Play.Get<Text>("HighScore").text);
	}
}
