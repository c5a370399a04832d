/*
 * Checks the contact minigames, scenes 10 to 13: Play.Level restarts from scene 0 and opens the
 * scene through the menu, then each test reads the printed output or live objects from
 * Player.Find, and may move one and go on with Play.More.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class ContactGameTests {
	[Fact]
	public void ThePlayerFollowsTheMouseAndSurvivingTheDodgeballFiveSecondsWins() {
		// Set before the run so that Unity's random draws repeat the same way each time.
		Random.seed = 1;
		string output = Play.Level(10, "mouse -8 -4", "show", "wait 5");
		Assert.Contains("Player tag Untagged at (-8, -4, 0)", output);
		Assert.Contains("Game Win", output);
		// A fresh run that puts the mouse on the ball's own position must lose within 0.1 s.
		Assert.Contains("Game Lose", Play.Level(10, "mouse Ball", "wait 0.1"));
	}

	[Fact]
	public void TheBallIsPushedEverySecondAndBackInsideItsBorders() {
		Play.Level(10, "mouse -8 -4", "wait 0.9");
		Rigidbody2D ball = Player.Find("Ball").GetComponent<Rigidbody2D>();
		Assert.Equal(0, ball.velocity.x);
		Play.More("wait 0.2");
		Assert.NotEqual(0, ball.velocity.x);
		// Put near the right border and moving outward at 5, the ball must turn back or stop
		// within 0.02 s.
		ball.transform.position = new Vector3(9.5f, 0);
		ball.velocity = new Vector2(5, 0);
		Play.More("wait 0.02");
		Assert.True(ball.velocity.x <= 0);
	}

	[Fact]
	public void TenSwipesOffTheTargetWin() {
		// Nine repeats give eighteen moves between x 0 and 3; the tenth swipe comes only after the
		// show, so the scene is listed before the win.
		string output = Play.Level(11, Play.Repeat("mouse 0 0\nmouse 3 0", 9), "mouse 0 0", "show", "mouse 3 0", "mouse 0 0");
		Assert.Matches("(?s)Scene 11 Swipe.*Game Win", output);
	}

	[Fact]
	public void TargetsBreakAfterTheirHitsAndTheTimerWins() {
		string output = Play.Level(12, "mouse Target1", "mouse 1 1", "mouse Target2", "mouse 1 1", "show", "mouse Target2", "mouse 1 1", "show", "wait 5");
		// Each show opens with this header, so piece 1 holds the first show and piece 2 the
		// second: Target1 breaks on one pass, Target2 on its second.
		string[] shows = output.Split("Scene 12 TargetPractice");
		Assert.DoesNotContain("Target1", shows[1]);
		Assert.Contains("Target2", shows[1]);
		Assert.DoesNotContain("Target2", shows[2]);
		Assert.Contains("Crosshair tag Untagged at (1, 1, 0)", shows[2]);
		Assert.Contains("Game Win", shows[2]);
	}

	[Fact]
	public void TheBurstGrowsToItsFullSizeThenFades() {
		Play.Level(12, "wait 0.2");
		GameObject burst = Player.Find("Burst");
		// After 0.2 s the burst has grown to 1.02 without fading; 0.3 s later it is 2.02 at alpha
		// 0.7.
		Assert.Equal(1.02, burst.transform.localScale.x, 2);
		Assert.Equal(1, burst.GetComponent<SpriteRenderer>().color.a);
		Play.More("wait 0.3");
		Assert.Equal(2.02, burst.transform.localScale.x, 2);
		Assert.Equal(0.7, burst.GetComponent<SpriteRenderer>().color.a, 2);
	}

	[Fact]
	public void IgnisLosesToAnObstacleAndWinsAfterSixSecondsOverThem() {
		Assert.Contains("Game Lose", Play.Level(13, "wait 4"));
		string output = Play.Level(13, "wait 0.1", "key Space", "wait 6");
		Assert.DoesNotContain("Game Lose", output);
		Assert.Contains("Game Win", output);
	}

	[Fact]
	public void SpaceJumpsOnlyAfterThePlayerHasTouchedSomething() {
		Play.Level(13);
		GameObject player = Player.Find("Player");
		player.transform.position = new Vector3(-5, 0);
		// In midair at y 0 Space must not jump; moved down to -2.6, the same key must give a
		// vertical speed of 8.
		Play.More("key Space");
		Assert.Equal(0, player.GetComponent<Rigidbody2D>().velocity.y);
		player.transform.position = new Vector3(-5, -2.6f);
		Play.More("key Space");
		Assert.Equal(8, player.GetComponent<Rigidbody2D>().velocity.y);
	}

	[Fact]
	public void ObstaclesSpawnAtOnceAndEveryTwoSecondsAndGoPastTheEdge() {
		string output = Play.Level(13, "wait 0.1", "key Space", "show", "wait 2", "show", "wait 2.8", "show");
		// Skip(1) drops the text before the first show; counts of 1, 2, 2 mean one spawn at once,
		// another two seconds on, and later one more while the first has gone.
		string[] shows = output.Split("Scene 13 Ignis").Skip(1).ToArray();
		Assert.Equal(new[] { 1, 2, 2 }, shows.Select(show => Regex.Matches(show, "Obstacle\\(Clone\\)").Count));
	}

	[Fact]
	public void TheBackgroundScrollsAndTheEmberStaysInsideItsBorders() {
		Play.Level(13, "wait 1");
		Assert.Equal(-2.5, Player.Find("Background").transform.position.x, 2);
		Rigidbody2D ember = Player.Find("Ember").GetComponent<Rigidbody2D>();
		ember.transform.position = new Vector3(8, 0);
		ember.velocity = new Vector2(5, 0);
		Play.More("wait 0.02");
		Assert.True(ember.velocity.x <= 0);
	}
}
