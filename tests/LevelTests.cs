/*
 * Plays each level from a direct load using the Steps scripts. Each test then checks the finished
 * state through Show snapshots, the captured output, or Application.loadedLevel. Most tests end by
 * running Next and checking which level it loads, so the tests together cover the chain of levels
 * one link at a time.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Each level played through as a player would, to the level its next button loads.</summary>
public class LevelTests : GameTest
{
	[Fact]
	public void MainMenuEnablesItsButtonsThenLikeUsOpensTheStoreAndStartLoadsLogCutting()
	{
		// The 6 s wait is needed because the start button is still disabled earlier, as RuleTests
		// shows at 1 s.
		Run("load 0", "wait 6");
		Assert.Contains("button=enabled", Show("btnStart"));
		Run("click btnLikeus", "click btnStart", "wait 0.1");
		Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=", Output);
		// Level 2 loading shows that the start click went through after the store was opened.
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void LoadingScreenShowsAnInterstitialThenLoadsPaintingAfterSixSeconds()
	{
		// At 5.9 s the loading screen must still be current; the extra 0.2 s then crosses the
		// six-second mark and level 3 loads.
		Run("load 1", "wait 5.9");
		Assert.Contains("AdMob interstitial shown", Output);
		Assert.Equal(1, Application.loadedLevel);
		Run("wait 0.2");
		Assert.Equal(3, Application.loadedLevel);
	}

	[Fact]
	public void LogCuttingReloadsForASecondLogThenCelebratesAndLoadsTheLoadingScreen()
	{
		Run("load 2", Steps.LogCutting);
		// The first 2 comes from "load 2" and the second from the level reloading itself for the
		// second log. Neither LogRun loads anything else.
		Assert.Equal(new[] { 2, 2 }, Levels);
		Assert.Contains("scale=(1, 1)", Show("logPiece3"));
		Assert.Contains("position=(-0.45, 0.41)", Show("logPiece2"));
		Assert.Contains("playing=True", Show("stars1"));
		Run(Steps.Next);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void PaintingPaintsAndStacksTheFourPlanks()
	{
		Run("load 3", Steps.Paint);
		for (int i = 1; i <= 4; i++)
		{
			Assert.Contains("sprite=painted_plank", Show("plank" + i));
		}
		// This checks that the last plank sits in its stacked place and size, not just that it is
		// painted.
		Assert.Contains("position=(-3.74, -2.3) scale=(0.4, 0.5)", Show("plank4"));
		Assert.Contains("scale=(1, 1)", Show("pipe"));
		Run(Steps.Next);
		Assert.Equal(4, Application.loadedLevel);
	}

	[Fact]
	public void StickCarvingShowsTheStickAndTheBladeLeaves()
	{
		Run("load 4", Steps.Stick);
		Assert.Contains("alpha=1", Show("stick"));
		Assert.Contains("alpha=0", Show("rawStick"));
		Assert.Contains("position=(-6.07, 0)", Show("blade"));
		Run(Steps.Next);
		Assert.Equal(5, Application.loadedLevel);
	}

	[Fact]
	public void CueStickSlidesThePlankInShowsTheMessageAndMouldsTheStick()
	{
		// The 3 s check falls inside CueStick's opening 4 s wait, and the "wait 1" that follows
		// completes it before Mould.
		Run("load 5", "wait 3");
		Assert.Contains("position=(-4.347754, 0)", Show("plank"));
		Assert.Contains("position=(0, 0.28)", Show("msg"));
		Run("wait 1", Steps.Mould);
		Assert.Contains("position=(0, -1.57) scale=(1, 1) rotation=0", Show("cueStick"));
		Run(Steps.Next);
		Assert.Equal(6, Application.loadedLevel);
	}

	[Fact]
	public void LegsShowAnAdEachVisitReloadOnceThenCelebrate()
	{
		Run("load 6", Steps.Legs);
		// Level 6 appears twice, like log cutting, and one "Unity ad shown" line is expected for
		// each of those two loads.
		Assert.Equal(new[] { 6, 6 }, Levels);
		Assert.Equal(2, Output.Split('\n').Count(l => l == "Unity ad shown"));
		Assert.Contains("sprite=plastic_sheet_cutting", Show("sheet"));
		Run(Steps.Next);
		Assert.Equal(7, Application.loadedLevel);
	}

	[Fact]
	public void LegBasesMakeAndColourFourChips()
	{
		Run("load 7", Steps.LegsBase);
		for (int i = 1; i <= 4; i++)
		{
			Assert.Contains("sprite=coloured_chip", Show("chip" + i));
		}
		Run(Steps.Next);
		Assert.Equal(8, Application.loadedLevel);
	}

	[Fact]
	public void BallsAreStampedThenPaintedRedPurpleAndBlue()
	{
		Run("load 8", Steps.Balls);
		Assert.Contains("sprite=red_ball", Show("material1"));
		Assert.Contains("sprite=purple_ball", Show("material2"));
		Assert.Contains("sprite=blue_ball", Show("material3"));
		Run(Steps.Next);
		Assert.Equal(9, Application.loadedLevel);
	}

	[Fact]
	public void FrameIsStampedOutOfTheSheetThenTheLoadingScreenLoads()
	{
		Run("load 9", Steps.Frame);
		Assert.Contains("sprite=sheet_cut", Show("sheet"));
		Assert.Contains("scale=(1, 1)", Show("frame"));
		Run(Steps.Next);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void TableIsBuiltPartByPartThenTheTableTopLoads()
	{
		Run("load 10", Steps.Table);
		Assert.Contains("position=(3.46, -2.3)", Show("legBase5"));
		Assert.Contains("position=(-0.42, -0.817)", Show("balls"));
		Assert.Contains("button=enabled", Show("nextButton"));
		Run(Steps.Next);
		Assert.Equal(11, Application.loadedLevel);
	}

	[Fact]
	public void TableTopIsNailedAndFinishedThenShowsAnAdAndThePulsingHomeAndReplayButtons()
	{
		Run("load 11", Steps.TableTopParts);
		// All eighteen nails must have grown to full scale once the machine step and its 20 s wait
		// are done.
		for (int i = 1; i <= 18; i++)
		{
			Assert.Contains("scale=(1, 1)", Show("nail" + i));
		}
		// TableTopEnd clicks nextButton itself, which is why no Steps.Next follows here.
		Run(Steps.TableTopEnd);
		Assert.Contains("Chartboost interstitial shown", Output);
		Assert.Contains("playing=True", Show("animation"));
		// The 0.5 s gives 30 samples of the reload button's x scale. A spread above 0.05 counts as
		// pulsing, since a still button would give a spread of zero.
		float[] scales = Sample(0.5f, () => Of("btnReload").localScale.x).ToArray();
		Assert.True(scales.Max() - scales.Min() > 0.05f);
		Assert.Contains("button=enabled", Show("btnReload"));
		Run("click btnHome", "wait 0.1");
		Assert.Equal(0, Application.loadedLevel);
	}
}
