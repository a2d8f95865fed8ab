/*
 * Signs into Google Play Games on start and opens the normal leaderboard screen on touch down.
 */
using UnityEngine;

public class normalLeaderboard : MonoBehaviour {
	// Use this for initialization
	void Start () {
		GooglePlayGames.PlayGamesPlatform.Activate();
		Social.localUser.Authenticate((bool success) => {
		});
	}
	
	/// <summary>
	/// The cast needs the Activate call in Start to have run first.
	/// </summary>
	void OnTouchDown()
	{
		((GooglePlayGames.PlayGamesPlatform)Social.Active).ShowLeaderboardUI("YOUR_NORMAL_LEADERBOARD_ID");
	}
    
    void OnTouchUp()
    {
    }
    void OnTouchStay()
    {
    }
    void OnTouchExit()
    {
    }
}
