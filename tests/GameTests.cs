/*
 * Drives the game through Host commands (waits, taps on named methods, clicks and swipes at world
 * coordinates) and checks scenes, on-screen texts, audio state and the player record on disk.
 * xUnit builds a new instance per test, so each test gets a fresh data folder and timeScale 1 and
 * starts from default player data unless preset writes changes before Host.start. State is read
 * back two ways: game reaches the live start_game component, while saved reloads the player file,
 * so an assert on saved proves the value was persisted.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// What the game does, played through the example's scenes and the stand-in's frames.
public class GameTests : IDisposable
{
	/// <summary>
	/// Captures console output, where Debug.Log and the leaderboard listing write, so ad and
	/// leaderboard messages can be asserted.
	/// </summary>
	readonly StringWriter output = new StringWriter();
	readonly TextWriter console = Console.Out;

	public GameTests()
	{
		// A new temporary folder per test keeps saved player and database files from carrying over
		// between tests.
		Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
		// Time.timeScale is static and shared, and pause leaves it at 0, which would freeze every
		// later test.
		Time.timeScale = 1;
		Console.SetOut(output);
	}

	public void Dispose()
	{
		// Puts the real console back so later output isn't written into this test's buffer.
		Console.SetOut(console);
	}

	static void run(params string[] lines)
	{
		// Each command must return true, and the failing line becomes the assert message.
		foreach (string line in lines) Assert.True(Host.command(line), line);
	}

	static void tap(string method, string scene)
	{
		run("tap " + method);
		Assert.Equal(scene, Application.loadedLevelName);
	}

	static string text(string name)
	{
		// Single throws when no Text, or more than one, has the name, so a missing or duplicated
		// label fails the test.
		return UnityEngine.Object.FindObjectsOfType<Text>().Single(t => t.name == name).text;
	}

	static start_game game { get { return Camera.main.GetComponent<start_game>(); } }

	/// <summary>
	/// Reloads the player from disk on every access, so it reflects only what has been saved.
	/// </summary>
	static PlayerDO saved { get { return PersistenceTests.loadPlayer().playerDO; } }

	/// <summary>
	/// Writes the change to disk so that Host.start, run afterwards, loads it.
	/// </summary>
	static void preset(Action<PlayerDO> change)
	{
		Player player = PersistenceTests.loadPlayer();
		change(player.playerDO);
		player.savePlayer();
	}

	static void play()
	{
		Host.start();
		// 4.1 s is past the splash delay: the splash test still sees splash at 3.9 s and the menu
		// by 4.2 s.
		run("wait 4.1");
		tap("startGame", "scene_1");
	}

	/// <summary>
	/// Door keys in find order joined by commas; comparing two snapshots shows whether the doors
	/// changed.
	/// </summary>
	static string doorKeys { get { return string.Join(",", GameObject.FindGameObjectsWithTag("door").Select(d => d.GetComponent<DoorInGame>().doorKey)); } }

	static GameObject[] beads { get { return GameObject.FindGameObjectsWithTag("ball"); } }

	// Swipes the next movable bead into its own door or into another, and runs frames until it is gone.
	static void swipeNextBead(bool ownDoor)
	{
		GameObject bead = null;
		for (int frame = 0; bead == null; frame++)
		{
			// 600 polls of 0.02 s give a bead about 12 s to become movable.
			Assert.True(frame < 600, "no movable bead");
			run("wait 0.02");
			bead = beads.FirstOrDefault(b => b.GetComponent<BallInGame>().movable);
		}
		string key = bead.GetComponent<BallInGame>().ballKey;
		// Index of the first door whose key matches the bead (ownDoor) or differs from it; -1
		// would make dx[door] throw.
		int door = Array.FindIndex(GameObject.FindGameObjectsWithTag("door"), d => (d.GetComponent<DoorInGame>().doorKey == key) == ownDoor);
		Vector3 p = bead.transform.position;
		// Door 0 swipes 2 left, door 1 swipes 2 down, door 2 swipes 2 right; a bead at (0.5, 3)
		// sent to door 2 goes to (2.5, 3).
		float[] dx = { -2, 0, 2 }, dy = { 0, -2, 0 };
		// Invariant formatting keeps the decimal point a dot whatever the culture.
		run(FormattableString.Invariant($"swipe {p.x} {p.y} {p.x + dx[door]} {p.y + dy[door]}"));
		while (beads.Contains(bead)) run("wait 0.02");
	}

	[Fact]
	public void SplashOpensTheMenuWithTheBestScore()
	{
		preset(p => p.maxScore = 7);
		Host.start();
		run("wait 3.9");
		Assert.Equal("splash", Application.loadedLevelName);
		run("wait 0.3");
		Assert.Equal("start_game", Application.loadedLevelName);
		Assert.Equal("7", text("maxScoreText"));
		tap("showLeaderBoard", "start_game");
		Assert.Contains("Leaderboards:", output.ToString());
		tap("startGame", "scene_1");
	}

	[Fact]
	public void BeadsFallAndAreSwipedIntoDoors()
	{
		play();
		run("wait 0.1");
		BallInGame top = beads.Single().GetComponent<BallInGame>();
		// After 0.1 s there is exactly one bead, still within 0.001 of y 7.1, and at level 1
		// neither door change is on.
		Assert.Equal(7.1f, top.transform.position.y, 3);
		Assert.Contains(top.ballKey, game.activeDoors.Select(d => d.key));
		Assert.False(game.doorRotationChange || game.doorColorChange);
		run("wait 1");
		Assert.True(top.transform.position.y < 7);
		swipeNextBead(true);
		// Read from memory: one point scored and no health lost for the right door.
		Assert.Equal(new[] { 1, 5 }, new[] { game.player.playerDO.lastScore, game.player.playerDO.numberOfHealth });
		Assert.True(game.doorTrue.isPlaying);
		Assert.False(game.doorFalse.isPlaying);
		swipeNextBead(false);
		// Read from disk: the wrong door costs one health and leaves the score at 1.
		Assert.Equal(new[] { 1, 4 }, new[] { saved.lastScore, saved.numberOfHealth });
		Assert.True(game.doorFalse.isPlaying);
		Assert.Equal("4", text("numberOfHealthText"));
	}

	[Fact]
	public void SlowMotionUsesFreeThenBoughtAndHalvesTheSpeed()
	{
		preset(p => { p.numberOfSlowMotion = 1; p.numberOfSlowMotionBought = 1; });
		play();
		run("wait 1", "click -4 -8");
		Assert.Equal(new[] { 0, 1 }, new[] { saved.numberOfSlowMotion, saved.numberOfSlowMotionBought });
		Assert.Equal("9", text("slowRemainingTimeText"));
		// Expected coefficient is 3 * 1.1 * 0.5 = 1.65, halved while slow motion runs.
		Assert.Equal(3 * 1.1 * 0.5, beads[0].GetComponent<BallInGame>().speedCoef, 3);
		run("click -4 -8");
		Assert.Equal(new[] { 0, 0 }, new[] { saved.numberOfSlowMotion, saved.numberOfSlowMotionBought });
		run("click -4 -8");
		Assert.Equal("19", text("slowRemainingTimeText"));
		Assert.Equal("0", text("numberOfSlowMotionText"));
	}

	[Fact]
	public void BombUsesFreeThenBoughtAndFadesMovingBeads()
	{
		preset(p => { p.numberOfExplosion = 1; p.numberOfExplosionBought = 1; });
		play();
		run("wait 1");
		// The bead still waiting to drop should survive the bomb; 0.6 s later it is the only bead
		// left.
		GameObject waiting = beads.Single(b => b.GetComponent<BallInGame>().wait);
		run("click 4 -8");
		Assert.Equal(new[] { 0, 1 }, new[] { saved.numberOfExplosion, saved.numberOfExplosionBought });
		Assert.True(game.bombAudioSource.isPlaying);
		run("wait 0.6");
		Assert.Equal(new[] { waiting }, beads);
		run("click 4 -8");
		Assert.Equal(new[] { 0, 0 }, new[] { saved.numberOfExplosion, saved.numberOfExplosionBought });
	}

	[Fact]
	public void SoundAndMusicButtonsSwapMuteAndAreAppliedAtTheNextStart()
	{
		play();
		run("click -4 9", "click -2 9");
		Assert.True(GameObject.FindGameObjectWithTag("tag_sound_on").GetComponent<Renderer>().enabled);
		Assert.False(GameObject.FindGameObjectWithTag("tag_sound_off").GetComponent<Renderer>().enabled);
		Assert.True(game.doorTrue.mute && game.bombAudioSource.mute && game.bgMusic.mute);
		Assert.False(saved.musicGame || saved.musicSound);
		// Mute state is read from the saved player at restart and applied to the new scene's audio
		// sources.
		tap("restartGame", "scene_1");
		Assert.True(game.doorFalse.mute && game.bgMusic.mute);
		run("click -4 9");
		Assert.False(game.doorFalse.mute);
		Assert.True(game.bgMusic.mute);
		Assert.True(saved.musicGame);
	}

	[Fact]
	public void PauseAndOptionsStopTimeUntilResumed()
	{
		play();
		// The click pauses the game, so the bead's position must not move during the next second.
		run("wait 1", "click 2 9");
		Vector3 position = beads[0].transform.position;
		run("wait 1");
		Assert.Equal(position, beads[0].transform.position);
		run("click 2 9");
		Assert.Equal(1, Time.timeScale);
		run("click 4 9");
		Assert.True(game.canvasOptions.activeSelf);
		Assert.Equal(0, Time.timeScale);
		tap("optionsGameClose", "scene_1");
		Assert.False(game.canvasOptions.activeSelf);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void RestartAndQuitResetThePlayer()
	{
		preset(p => { p.numberOfHealth = 2; p.numberOflevel = 4; p.numberOfSlowMotion = 0; p.numberOfExplosion = 1; });
		play();
		tap("restartGame", "scene_1");
		// Restart saves the defaults back: health 5, level 1, three slow motions, three bombs.
		Assert.Equal(new[] { 5, 1, 3, 3 }, new[] { saved.numberOfHealth, saved.numberOflevel, saved.numberOfSlowMotion, saved.numberOfExplosion });
		// Changed only in memory, so the saved level 1 after quit shows that quit writes the level
		// back.
		game.player.playerDO.numberOflevel = 3;
		tap("quitGame", "start_game");
		Assert.Equal(1, saved.numberOflevel);
	}

	[Fact]
	public void LevelsSpeedUpGiveHealthThenChangeDoors()
	{
		preset(p => p.numberOflevel = 4);
		play();
		run("wait 0.1");
		Assert.True(game.doorRotationChange);
		Assert.False(game.doorColorChange);
		// A long changeTypeTime keeps the doors fixed while level 4 is cleared, so the keys can be
		// compared.
		game.changeTypeTime = 1000;
		string doors = doorKeys;
		double createTime = game.ballCreateTime, speed = beads[0].GetComponent<BallInGame>().speedCoef;
		while (game.player.playerDO.numberOflevel == 4) swipeNextBead(true);
		// Clearing level 4 adds one health, so the starting 5 becomes 6.
		Assert.Equal(6, game.player.playerDO.numberOfHealth);
		Assert.Equal(doors, doorKeys);
		Assert.True(game.doorColorChange);
		Assert.True(game.ballCreateTime < createTime);
		run("wait 2");
		Assert.True(beads.Last().GetComponent<BallInGame>().speedCoef > speed);
		// Zero lets the doors change at once; within 20 correct swipes the key list must differ.
		game.changeTypeTime = 0;
		for (int bead = 0; doorKeys == doors; bead++)
		{
			Assert.True(bead < 20, "the doors never changed");
			swipeNextBead(true);
		}
	}

	[Fact]
	public void GameOverKeepsTheBestScoreShowsAnAdAndResets()
	{
		// With 1 health, a correct swipe scores 1 and the following wrong swipe ends the game.
		preset(p => p.numberOfHealth = 1);
		play();
		swipeNextBead(true);
		swipeNextBead(false);
		Assert.Equal("gameover", Application.loadedLevelName);
		// One frame lets the gameover scene fill its texts before they are read.
		run("wait 0.02");
		Assert.Equal(new[] { "1", "1" }, new[] { text("scoreText"), text("maxScoreText") });
		Assert.Contains("Ad shown", output.ToString());
		// Everything is reset to the defaults except the best score, which keeps the 1 just
		// scored.
		Assert.Equal(new[] { 5, 1, 3, 3, 1 }, new[] { saved.numberOfHealth, saved.numberOflevel, saved.numberOfSlowMotion, saved.numberOfExplosion, saved.maxScore });
		Assert.Equal(1, Social.scores["YOUR_LEADERBOARD_ID"]);
		tap("showLeaderBoard", "gameover");
		Assert.Contains("YOUR_LEADERBOARD_ID: 1", output.ToString());
		tap("showStore", "store");
		tap("backScene", "gameover");
		foreach (var button in new[] { Tuple.Create("restartGame", "scene_1"), Tuple.Create("quitGame", "start_game") })
		{
			// Reloaded for each button because each tap leaves the gameover scene.
			SceneManager.LoadScene("gameover");
			run("wait 0.02");
			tap(button.Item1, button.Item2);
		}
	}

	[Fact]
	public void StoreShowsCountsAndPricesAndGoesBack()
	{
		Host.start();
		run("wait 4.1");
		tap("startStore", "store");
		Assert.Equal(new[] { "5", "$0.99", "50", "$4.50" }, new[] { text("numText_5"), text("priceText_5"), text("numText_50"), text("priceText_50") });
		tap("backScene", "start_game");
	}
}
