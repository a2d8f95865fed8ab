/*
 * Tests drive the stub engine by placing objects with Example.Place and stepping Engine.Frame in
 * 1/32-second frames, then check positions, scene membership, the timer text and the kept best
 * time. Engine.scene, Time.timeSinceLevelLoad, PlayerPrefs and myGUIText.start are static and
 * shared between tests, so Run clears the scene and zeroes the clock, and the tests that read the
 * best time clear PlayerPrefs first.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class GameTests
{
	// Floats add up 32nds of a second exactly
	static void Frames (int count)
	{
		for (int frame = 0; frame < count; frame++) Engine.Frame(0.03125f);
	}

	// A run on a new level
	static GameObject Run (int frames)
	{
		Engine.scene.Clear();
		Time.timeSinceLevelLoad = 0;
		// The time leaderboard button sits at x = 3, y = 1, which is where Example.Tap(3) lands.
		Example.Place(3, 1, 0, typeof(GUIText), typeof(timeLeaderboard));
		GameObject timer = Example.Place(0, 4, 0, typeof(GUIText), typeof(myGUIText), typeof(TouchInput));
		myGUIText.start = true;
		Frames(frames);
		return timer;
	}

	[Fact]
	public void BrickGoesBackOnItsEleventhFrameAtZOne ()
	{
		GameObject brick = Example.Place(4, -6.3f, 1, typeof(TempAnimationScript));
		Frames(10);
		Assert.Equal(1, brick.transform.position.z);
		Frames(1);
		Assert.Equal(new Vector3(4, -6.3f, -2), brick.transform.position);
	}

	[Fact]
	public void GhostMovesLeftUntilPastMinusFive ()
	{
		GameObject ghost = Example.Place(3, -5, -1, typeof(ghostbrick));
		Frames(25);
		Assert.Contains(ghost, Engine.scene);
		Frames(2);
		Assert.DoesNotContain(ghost, Engine.scene);
	}

	[Fact]
	public void TimerShowsTheRunAndKeepsTheBest ()
	{
		PlayerPrefs.DeleteAll();
		// A launch with no run
		Run(0);
		myGUIText.start = false;
		Frames(1);
		GameObject timer = Run(42);
		Assert.Equal("1.28", timer.guiText.text);
		Assert.Equal(Color.white, timer.guiText.color);
		Assert.Equal(128, PlayerPrefs.GetInt("timeHighscore"));
		Frames(354);
		Assert.Equal("12.34", timer.guiText.text);
		// A faster run replaces the best, a slower one does not raise it
		Run(17);
		Assert.Equal(50, PlayerPrefs.GetInt("timeHighscore"));
		Run(33);
		Assert.True(PlayerPrefs.GetInt("timeHighscore") <= 50);
	}

	[Fact]
	public void TouchOnTheTimeButtonShowsTheBest ()
	{
		PlayerPrefs.DeleteAll();
		Run(17).GetComponent<myGUIText>().display = false;
		StringWriter shown = new();
		Console.SetOut(shown);
		Example.Tap(3);
		// A tap at x = 5 touches no button, so the output holds only the line from the tap at 3.
		Example.Tap(5);
		Assert.Equal("Leaderboard YOUR_TIME_LEADERBOARD_ID: 50", shown.ToString().Trim());
	}
}
