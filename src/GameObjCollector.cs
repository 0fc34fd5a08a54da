/*
 * Catch-all trigger that destroys whatever enters it. An obstacle reaching it counts as passed,
 * adds a point and is checked against the achievement thresholds, just as a projectile hit does.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameObjCollector : MonoBehaviour {

	[SerializeField]
	private Text txtScore;

	void OnTriggerEnter2D(Collider2D other){
		// Collects any object from game
		if (other.gameObject.CompareTag ("Obsticals")) {
			ScoreManager.Score += ScoreManager.OnePoint;
			// The label is optional here; without it the score still rises.
			if (txtScore != null) {
				txtScore.text = "Score: " + ScoreManager.Score;
			}
			UnlockArchivement ( ScoreManager.Score);
		} 
		// This runs for every collider, whatever its tag.
		Destroy (other.gameObject);
	}


	private void UnlockArchivement(int pScore){
		// This fires only when the score equals a threshold exactly, e.g. it fires at 500 but not
		// at 501.
		switch (ScoreManager.Score) {
		case 100:
			if (GooglePlayGames.PlayGamesPlatform.Instance.IsAuthenticated ()) {
				Social.ReportProgress (CCGooglePlay.achievement_100, pScore, (bool success) => {
					// handle success or failure
				});
			} else {
				// Not signed in: it authenticates, then reports in the callback without checking
				// success.
				Social.localUser.Authenticate ((bool success) => {
					Social.ReportProgress (CCGooglePlay.achievement_100, pScore, (bool success1) => {
					// handle success or failure
					});
				});
			}
			break;
		case 500:
			if (GooglePlayGames.PlayGamesPlatform.Instance.IsAuthenticated ()) {
				Social.ReportProgress (CCGooglePlay.achievement_500_points, pScore, (bool success) => {
					// handle success or failure
				});
			} else {
				Social.localUser.Authenticate ((bool success) => {
					Social.ReportProgress (CCGooglePlay.achievement_500_points, pScore, (bool success1) => {
						// handle success or failure
					});
				});
			}
			break;
		case 1000:
			if (GooglePlayGames.PlayGamesPlatform.Instance.IsAuthenticated ()) {
				Social.ReportProgress (CCGooglePlay.achievement_1000_points, pScore, (bool success) => {
					// handle success or failure
				});
			} else {
				Social.localUser.Authenticate ((bool success) => {
					Social.ReportProgress (CCGooglePlay.achievement_1000_points, pScore, (bool success1) => {
						// handle success or failure
					});
				});
			}
			break;
		case 5000:
			if (GooglePlayGames.PlayGamesPlatform.Instance.IsAuthenticated ()) {
				Social.ReportProgress (CCGooglePlay.achievement_5000_points, pScore, (bool success) => {
					// handle success or failure
				});
			} else {
				Social.localUser.Authenticate ((bool success) => {
					Social.ReportProgress (CCGooglePlay.achievement_5000_points, pScore, (bool success1) => {
						// handle success or failure
					});
				});
			}
			break;
		case 10000:
			if (GooglePlayGames.PlayGamesPlatform.Instance.IsAuthenticated ()) {
				Social.ReportProgress (CCGooglePlay.achievement_10000_points, pScore, (bool success) => {
					// handle success or failure
				});
			} else {
				Social.localUser.Authenticate ((bool success) => {
					Social.ReportProgress (CCGooglePlay.achievement_10000_points, pScore, (bool success1) => {
						// handle success or failure
					});
				});
			}
			break;
		case 50000:
			if (GooglePlayGames.PlayGamesPlatform.Instance.IsAuthenticated ()) {
				Social.ReportProgress (CCGooglePlay.achievement_50000_points, pScore, (bool success) => {
					// handle success or failure
				});
			} else {
				Social.localUser.Authenticate ((bool success) => {
					Social.ReportProgress (CCGooglePlay.achievement_50000_points, pScore, (bool success1) => {
						// handle success or failure
					});
				});
			}
			break;
		case 100000:
			if (GooglePlayGames.PlayGamesPlatform.Instance.IsAuthenticated ()) {
				Social.ReportProgress (CCGooglePlay.achievement_100000_points, pScore, (bool success) => {
					// handle success or failure
				});
			} else {
				Social.localUser.Authenticate ((bool success) => {
					Social.ReportProgress (CCGooglePlay.achievement_100000_points, pScore, (bool success1) => {
						// handle success or failure
					});
				});
			}
			break;
		}
	}
}
