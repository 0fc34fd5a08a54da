/*
 * Projectile fired by the gun. Start finds the on-screen score label by name. FixedUpdate keeps
 * the projectile spinning. When it hits an obstacle, it breaks the obstacle, removes both objects,
 * adds a point, refreshes the label and checks the score against achievement thresholds.
 */
using UnityEngine;
using UnityEngine.UI;
using GooglePlayGames;


public class FruitBullet : MonoBehaviour {

	private Text[] txtObjects;
	private Text txtScore;

	// Use this for initialization
	void Start () {
		// This scans every Text in the scene and keeps the last one named txtScore. It runs once
		// per projectile because projectiles are spawned at runtime and hold no serialized
		// reference.
		txtObjects = FindObjectsOfType<Text> ();
		for (int i = 0; i <= txtObjects.Length - 1; i++) {
			if (txtObjects [i].name == "txtScore") {
				txtScore = txtObjects [i];
			}
		}

	}

	void FixedUpdate(){
		// Torque is added on each physics step, so the spin keeps speeding up.
		GetComponent<Rigidbody2D> ().AddTorque (10f, ForceMode2D.Force);
	}

	void OnTriggerEnter2D(Collider2D other){
		if (other.gameObject.CompareTag ("Obsticals")) {
			var obstacle = other.gameObject.GetComponent<IExplode> ();
			if (obstacle != null) {
				obstacle.Explode ();
			}
			// Destroy takes effect at the end of the frame, so the scoring lines below still run.
			Destroy (other.gameObject);
			Destroy (gameObject);
			ScoreManager.Score += ScoreManager.OnePoint;
			txtScore.text = "Score: " + ScoreManager.Score;
			UnlockArchivement (ScoreManager.Score);
		}
	}




	private void UnlockArchivement(int pScore){
		// Only an exact match with a threshold reports progress, so a score that moves past a
		// threshold without landing on it unlocks nothing.
		switch (ScoreManager.Score) {
		case 100:
			if (PlayGamesPlatform.Instance.IsAuthenticated ()) {
				Social.ReportProgress (CCGooglePlay.achievement_100, pScore, (bool success) => {
					// handle success or failure
				});
			} else {
				// When not signed in, it authenticates first and reports in the callback whatever
				// the success flag says.
				Social.localUser.Authenticate ((bool success) => {
					Social.ReportProgress (CCGooglePlay.achievement_100, pScore, (bool success1) => {
						// handle success or failure
					});
				});
			}
			break;
		case 500:
			if (PlayGamesPlatform.Instance.IsAuthenticated ()) {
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
			if (PlayGamesPlatform.Instance.IsAuthenticated ()) {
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
			if (PlayGamesPlatform.Instance.IsAuthenticated ()) {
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
			if (PlayGamesPlatform.Instance.IsAuthenticated ()) {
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
			if (PlayGamesPlatform.Instance.IsAuthenticated ()) {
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
			if (PlayGamesPlatform.Instance.IsAuthenticated ()) {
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
