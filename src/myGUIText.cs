using UnityEngine;

public class myGUIText : MonoBehaviour
{
	public float Gametime;
	public static float Mytime;    // Will take the current time when you clear the game
	public static bool start;      // Just like a Boolean to define when you change setting between single/ 2 player mode
	public static float playertime;
	public bool display;           // To see if the player won

	private int timeHighscore;
	private static string key = "timeHighscore";  // This is for checking the highscore
	private int hundredths;

	void Start ()                  // Just checking the highscore
	{
		if (PlayerPrefs.HasKey(key))
		{
			timeHighscore = PlayerPrefs.GetInt(key);
		} 
		else 
		{
			PlayerPrefs.SetInt(key, 999999999);
			// Both bests start huge, so the first finished run always counts as a
			// new best.
			timeHighscore = 999999999;
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		Gametime = Time.timeSinceLevelLoad;
		guiText.color = Color.white;

		if (start)
		{
			// One-shot signal: the run start is taken from the first frame it is seen, then it
			// stays latched through display.
			Mytime = Time.timeSinceLevelLoad;
			start = false;
			display = true;
		}
		
		if (display)
		{
			playertime = Time.timeSinceLevelLoad - Mytime;
			// Hundredths of a second, e.g. 12.345 s gives 1234.
			hundredths = (int)(playertime*100);
			if (hundredths < timeHighscore) 
			{
				PlayerPrefs.SetInt(key, hundredths);
				PlayerPrefs.Save();
				Social.ReportScore(hundredths, "YOUR_TIME_LEADERBOARD_ID", 
	                       (bool success) => {
                    });
			}

			string shown = playertime.ToString();
			// Keeps two decimals, e.g. "12.34" or "9.87".
			if (playertime >= 10) 
			{ // This is to give a good look when displaying
				guiText.text = shown.Substring(0, Mathf.Min(5, shown.Length));
			}
			else
			{
				guiText.text = shown.Substring(0, Mathf.Min(4, shown.Length)); // Convert the second into string
			}
		}
	}
}
