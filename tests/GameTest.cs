/*
 * Drives the game through the player's text commands and reads what happened from the captured
 * console output and from the Show snapshots of named objects. Each test gets a new GameTest
 * instance, so the constructor runs before every test and Dispose after it. The constructor resets
 * the shared GameManager counters and loads an interstitial. The assembly attribute turns off
 * parallel runs, so the one redirected Console and the GameManager.Instance state are only used by
 * one test at a time. Steps holds command scripts for each level, and AlphaProbe watches a
 * sprite's alpha from inside the frame loop.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the game through the start's own commands, with the printed output captured, from a
/// fresh round with an interstitial loaded, as when the game starts.
/// </summary>
public abstract class GameTest : IDisposable
{
	private readonly TextWriter console = Console.Out;
	private readonly StringWriter output = new StringWriter();

	protected GameTest()
	{
		// The console is redirected before the interstitial is loaded, so anything printed while
		// it loads is captured in Output too.
		Console.SetOut(output);
		// GameManager.Instance is shared by all tests, so these counters are set back to zero each
		// time to stop one test's counts from reaching the next.
		GameManager.Instance.adCount = 0;
		GameManager.Instance.count = 0;
		GameManager.Instance.countLogCutting = 0;
		ShowAds.Instance.InitializeAdmobInterstitial();
	}

	public void Dispose()
	{
		// This puts back the writer saved at construction, so output after the test is no longer
		// captured.
		Console.SetOut(console);
	}

	protected string Output
	{
		get { return output.ToString(); }
	}

	/// <summary>The levels loaded so far, in order.</summary>
	protected int[] Levels
	{
		// This reads every captured line starting with "level " and parses the text after those
		// six characters, so "level 10" gives 10. The result lists the loads in the order they
		// were printed, repeats included.
		get { return Output.Split('\n').Where(l => l.StartsWith("level ")).Select(l => int.Parse(l.Substring(6))).ToArray(); }
	}

	protected static void Run(params string[] commands)
	{
		// Each argument is split on ';' and the pieces run in order, so a whole Steps script can
		// be passed as one string or mixed with single commands.
		foreach (string command in commands.SelectMany(c => c.Split(';')))
		{
			Player.Execute(command);
		}
	}

	protected static string Show(string name)
	{
		return Player.Show(name);
	}

	protected static Transform Of(string name)
	{
		return GameObject.Find(name).transform;
	}

	/// <summary>Samples a value every frame for the given seconds.</summary>
	protected static List<float> Sample(float seconds, Func<float> value)
	{
		List<float> samples = new List<float>();
		// Sample takes one sample per 60th of a second, so 0.5 s gives 30 samples. Each wait of
		// 0.0167 s advances about one frame before the value is read.
		for (int i = 0; i < seconds * 60; i++)
		{
			Run("wait 0.0167");
			samples.Add(value());
		}
		return samples;
	}
}

/// <summary>What a player does in each level, up to the next button showing.</summary>
public static class Steps
{
	/// <summary>
	/// Next clicks nextButton, and the 0.1 s wait gives the load time to happen before anything is
	/// checked.
	/// </summary>
	public const string Next = "click nextButton;wait 0.1";
	public const string LogRun = "drag log rect1;wait 4.6;click btn;wait 3.1;click saw;wait 9.3;drag logPiece1 rect2;wait 0.6;drag logPiece2 rect2";
	public const string Menu = "wait 6;click btnStart;wait 0.1";
	/// <summary>
	/// LogRun runs twice because the level loads a second time for another log. The waits before
	/// and between the runs cover each log's arrival.
	/// </summary>
	public const string LogCutting = "wait 6;" + LogRun + ";wait 4;" + LogRun + ";wait 2.6";
	public const string Loading = "wait 6.1";
	public const string Paint = "wait 4;drag plank1 rect1;wait 1.6;click pipe;wait 5.1;drag plank2 rect1;wait 0.6;click pipe;wait 5.1;drag plank3 rect1;wait 0.6;click pipe;wait 5.1;drag plank4 rect1;wait 0.6;click pipe;wait 7.1";
	public const string Stick = "wait 6;drag blade rect 6;wait 2.1";
	/// <summary>
	/// CueStick is its first 4 s wait followed by Mould, so a test can check the level partway
	/// through and then run Mould on its own.
	/// </summary>
	public const string CueStick = "wait 4;" + Mould;
	public const string Mould = "drag plank rect1;wait 0.6;click btnCover;wait 0.6;click btnHandle;wait 4.1;click btnHandle;wait 3";
	public const string Legs = "wait 5;click btnMachine;wait 11;click btnMachine;wait 11";
	public const string LegsBase = "wait 5;click btnMachine;wait 6.1;click sprayGun;wait 3.6;click btnMachine;wait 6.1;click sprayGun;wait 3.6;click btnMachine;wait 6.1;click sprayGun;wait 3.6;click btnMachine;wait 6.1;click sprayGun;wait 6.1";
	public const string Balls = "wait 5.3;click btnMachine;wait 3.8;click btnMachine;wait 3.8;click btnMachine;wait 6.8;click btnMachine1;wait 2.4;click btnMachine2;wait 2.4;click btnMachine3;wait 7";
	public const string Frame = "wait 6;drag sheet rect1;wait 1.1;click btnMachine;wait 9";
	public const string Table = "wait 5.6;drag leg1 rect1;wait 1.6;drag leg2 rect2;wait 1.6;drag tableSide rect3;wait 1.6;drag design rect4;wait 1.1;drag legBase1 rect1;wait 1.4;drag legBase2 rect1;wait 1.4;drag legBase3 rect5;wait 1.4;drag legBase4 rect2;wait 1.4;drag legBase5 rect2;wait 1.4;drag coverRight rect6;wait 1.6;drag coverLeft rect7;wait 1.6;drag coverFront rect8;wait 1.6;drag ballPocket rect9;wait 1.6;drag balls rect9;wait 2.7";
	public const string TableTopParts = "wait 1.1;drag centerPlank rect1;wait 1.6;drag topFabric rect1;wait 1.6;drag topFrame rect1;wait 1.6;drag holeTopRight rect2;wait 1.6;drag holeTopCenter rect3;wait 1.6;drag holeTopLeft rect4;wait 1.6;drag holeLowerRight rect5;wait 1.6;drag holeLowerCenter rect6;wait 1.6;drag holeLowerLeft rect7;wait 1.6;click machine;wait 20";
	public const string TableTopEnd = "drag ballFrame rect8;wait 1.6;drag balls rect8;wait 1.6;drag whiteBall rect9;wait 4.6;click nextButton;wait 4.1";

	/// <summary>From the log's first arrival in log cutting to the end screen of the table top.</summary>
	public static readonly string[] Round =
	{
		LogCutting, Next, Loading, Paint, Next, Stick, Next, CueStick, Next, Legs, Next, LegsBase, Next,
		Balls, Next, Frame, Next, Loading, Table, Next, TableTopParts, TableTopEnd
	};
}

/// <summary>Records the highest alpha a sprite shows, frame by frame.</summary>
public class AlphaProbe : MonoBehaviour
{
	/// <summary>
	/// This field is static so a test can read it without a reference to the probe. It keeps its
	/// value across tests, so each test must reset it before relying on it.
	/// </summary>
	public static float highest;
	public string watched;

	private void Update()
	{
		// The watched object is found by name on every frame, so the probe only works while an
		// object with that name and a tk2dSprite exists.
		highest = Math.Max(highest, GameObject.Find(watched).GetComponent<tk2dSprite>().color.a);
	}
}
