using UnityEngine;
using Xunit;

public class WalkTests {

	Play game = new Play("Scene1");

	static string Text(string name) => Play.Get<GUIText>(name).text;

	[Fact]
	public void KeysMoveDoltAlongHisAxesAndTurnHisModel() {
		// 50 frames are 1 s, so x 10 means 10 units a second. The 25 frames below give 5.
		game.Run("hold D", "frames 50", "release D");
		Assert.Equal("(10.00, 1.00, 0.00)", Play.At("Dolt"));
		Assert.Equal(Quaternion.Euler(new Vector3(-60, 0, 90)).ToString(), Play.Find("DoltModel").transform.rotation.ToString());
		game.Run("hold UpArrow", "frames 25", "release UpArrow");
		Assert.Equal("(10.00, 1.00, 5.00)", Play.At("Dolt"));
		Assert.Equal(Quaternion.Euler(new Vector3(-60, -90, 90)).ToString(), Play.Find("DoltModel").transform.rotation.ToString());
	}

	[Fact]
	public void CameraFollowsDoltTurnsAroundHimAndSwitchesMusic() {
		Transform camera = Play.Find("Camera").transform, dolt = Play.Find("Dolt").transform;
		game.Run("hold W", "frames 200", "release W", "frames 1");
		Assert.Equal(180, (camera.position - new Vector3(0, 33, -20) - dolt.position).magnitude, 1);
		// A near-zero cross product means the camera looks straight along the line to Dolt.
		Assert.True(Vector3.Cross(camera.forward, (dolt.position - camera.position).normalized).magnitude < 0.01f);
		Vector3 before = camera.position;
		game.Run("hold LeftBracket", "frames 10", "release LeftBracket");
		Assert.True(camera.position.y < before.y - 1);
		before = camera.position;
		game.Run("hold RightBracket", "frames 10", "release RightBracket");
		Assert.True((camera.position - before).magnitude > 1);
		Assert.Contains("Music off", game.Run("hold M", "frames 1", "release M"));
		Assert.Equal(0, Play.Get<AudioSource>("Camera").volume);
	}

	[Fact]
	public void ScoreFallsFromTwoSecondsAndTheFirstLineClears() {
		// 100 frames are 2 s, and the score holds at 10000 until then. It drops by one at frame
		// 101 and again 25 frames (0.5 s) later.
		game.Run("frames 100");
		Assert.Equal("10000", Text("ScoreText"));
		Assert.NotEqual("", Text("DisplayText"));
		game.Run("frames 1");
		Assert.Equal("9999", Text("ScoreText"));
		game.Run("frames 25");
		Assert.Equal("9998", Text("ScoreText"));
		// 100 + 1 + 25 + 774 = 900 frames, or 18 s, by which time the first line has cleared.
		game.Run("frames 774");
		Assert.Equal("", Text("DisplayText"));
	}

	[Fact]
	public void RunwayRunsDoltForwardWhateverTheKeys() {
		// The held S is overridden: 10 frames (0.2 s) carry Dolt 10 forward, 50 units a second.
		game.Run("enter Dolt Runway", "hold S", "frames 10");
		Assert.Equal("(0.00, 1.00, 10.00)", Play.At("Dolt"));
		game.Run("exit Dolt Runway", "frames 10");
		// Off the runway, S takes him back 2, at 10 units a second.
		Assert.Equal("(0.00, 1.00, 8.00)", Play.At("Dolt"));
		Assert.Equal("DOLT enjoyed the runways", Text("OtherText"));
	}

	[Fact]
	public void BoostPadPlaysTheJumpAndPushesDoltUp() {
		Assert.Equal("", game.Run("enter Dolt Boost"));
		Assert.Equal("jump", Play.Get<AudioSource>("Dolt").lastPlayed.name);
		// Two stays give a single JUMP broadcast.
		Assert.Equal("Fungus: JUMP\n", game.Run("stay Dolt Boost", "stay Dolt Boost"));
		Assert.Equal("(0.00, 1.20, 0.00)", Play.Get<Rigidbody>("Dolt").velocity.ToString());
	}

	[Fact]
	public void FallsAndSpikesPutDoltBackAtHisStart() {
		game.Run("hold W", "frames 50", "release W");
		Assert.Equal("Fungus: Fallen\n", game.Run("enter Dolt Fell"));
		Assert.Equal("(0.00, 1.00, 0.00)", Play.At("Dolt"));
		Assert.Equal("damage", Play.Get<AudioSource>("Dolt").lastPlayed.name);
		game.Run("hold W", "frames 50", "release W");
		Assert.Equal("Fungus: Crystal\n", game.Run("enter Dolt Spike"));
		Assert.Equal("(0.00, 1.00, 0.00)", Play.At("Dolt"));
		// A second touch of the spike broadcasts nothing more.
		Assert.Equal("", game.Run("enter Dolt Spike"));
		Quaternion spin = Play.Find("Spike").transform.rotation;
		Assert.True(spin.z > 0.3f && spin.x == 0 && spin.y == 0);
	}

	[Fact]
	public void CheckpointsMoveTheStartAndLightTheLamps() {
		game.Run("frames 1");
		Assert.Equal("Mat1", Play.Get<Renderer>("Light1").sharedMaterial.name);
		Assert.False(Play.Get<Halo>("Light1").enabled);
		game.Run("hold W", "frames 50", "release W");
		Assert.Equal("Fungus: ChkPnt\n", game.Run("enter Dolt Checkpoint", "frames 1"));
		Assert.Equal("Mat2", Play.Get<Renderer>("Light1").sharedMaterial.name);
		Assert.True(Play.Get<Halo>("Light1").enabled);
		Assert.False(Play.Get<Halo>("Light2").enabled);
		game.Run("hold W", "frames 50", "release W", "enter Dolt Fell");
		// He goes back to the checkpoint at z 10, not to his start.
		Assert.Equal("(0.00, 1.00, 10.00)", Play.At("Dolt"));
		Assert.Equal("Fungus: ChkPntt\n", game.Run("enter Dolt Checkpoint2", "frames 1"));
		Assert.True(Play.Get<Halo>("Light2").enabled);
	}

	[Fact]
	public void CakeAddsScoreAndVanishes() {
		game.Run("enter Dolt Cake", "frames 1");
		Assert.False(Play.Find("Cake").activeSelf);
		Assert.Equal("pickup", Play.Get<AudioSource>("Dolt").lastPlayed.name);
		Assert.Equal("DOLT FOUND CAKE TO BE TASTY, + 150 score!", Text("OtherText"));
		game.Run("frames 100");
		// 10000 + 150 - 1: the cake's 150, less the point lost at frame 101.
		Assert.Equal("10149", Text("ScoreText"));
	}

	[Fact]
	public void RepeatsDoNotRepeatWhatHappensOnce() {
		game.Run("hold M", "frames 1", "release M");
		Assert.Contains("Music on", game.Run("hold M", "frames 1", "release M"));
		Assert.Equal(1, Play.Get<AudioSource>("Camera").volume);
		game.Run("hold W", "frames 50", "release W", "enter Dolt Checkpoint", "hold W", "frames 50", "release W");
		// The second Checkpoint entry prints nothing, while Fell still broadcasts once.
		Assert.Equal("Fungus: Fallen\n", game.Run("enter Dolt Checkpoint", "enter Dolt Fell"));
		Assert.Equal("(0.00, 1.00, 10.00)", Play.At("Dolt"));
		// A second fall broadcasts nothing.
		Assert.Equal("", game.Run("enter Dolt Fell"));
	}
}
