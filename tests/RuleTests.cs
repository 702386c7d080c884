/*
 * Checks the general rules the levels share: dragging and dropping onto target rects, buttons
 * ignoring clicks while disabled, loads caused by clicks, the loading screen's two passes, full
 * replayed rounds, ads, and frame-driven effects. Some tests add components or move objects
 * directly to isolate one rule.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The rules the levels rest on: dragging, buttons, passes and rounds, ads and effects.</summary>
public class RuleTests : GameTest
{
	/// <summary>
	/// These are the loads seen in one round when it starts from the start button. The first 2 is
	/// printed by Menu's or btnReload's load, before Round runs, and the rest come from Round
	/// itself.
	/// </summary>
	private static readonly int[] RoundLevels = { 2, 2, 1, 3, 4, 5, 6, 6, 7, 8, 9, 1, 10, 11 };

	[Fact]
	public void ADropOnItsOwnRectStartsTheStepAndKeepsThePartThere()
	{
		Run("load 2", "wait 6", "drag log rect1", "wait 0.6");
		Assert.Contains("position=(-0.45, -1.71)", Show("log"));
		Assert.Contains("alpha=0", Show("ind1"));
		// After a correct drop the part's Drag component is gone, so it can no longer be dragged.
		Assert.Null(GameObject.Find("log").GetComponent<Drag>());
	}

	[Fact]
	public void APartHeldShowsItsMarkerAndADropElsewhereSnapsBackPlaysDropAndHidesIt()
	{
		Run("load 2", "wait 6");
		GameObject.Find("LogCutting").AddComponent<AlphaProbe>().watched = "ind1";
		// The reset comes after the probe is added because highest is static and may still hold an
		// earlier test's value.
		AlphaProbe.highest = 0f;
		Run("drag log 3,3 0.5");
		Assert.Equal(1f, AlphaProbe.highest);
		Assert.Contains("position=(2.02, 0)", Show("log"));
		Assert.Contains("alpha=0", Show("ind1"));
		Assert.Contains("playing=True", Show("drop"));
		Assert.NotNull(GameObject.Find("log").GetComponent<Drag>());
	}

	[Fact]
	public void ADropOfAnotherPartOnARectDoesNothing()
	{
		Run("load 10", "wait 5.6", "drag leg1 rect1", "wait 1.6");
		// Moving rect2 away ensures that dropping leg2 on rect1 cannot also land over rect2, so
		// only the "wrong rect" rule applies. The next drag then targets rect2 at its moved place.
		Of("rect2").position = new Vector3(3f, 3f, 0f);
		Run("drag leg2 rect1", "wait 0.6");
		Assert.Contains("position=(-3.69, 0)", Show("leg2"));
		Run("drag leg2 rect2", "wait 0.6");
		Assert.Contains("position=(3.49, -1.78)", Show("leg2"));
	}

	[Fact]
	public void ADisabledButtonIgnoresClicks()
	{
		Run("load 0", "wait 1", "click btnLikeus", "click btnStart", "wait 0.1");
		Assert.Contains("button=disabled", Show("btnStart"));
		Assert.DoesNotContain("OpenURL", Output);
		// Neither click has any effect at 1 s: the store is not opened and level 0 stays loaded.
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void AClickRightAfterALoadReachesTheLevelAfterItsStart()
	{
		Run("load 0", "click btnStart", "wait 1");
		Assert.Contains("button=disabled", Show("btnStart"));
		Run("load 2", "click nextButton", "wait 1");
		// Only the two direct loads appear, so neither click loaded a level.
		Assert.Equal(new[] { 0, 2 }, Levels);
	}

	[Fact]
	public void TheLoadingScreenLoadsAFreshInterstitialForItsSecondPassWhichLoadsTheTable()
	{
		Run("load 1", Steps.Loading, "load 9", Steps.Frame, Steps.Next, Steps.Loading);
		// The first pass goes 1 to 3. After the frame level, the second pass goes 1 to 10, with
		// one AdMob interstitial shown on each pass.
		Assert.Equal(new[] { 1, 3, 9, 1, 10 }, Levels);
		Assert.Equal(2, Output.Split('\n').Count(l => l == "AdMob interstitial shown"));
	}

	[Fact]
	public void AReplayAndAReturnHomeEachPlayTheRoundFromLogCuttingsFirstRun()
	{
		Run("load 0", Steps.Menu);
		Run(Steps.Round);
		Run("click btnReload", "wait 0.1");
		Run(Steps.Round);
		Run("click btnHome", "wait 0.1", Steps.Menu);
		Run(Steps.Round);
		// Worked out, this list is 0, the round, the round again after the reload, 0 from the home
		// button, then the round once more: 43 entries in all.
		int[] expected = new[] { 0 }.Concat(RoundLevels).Concat(RoundLevels).Concat(new[] { 0 }).Concat(RoundLevels).ToArray();
		Assert.Equal(expected, Levels);
		Assert.Contains("button=enabled", Show("btnReload"));
	}

	[Fact]
	public void EffectsMovePulseAndSpinTheirObjects()
	{
		Run("load 0", "wait 6");
		GameObject.Find("wheel").AddComponent<Rotation>();
		float[] title = Sample(1f, () => Of("title").position.x).ToArray();
		float[] like = Sample(1f, () => Of("btnLikeus").localScale.x).ToArray();
		float[] start = Sample(1f, () => Of("btnStart").localScale.x).ToArray();
		Assert.InRange(title.Max() - title.Min(), 0.19f, 0.2001f);
		Assert.InRange(like.Max(), 1.09f, 1.1001f);
		Assert.InRange(start.Max(), 1.05f, 1.0601f);
		// The three Sample calls add 180 waits of 0.0167 s, about 3.006 s after Rotation was
		// added. The bound therefore expects z = 5 - 20·t for t between 2.9 and 3.1 s.
		Assert.InRange(Of("wheel").rotation.eulerAngles.z, 5f - 20f * 3.1f, 5f - 20f * 2.9f);
	}

	[Fact]
	public void HoldingTheSawMovesItRightWithSoundSawdustAndBladeAndReleasingStopsThem()
	{
		Run("load 2", "wait 0.1");
		PlayerController saw = GameObject.Find("body").AddComponent<PlayerController>();
		// This wait lets a frame pass after the controller is added and before down() is called.
		Run("wait 0.1");
		saw.down();
		Run("wait 1");
		Assert.InRange(Of("body").position.x, 0.98f, 1.02f);
		Assert.Contains("playing=True", Show("cutterSound"));
		Assert.Contains("playing=True", Show("wood_particle"));
		float blade = Of("blade").rotation.eulerAngles.z;
		Assert.True(blade < 0f);
		saw.up();
		Run("wait 0.5");
		// The body stays near x = 1 after release, so the saw's movement stops with the hold.
		Assert.InRange(Of("body").position.x, 0.98f, 1.02f);
		Assert.Contains("playing=False", Show("cutterSound"));
		Assert.Contains("playing=False", Show("wood_particle1"));
		Assert.Contains("alpha=1", Show("ind2"));
		// The blade angle is compared to two decimal places against its value while held, so it
		// must not turn after release.
		Assert.Equal(blade, Of("blade").rotation.eulerAngles.z, 2);
	}
}
