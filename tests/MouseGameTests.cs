/*
 * Checks the mouse minigames, scenes 5 to 9, where Play.Click stands for moving onto an object,
 * pressing and releasing, three frames in all.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class MouseGameTests {
	[Fact]
	public void BubblesShowTheirPoppedSpriteAndAllThreePoppedWin() {
		string output = Play.Level(5, Play.Click("Bubble1"), "show", Play.Click("Bubble2"), Play.Click("Bubble3"));
		// After one click only Bubble1 shows its popped sprite; Bubble2 still shows the whole one.
		Assert.Contains("Bubble1 tag Bubble at (-3, 0, 0) scale (1, 1, 1) sprite popped", output);
		Assert.Contains("Bubble2 tag Bubble at (0, 0, 0) scale (1, 1, 1) sprite bubble", output);
		Assert.Contains("Game Win\nLoaded scene 1 MainMenu\n", output);
	}

	[Fact]
	public void TheSockShowsOnlyInItsOpenDrawerAndClickingItWins() {
		Play.Level(6, "wait 0.02");
		int drawer = Enumerable.Range(1, 9).First(i => Player.Find("Drawer" + i).GetComponent<drawerOpen>().hasSock);
		GameObject sock = Player.Find("Sock");
		// drawer % 9 + 1 picks the next drawer, wrapping 9 to 1; opening it keeps the sock hidden
		// at y -20.
		Play.More(Play.Click("Drawer" + (drawer % 9 + 1)));
		Assert.Equal(-20, sock.transform.position.y);
		Play.More(Play.Click("Drawer" + drawer));
		// The drawer number is one-based and the array zero-based; the cast drops z.
		Assert.Equal(sock.GetComponent<sockPos>().drawerSock[drawer - 1], (Vector2)sock.transform.position);
		Assert.Contains("Game Win", Play.More(Play.Click("Sock")));
	}

	[Fact]
	public void ADrawerOpensToItsOpenPositionAndTenClutterSpritesScatter() {
		string output = Play.Level(6, Play.Click("Drawer2"), "wait 1", "show");
		Assert.Contains("Drawer2 tag drawer2 at (-1.81, 2.22, 0)", output);
		// After a second Drawer2 rests open and ten clutter clones are listed.
		Assert.Equal(10, Regex.Matches(output, "Junk\\(Clone\\)").Count);
	}

	[Fact]
	public void FireShowsWaterWhileHeldAndTheTwentiethPressWins() {
		// The first down is press 1, the repeats 2 to 19 and the last down the twentieth, which
		// wins.
		string[] shows = Play.Level(7, "mouse Hose", "down", "show", "up", "show", Play.Repeat("down\nup", 18), "show", "down").Split("Scene 7 Fire");
		Assert.Contains("Water(Clone)", shows[1]);
		Assert.DoesNotContain("Water(Clone)", shows[2]);
		Assert.DoesNotContain("Game Win", shows[2]);
		Assert.EndsWith("Game Win\nLoaded scene 1 MainMenu\n", shows[3]);
	}

	[Fact]
	public void QuickdrawFillsTheBarThenAClickInTheWindowWins() {
		string output = Play.Level(8, "wait 1", "show", "wait 1.05", "show", "down", "wait 0.5", "show", "wait 1");
		string[] shows = output.Split("Scene 8 Quickdraw");
		// One second in, the bar is half filled; at 2.05 s it is gone and the draw sign shows.
		Assert.Contains("FillBar tag Untagged at (0, -4, 0) scale (0.5, 1, 0)", shows[1]);
		Assert.DoesNotContain("FillBar", shows[2]);
		Assert.Contains("Draw(Clone)", shows[2]);
		Assert.Contains("sprite background2", shows[3]);
		Assert.Contains("Game Win", output);
	}

	[Fact]
	public void QuickdrawLosesOnAClickBeforeTheWindowOrNone() {
		// A click at 1 s, before the window, shows background1 and loses.
		string early = Play.Level(8, "wait 1", "down", "wait 1.2", "show", "wait 1.5");
		Assert.Contains("sprite background1", early);
		Assert.Contains("Game Lose", early);
		// With no click, background0 is followed by background1 and a loss.
		string none = Play.Level(8, "wait 2.2", "show", "wait 0.5", "show", "wait 1");
		Assert.Matches("(?s)background0.*background1.*Game Lose", none);
	}

	[Fact]
	public void TheCrosshairFollowsTheMouseAndFiveSecondsOnTheTargetWin() {
		// The crosshair sits on the mouse, and the show at 4.9 s comes before the win.
		string output = Play.Level(9, "mouse 0.5 0.5", "wait 4.9", "show", "wait 0.2");
		Assert.Contains("Crosshair tag Untagged at (0.5, 0.5, 0)", output);
		Assert.Matches("(?s)Scene 9 Sniper.*Game Win", output);
	}

	[Fact]
	public void LeavingTheSniperTargetLoses() {
		Assert.Contains("Game Lose", Play.Level(9, "mouse 0 0", "wait 1", "mouse 3 3"));
	}
}
