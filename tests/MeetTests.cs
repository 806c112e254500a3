using UnityEngine;
using Xunit;

public class MeetTests {

	/// <summary>
	/// xUnit builds a new instance for each test, so every test starts from a freshly loaded
	/// Scene1.
	/// </summary>
	Play game = new Play("Scene1");

	static float Apart(string a, string b) => (Play.Find(a).transform.position - Play.Find(b).transform.position).magnitude;

	static string Playing() => Play.Get<Animation>("House").playing;

	[Fact]
	public void GoltsWalkAndBounceDoltAndTheBladeCutsThem() {
		Transform golt = Play.Find("Golt").transform;
		game.Run("frames 30");
		Assert.Equal(3, (golt.position - new Vector3(30, 1, 30)).magnitude, 3);
		Vector3 lastStep = golt.position;
		golt.position = new Vector3(40, 1, 30);
		game.Run("enter Golt Wall");
		Assert.Equal(lastStep.ToString(), golt.position.ToString());
		// Any one of four lines, G1 to G4, may be broadcast.
		Assert.Matches("^Fungus: G[1-4]\n$", game.Run("enter Dolt Golt"));
		Assert.Equal("(0.00, 1.20, 0.00)", Play.Get<Rigidbody>("Dolt").velocity.ToString());
		Assert.Equal("jump", Play.Get<AudioSource>("Dolt").lastPlayed.name);
		game.Run("hold LeftBracket", "frames 25", "release LeftBracket");
		Assert.Equal("(0.00, 1.00, 10.00)", Play.At("Blade"));
		game.Run("hold D", "frames 50", "release D");
		Assert.Equal(10, Apart("Blade", "Dolt"), 3);
		game.Run("enter Blade Golt");
		Assert.False(golt.gameObject.activeSelf);
	}

	[Fact]
	public void TheGateThrowsDoltBackUntilHeHasTheKey() {
		game.Run("hold W", "frames 150", "release W");
		Assert.Equal("Fungus: Locked\n", game.Run("enter Dolt Locked"));
		// Walking 150 frames at 10 units a second would reach z 30, but the gate puts him back at
		// z 20.2.
		Assert.Equal("(0.00, 1.00, 20.20)", Play.At("Dolt"));
		// Two entries give one broadcast, because the key is picked up only once.
		Assert.Equal("Fungus: Key\n", game.Run("enter Dolt Key", "enter Dolt Key"));
		Assert.Equal("pickup", Play.Get<AudioSource>("Key").lastPlayed.name);
		game.Run("hold W", "frames 20", "release W");
		Assert.Equal(10, Apart("Key", "Dolt"), 3);
		Assert.True(Play.Find("Key").transform.position.y >= Play.Find("Dolt").transform.position.y);
		// With the key the gate says nothing, and a frame later both it and the key are gone.
		Assert.Equal("", game.Run("enter Dolt Locked", "frames 1"));
		Assert.False(Play.Find("Locked").activeSelf);
		Assert.False(Play.Find("Key").activeSelf);
	}

	[Fact]
	public void TheWiseOneWantsThePhoneThenTheBridgeComesDown() {
		Assert.Equal("Fungus: Wise01\n", game.Run("enter Dolt Wise", "frames 100"));
		// 0.71 is sin 45°. A quaternion z of sin(θ/2) means the bridge is turned 90° about z.
		Assert.Equal(0.71, Play.Find("Bridge").transform.rotation.z, 2);
		Assert.Equal("Fungus: Found\n", game.Run("enter Dolt Phone", "frames 1"));
		Assert.False(Play.Find("Phone").activeSelf);
		Assert.Equal("pickup", Play.Get<AudioSource>("Dolt").lastPlayed.name);
		Assert.Equal("Fungus: Wise02\n", game.Run("enter Dolt Wise", "frames 100"));
		// Midway down, z 0.3 to 0.4 is a turn of about 35° to 47°. After 100 more frames it is
		// flat.
		Assert.InRange(Play.Find("Bridge").transform.rotation.z, 0.3f, 0.4f);
		game.Run("frames 100");
		Assert.InRange(Play.Find("Bridge").transform.rotation.z, -0.01f, 0);
	}

	[Fact]
	public void TheFirstMoltSickensAndALaterOneBecomesABoostPad() {
		Assert.Equal("Fungus: MOLT1\n", game.Run("enter Dolt Molt1"));
		Assert.Equal("M3", Play.Get<Renderer>("MoltModel1").sharedMaterial.name);
		game.Run("frames 400");
		Assert.False(Play.Find("Molt1").activeSelf);
		Assert.Equal("Fungus: MOLT2\n", game.Run("enter Dolt Molt2", "frames 310"));
		Assert.Equal("M2", Play.Get<Renderer>("MoltModel2").sharedMaterial.name);
		Assert.Equal("Boost", Play.Find("Molt2").tag);
		Assert.True(Apart("Molt2", "MoltTarget") < 0.1f);
		game.Run("frames 1100");
		Assert.False(Play.Find("Molt2").activeSelf);
	}

	[Fact]
	public void FireballsThrownBackDefeatTheHouseAndTheScoreIsSaved() {
		// Zero, so this run's score is sure to become the high score.
		PlayerPrefs.SetInt("High_Score", 0);
		game.Run("frames 1");
		Assert.Equal("House01", Playing());
		Assert.Equal("Fungus: Awoke\n", game.Run("enter Dolt House", "frames 1"));
		Assert.Equal("House", Playing());
		Assert.Equal("Fungus: Ha\n", game.Run("frames 500"));
		Assert.Equal("House02", Playing());
		float apart = Apart("Fire1", "Dolt");
		game.Run("frames 10");
		// In 10 frames (0.2 s) the fireball closes 2.6, about 13 units a second.
		Assert.Equal(apart - 2.6f, Apart("Fire1", "Dolt"), 0.05);
		Assert.Equal("Fungus: HD\n", game.Run("enter Fire1 House", "frames 1"));
		Assert.Equal("House03", Playing());
		Assert.False(Play.Find("Fire4").activeSelf);
		string finale = game.Run("frames 200");
		Assert.Contains("The player scored " + DoltMove.score, finale);
		Assert.Equal("HouseDead", Playing());
		Assert.Equal(DoltMove.score, PlayerPrefs.GetInt("Players_Score", 0));
		Assert.Equal(DoltMove.score, PlayerPrefs.GetInt("High_Score", 0));
		Assert.Contains("Loaded scene EndGame", game.Run("frames 250"));
	}

	[Fact]
	public void AFireballOrTheSpikeResetsTheWokenHouse() {
		game.Run("enter Dolt House", "frames 501", "hold W", "frames 50", "release W");
		Assert.Equal("Fungus: Fire\n", game.Run("enter Fire1 Dolt", "frames 1"));
		Assert.Equal("(0.00, 1.00, 0.00)", Play.At("Dolt"));
		Assert.Equal("(-43.10, 73.35, 1509.00)", Play.At("Fire1"));
		Assert.Equal("House01", Playing());
		Assert.Equal("Fungus: Awoke\nFungus: Ha\n", game.Run("enter Dolt House", "frames 501"));
		Assert.Equal("Fungus: Hint\n", game.Run("enter Dolt SSpike", "frames 1"));
		Assert.False(FireBall.born);
		Assert.Equal("House01", Playing());
	}

	[Fact]
	public void ALowerScoreLeavesTheHighScore() {
		// The high score must stay at 20000 while Players_Score still takes this run's score.
		PlayerPrefs.SetInt("High_Score", 20000);
		game.Run("enter Dolt House", "frames 501", "enter Fire1 House", "frames 201");
		Assert.Equal(20000, PlayerPrefs.GetInt("High_Score", 0));
		Assert.Equal(DoltMove.score, PlayerPrefs.GetInt("Players_Score", 0));
	}

	[Fact]
	public void TheFlowchartCallsAFunctionAndACoroutine() {
		Assert.Equal("Called my function\n", game.Run("send Flowchart MyFunction"));
		// 250 frames are 5 s. The coroutine has not finished after 249 frames but has after 251.
		Assert.Equal("Called my coroutine\n", game.Run("send Flowchart MyCoroutine", "frames 249"));
		Assert.Equal("Coroutine finished\n", game.Run("frames 2"));
	}
}
