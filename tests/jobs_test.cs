// The tests: one a job, through the example's own levels, frames and screen line.
using System;
using System.IO;
using UnityEngine;
using Xunit;

// The scripts keep static state, so no two tests run at once.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// xUnit builds a new instance for each test, so each test gets a fresh game. Static state such as
/// Time.time and the carcontrol_sc fields carries over between tests.
/// </summary>
public class jobs_test
{
	const string ad = "(an ad shows here)";
	/// <summary>
	/// Catches console output so the tests can find the ad line that the Advertisement stub prints.
	/// </summary>
	StringWriter printed = new StringWriter ();
	game_example game;

	public jobs_test ()
	{
		// Resets mc before the level's Awake and Start run.
		carcontrol_sc.mc = 0;
		Console.SetOut (printed);
		game = new game_example ();
	}

	/// <summary>
	/// At 90°, 4.1 s is 206 frames (≈4.12 s), past the four seconds that ends a run.
	/// </summary>
	void TipOver ()
	{
		game.Act ("tilt 90");
		game.Act ("wait 4.1");
	}

	[Fact]
	public void GasDrivesTheWheelAndReleaseLetsItRoll ()
	{
		Assert.Contains (" motor:-600/40 ", game.Act ("press"));
		Assert.Contains (" motor:-600/0 ", game.Act ("release"));
	}

	[Fact]
	public void BrakeHoldsTheWheel ()
	{
		game.Act ("press");
		// Sets mc directly, as a brake input would. "wait 0" then runs exactly one frame.
		carcontrol_sc.mc = 2;
		Assert.Contains (" motor:0/40 ", game.Act ("wait 0"));
	}

	[Fact]
	public void TippedOverForFourSecondsEndsTheRunAndAnUprightFrameStartsTheCountAgain ()
	{
		game.Act ("tilt 90");
		game.Act ("wait 3.9");
		// A single upright frame must restart the four-second count, so 3.9 s more is not enough
		// and 0.2 s more is.
		game.Act ("tilt 50");
		game.Act ("tilt -90");
		Assert.EndsWith (" buttons:hidden time:1", game.Act ("wait 3.9"));
		Assert.EndsWith (" buttons:shown time:0", game.Act ("wait 0.2"));
		Assert.True (game.os.exit_b.activeSelf && game.os.gameplayby.activeSelf && game.os.gamemusicby.activeSelf);
		Assert.Contains (" cam:0 ", game.Act ("drive 50"));
	}

	[Fact]
	public void FinishBanksTheDistanceAndLoadsTheNextLevelOnceWithItsLevelText ()
	{
		game.Act ("drive 350");
		// The line is kept because finish loads the next level and replaces game.finish. A second
		// hit on the old line must not load again or bank twice.
		GameObject line = game.finish;
		Assert.StartsWith ("level:1 pnts:350 ", game.Act ("finish"));
		line.SendMessage ("OnCollisionEnter2D", new Collision2D ());
		Assert.Equal (1, Application.loadedLevel);
		Assert.Equal (350, carcontrol_sc.pnts);
	}

	[Fact]
	public void FinishOfLevelFourShowsTheButtonsAndFreezes ()
	{
		// Four finishes move from level 0 to level 4.
		for (int level = 0; level < 4; level++)
			game.Act ("finish");
		Assert.StartsWith ("level:4 ", game.Act ("wait 0"));
		Assert.EndsWith (" buttons:shown time:0", game.Act ("finish"));
		Assert.Equal (4, Application.loadedLevel);
	}

	[Fact]
	public void PointsAreTheBankedDistanceAndTheTrucksX ()
	{
		carcontrol_sc.pnts = 350;
		// 350 banked plus x 120.4 is 470.4, shown as 470.
		Assert.Contains (" pnts:470 ", game.Act ("drive 120.4"));
	}

	[Fact]
	public void RestartShowsAnAdAndStartsOverFromLevelZero ()
	{
		// The buttons are hidden at the start, so "again" does nothing here and shows no ad.
		game.Act ("again");
		Assert.DoesNotContain (ad, printed.ToString ());
		game.Act ("drive 350");
		game.Act ("finish");
		TipOver ();
		string shown = game.Act ("again");
		Assert.Contains (ad, printed.ToString ());
		Assert.StartsWith ("level:0 pnts:0 ", shown);
		Assert.EndsWith (" buttons:hidden time:1", shown);
		Assert.Equal (0, carcontrol_sc.levelno);
	}

	[Fact]
	public void ExitShowsAnAdAndEndsTheProgram ()
	{
		game.Act ("exit");
		// "exit" is ignored while its button is hidden.
		Assert.False (game.quit);
		TipOver ();
		Assert.Null (game.Act ("exit"));
		Assert.True (game.quit);
		Assert.Contains (ad, printed.ToString ());
	}

	[Fact]
	public void CameraFollowsTheTrucksXOnly ()
	{
		game.Act ("drive 120");
		Vector3 seen = game.camera.transform.position;
		// Only x follows the truck; y 1 and z -10 stay as Load set them.
		Assert.Equal (new [] { 120f, 1, -10 }, new [] { seen.x, seen.y, seen.z });
	}

	[Fact]
	public void EngineSoundPlaysWhileThePedalIsDownAndIsNotStartedTwice ()
	{
		Assert.Contains (" sound:on ", game.Act ("press"));
		game.Act ("wait 0.5");
		game.Act ("release");
		// The clip lasts 1 s from the press, so after 0.5 s plus 0.6 s it has stopped.
		Assert.Contains (" sound:off ", game.Act ("wait 0.6"));
		Assert.Contains (" sound:on ", game.Act ("press"));
	}

	[Fact]
	public void TheScreenNeverSleeps ()
	{
		// Starts from 0 so the test can see the load set NeverSleep (-1).
		Screen.sleepTimeout = 0;
		Application.LoadLevel (1);
		Assert.Equal (-1, Screen.sleepTimeout);
	}

	[Fact]
	public void LevelZeroClearsTheCarriedProgress ()
	{
		game.Act ("drive 350");
		game.Act ("finish");
		Application.LoadLevel (0);
		Assert.Equal (0, carcontrol_sc.levelno);
		Assert.Equal (0, carcontrol_sc.pnts);
	}

	[Fact]
	public void MccopyMirrorsThePedal ()
	{
		game.Act ("press");
		Assert.Equal (1, game.camera.GetComponent<globalvarprob_sc> ().mccopy);
	}
}
