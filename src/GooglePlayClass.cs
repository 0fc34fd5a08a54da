/*
 * Signs in to Play Games when the scene starts and opens the achievements and leaderboard screens,
 * signing in first if needed.
 */
using UnityEngine;
using GooglePlayGames;
using GooglePlayGames.BasicApi;

public class GooglePlayClass : MonoBehaviour {

	void Awake(){
	}

	void Start () {
		LogintoGooglePlay ();
	}
	

	void Update () {
	
	}

	private void LogintoGooglePlay(){
		if (!PlayGamesPlatform.Instance.IsAuthenticated ()) {
			// Activate makes Play Games the Social backend, so the Authenticate call below goes
			// through it.
			PlayGamesPlatform.Activate();
			Social.localUser.Authenticate ((bool success) => {
				// handle success or failure
			});
		}
	}

	public void ShowAchivements(){
		if (PlayGamesPlatform.Instance.IsAuthenticated ()) {
			Social.ShowAchievementsUI ();
		} else {
			// The screen is requested in the callback even if sign-in fails.
			Social.localUser.Authenticate ((bool success) => {
				Social.ShowAchievementsUI ();
			});
		}
	}

	public void showLeaderBoad(){
		if (PlayGamesPlatform.Instance.IsAuthenticated ()) {
			PlayGamesPlatform.Instance.ShowLeaderboardUI (CCGooglePlay.leaderboard_highest_scores);
		} else {
			Social.localUser.Authenticate ((bool success) => {
				PlayGamesPlatform.Instance.ShowLeaderboardUI (CCGooglePlay.leaderboard_highest_scores);
			});
		}
	}
}
