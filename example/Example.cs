// Plays Unity's part: one scene, a run of about twelve seconds.
using UnityEngine;

public static class Example
{
	/// <summary>
	/// The new GameObject joins Engine.scene in its constructor, so a placed object takes part in
	/// every later frame; its components are added in the given order.
	/// </summary>
	public static GameObject Place (float x, float y, float z, params Type[] components)
	{
		GameObject place = new();
		place.transform.position = new Vector3(x, y, z);
		Array.ForEach(components, place.AddComponent);
		return place;
	}

	public static void Tap (float x)
	{
		// Height 1 is the row of the three leaderboard buttons, and HitTest allows half a unit
		// either way, so a tap at x = 5 touches none of them.
		Input.touches = [new Touch(new Vector3(x, 1, 0), TouchPhase.Began)];
		Engine.Frame(0.02f);
		Input.touches = [];
	}

	static void Main ()
	{
		Place(1, 1, 0, typeof(GUIText), typeof(normalLeaderboard));
		Place(2, 1, 0, typeof(GUIText), typeof(raceLeaderboard));
		Place(3, 1, 0, typeof(GUIText), typeof(timeLeaderboard));
		GameObject brick = Place(4, -6.3f, 1, typeof(TempAnimationScript));
		GameObject ghost = Place(0, -5, -1, typeof(ghostbrick));
		GameObject timer = Place(0, 4, 0, typeof(GUIText), typeof(myGUIText), typeof(TouchInput));
		myGUIText.start = true;
		// 600 frames of 0.02 s make twelve seconds; every 50th frame, once a second, a line is
		// printed.
		for (int frame = 1; frame <= 600; frame++)
		{
			Engine.Frame(0.02f);
			if (frame % 50 == 0)
			{
				Console.WriteLine(timer.guiText.text + " s, brick " + brick.transform.position + ", ghost " + (Engine.scene.Contains(ghost) ? ghost.transform.position.x : "gone"));
			}
		}
		timer.GetComponent<myGUIText>().display = false;
		Console.WriteLine("Best kept: " + PlayerPrefs.GetInt("timeHighscore"));
		// Each button, then a spot with none
		Array.ForEach(new float[] { 1, 2, 3, 5 }, Tap);
	}
}
