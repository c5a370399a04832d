/*
 * Checks the splash, menu, story and free play flow: Play.From starts at scene 0 with no menu
 * step, Play.Level goes through the menu, and results come from printed lines or from live
 * components.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class GameTests {
	static readonly string[] Panels = { "MainMenu", "LevelSelect", "Credits" };

	[Fact]
	public void SplashMovesFadesPlaysItsSoundThenLoadsTheMenu() {
		// No sound by 0.4 s; by 1 s the splash has played it, moved to y -1 and half faded its
		// logo.
		Assert.DoesNotContain("plays splash", Play.From("wait 0.4"));
		Assert.Contains("Splash plays splash", Play.From("wait 1"));
		Assert.Equal(-1, Player.Find("Splash").transform.position.y, 1);
		Assert.Equal(0.5, Player.Find("Logo").GetComponent<SpriteRenderer>().color.a, 1);
		Assert.EndsWith("Loaded scene 1 MainMenu\nBGMusic(Clone) plays music\n", Play.From(Play.ToMenu));
	}

	[Fact]
	public void MainMenuShowsOnePanelAtATimePlaysMusicOnceAndQuits() {
		foreach(string panel in Panels) {
			Play.From(Play.ToMenu, "press Menu SetActiveMenu " + panel);
			// Exactly one panel tag finds an active object after each press, and it is the pressed
			// one.
			Assert.Equal(panel, Assert.Single(Panels, tag => GameObject.FindGameObjectWithTag(tag)));
		}
		Play.More("wait 1");
		// A second of menu after the last loop run must still leave a single music object.
		Assert.Single(GameObject.FindGameObjectsWithTag("BGMusic"));
		// Read stops once the game quits, so the show never runs and the quit line ends the
		// output.
		Assert.EndsWith("Application.Quit\n", Play.From(Play.ToMenu, "press Menu quitGame", "show"));
	}

	[Fact]
	public void StoryCountsWinsAndLivesUntilGameOverThenStartsAnew() {
		string output = Play.From(Play.ToMenu, "press Menu BeginGame", "wait 2.1",
			"press GameManager Win", "wait 0.1", "show", "wait 2",
			"press GameManager Lose", "wait 0.1", "show", "wait 2",
			"press GameManager Lose", "wait 2.1", "press GameManager Lose", "show");
		int[] s = Regex.Matches(output, @"Loaded scene (\d+)").Select(m => int.Parse(m.Groups[1].Value)).ToArray();
		// Indices 0 to 2 are splash, menu and scene 4, then every even one is 4 again until
		// GameOver, scene 2, at index 10.
		Assert.Equal(new[] { 0, 1, 4, 4, 4, 4, 2 }, s.Where((level, i) => i < 3 || i % 2 == 0));
		// Odd indices 3 to 9 are the minigames, each in 5 to 13 and differing from the one before,
		// as when s[5] is compared with s[3].
		for(int i = 3; i < 10; i += 2) {
			Assert.InRange(s[i], 5, 13);
			if(i > 3) Assert.NotEqual(s[i - 2], s[i]);
		}
		Assert.Equal(2, Regex.Matches(output, "image on").Count);
		Assert.Contains("text \"Wins: 1\" text \"3 Lives\"", output);
		Assert.Contains("text \"Wins: 1\" text \"2 Lives\"", output);
		// Once GameOver has loaded, no printed line may hold a score.
		Assert.DoesNotContain("Score", output.Substring(output.IndexOf("Scene 2 GameOver")));
		Play.More("press GameOver MainMenu", "wait 0.1");
		// Going back to the menu resets the lives to 3.
		Assert.Equal(3, Object.FindObjectOfType<ScoreScript>().GetLives());
	}

	[Fact]
	public void FreePlayPlaysOneSceneAndKeepsNoScore() {
		// Free play returns straight to the menu and leaves wins 0 and lives 3.
		Assert.Contains("Loaded scene 3 TestGame\nGame Lose\nLoaded scene 1 MainMenu\n", Play.Level(3, "press TestGame Lose", "wait 0.1"));
		Assert.Equal(0, Object.FindObjectOfType<ScoreScript>().GetWins());
		Assert.Equal(3, Object.FindObjectOfType<ScoreScript>().GetLives());
		// There is no scene 14, so the menu only prints its error.
		Assert.EndsWith("Scene number not found!\n", Play.More("press Menu LevelSelect 14"));
	}

	[Fact]
	public void ATimedSceneLosesOnTimeOutButNotAfterItsGameHasEnded() {
		Assert.EndsWith("Game Lose\nLoaded scene 1 MainMenu\nBGMusic(Clone) plays music\n", Play.Level(5, "wait 5.1"));
		string output = Play.Level(5, "wait 4", Play.Click("Bubble1"), Play.Click("Bubble2"), Play.Click("Bubble3"), "wait 2");
		Assert.DoesNotContain("Game Lose", output);
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Assert.Equal(3, Object.FindObjectOfType<ScoreScript>().GetLives());
		Play.From();
		// Run from scene 0 with no frames, then the override makes 3 s the time limit.
		Player.Find("GameManager").GetComponent<GameManager>().gameTimeOverride = 3;
		Assert.Contains("Game Lose", Play.More("wait 3.1"));
	}

	[Fact]
	public void TestGameLogsItsTimerAndItsButtonsReachTheGameManager() {
		string output = Play.Level(3, "wait 4.9", "show", "wait 0.2", "press TestGame Win");
		Assert.Single(Regex.Matches(output, "Timer Finished"));
		// The timer line is printed once and only after the show taken at 4.9 s.
		Assert.True(output.IndexOf("Scene 3 TestGame") < output.IndexOf("Timer Finished"));
		Assert.EndsWith("Game Win\nLoaded scene 1 MainMenu\n", output);
		GameManager manager = Object.FindObjectOfType<GameManager>();
		manager.PlayClip(new AudioClip { name = "ding" });
		Assert.NotNull(manager.GetComponent<AudioSource>());
		// More with no commands runs no frame, so the line was printed by PlayClip itself.
		Assert.EndsWith("GameManager plays ding\n", Play.More());
	}
}
