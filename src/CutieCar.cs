/*
 * Controls the player car. Awake loads the chosen car and the sound settings, and Start puts the
 * car and its platform in the lower lane. Each frame, vertical input moves the car and platform
 * between two lanes and swaps the physics layer, but only while canJump is set; a jump clears
 * canJump and touching a Road collider sets it again. Trigger contacts cost a life, switch on the
 * timed gun or collect a gem. Losing the last life posts the score, shows the game-over panel and
 * sets Time.timeScale to 0, which ResumePlay or Restart set back to 1.
 */
using System.Collections;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityStandardAssets.CrossPlatformInput;

public class CutieCar : MonoBehaviour {

	[SerializeField]
	private int noOfLifes = 5;
	[SerializeField]
	protected float jump;
	[SerializeField]
	protected Transform movePlayerPlatform;

	[SerializeField]
	private Transform carPositionA;
	[SerializeField]
	private Transform carPositionB;
	[SerializeField]
	private Transform roadPositionA;
	[SerializeField]
	private Transform roadPositionB;

	[SerializeField]
	private RawImage[] LifeJuggs;
	[SerializeField]
	private Texture emptyHeart;
	[SerializeField]
	private GameObject pausePanel;
	[SerializeField]
	private GameObject gameOverPanel;

	[SerializeField]
	private GameObject gun;
	[SerializeField]
	private Text txtGems;

	[SerializeField]
	private AudioClip _jump;
	[SerializeField]
	private AudioClip _hit;
	[SerializeField]
	private AudioClip _hurt;
	[SerializeField]
	private AudioClip _powerup;
	[SerializeField]
	protected Sprite[] playerSpite;

	private Animator _myAnim;
	private Animator pauseMenuAnimator;
	private Animator gameOverMenuAnim;

	private Rigidbody2D _rgbody;
	/// <summary>
	/// Grounded flag that also blocks lane changes while the car is in the air.
	/// </summary>
	private bool canJump = true;
	private bool gunActive = false;
	private string me = "Level1";
	private bool playAfx;
	private AudioSource _as;
	private int currentPlayer;

	void Awake(){
		// Index of the chosen car, 0 when none is stored. It must fall within playerSpite, and it
		// also drives the animator's Car parameter.
		currentPlayer = PlayerPrefs.GetInt(GameKeys.CURRENT_SELECTED_PLAYER, 0);
		GetComponentInChildren<SpriteRenderer> ().sprite = playerSpite [currentPlayer];
		_myAnim = GetComponentInChildren<Animator>();
		_myAnim.SetInteger ("Car", currentPlayer);
		_rgbody = GetComponent<Rigidbody2D>();
		_as = FindObjectOfType<AudioSource>();
		playAfx = PlayerPrefs.GetInt(GameKeys.SOUNDS_SFX_ON_OFF,1)==1?true:false;
		_as.volume = PlayerPrefs.GetFloat(GameKeys.SOUNDS_VOLUME,50f);
		pauseMenuAnimator = pausePanel.GetComponent<Animator> ();
		gameOverMenuAnim = gameOverPanel.GetComponent<Animator> ();
	}


	// Use this for initialization
	void Start () {
		GetComponent<Transform> ().position = carPositionA.position;
		movePlayerPlatform.position = roadPositionA.position;
		canJump = true;
		ScoreManager.Gems = PlayerPrefs.GetInt (GameKeys.GEM_COUNT_VAR, 0);
		txtGems.text = " = " + ScoreManager.Gems;
		_myAnim.SetInteger("Car", currentPlayer);
	}


	/// <summary>
	/// Changes corrdinate on up/down click
	/// </summary>
	private void Update(){
		// Each branch moves the car, the platform under it and the physics layer together, so the
		// three always describe the same lane.
		if (CrossPlatformInputManager.GetAxisRaw ("Vertical") > 0 && canJump) {
			// Move player to upper path
			GetComponent<Transform> ().position = carPositionB.position;
			movePlayerPlatform.position = roadPositionB.position;
			gameObject.layer = LayerMask.NameToLayer ("PlayerB");
		} else if (CrossPlatformInputManager.GetAxisRaw ("Vertical") < 0 && canJump) {
			// Move player to lower path
			GetComponent<Transform> ().position = carPositionA.position;
			movePlayerPlatform.position = roadPositionA.position;
			gameObject.layer = LayerMask.NameToLayer ("PlayerA");

		}

		// Positive while rising, negative while falling, zero on the road.
		_myAnim.SetFloat ("Jump", _rgbody.velocity.y);
	}

	/// <summary>
	/// Makes the cuty jump.
	/// </summary>
	public void MakeCutieJump(){
		if (canJump) {
			PlaySound (_jump);
			_rgbody.velocity = new Vector2 (_rgbody.velocity.x, jump);
			// A second jump in the air does nothing until OnCollisionEnter2D sees the road.
			canJump = false;
		}
	}



	private void PlaySound(AudioClip _sound){
		if (_as != null && playAfx)
			_as.PlayOneShot (_sound);
	}

	/// <summary>
	/// Raises the trigger enter2 d event.
	/// </summary>
	/// <param name="other">Other.</param>
	void OnTriggerEnter2D(Collider2D other){
		// With 5 lives, the first hit leaves 4 and empties LifeJuggs[4], and the fifth hit leaves
		// 0 and empties LifeJuggs[0].
		if (other.gameObject.CompareTag ("Obsticals")) {
			//Code to destroy stones
			var obstacle = other.GetComponent<IExplode>();
			if(obstacle != null) {
				obstacle.Explode();
			}
			noOfLifes--;
			if (noOfLifes == 0) {
				// The score is posted before it is reset to 0; in the other order the report would
				// be 0.
				PublicPostScore ();
				ScoreManager.Score = 0;
				gameOverPanel.SetActive (true);
				gameOverMenuAnim.SetBool ("Show", true);
				// Game over ! Time stops, so no obstacle reaches the car after its last life.
				Time.timeScale = 0;
				PlaySound(_hurt);
			}
			LifeJuggs [noOfLifes].texture = emptyHeart;
			PlaySound(_hit);
		} else if (other.gameObject.CompareTag ("GunSwitch")) {
			// The pickup is used up even when the gun is already on, and the running timer is not
			// extended.
			Destroy (other.gameObject);
			if (!gunActive) {
				PlaySound (_powerup);
				gunActive = true;
				gun.SetActive (true);
				StartCoroutine (DeactivateGun ());
			}
		} else if (other.gameObject.CompareTag ("Gem")) {
			ScoreManager.Gems += 1;
			PlayerPrefs.SetInt(GameKeys.GEM_COUNT_VAR ,ScoreManager.Gems);
			txtGems.text = "= " + ScoreManager.Gems;
			Destroy (other.gameObject);
			PlaySound (_powerup);
		}
	}

	/// <summary>
	/// Deactivates the gun after a delay.
	/// </summary>
	/// <returns>The gun.</returns>
	IEnumerator DeactivateGun(){
		// Scaled time, so the countdown halts while the game is paused or over.
		yield return new WaitForSeconds (10);
		gunActive = false;
		gun.SetActive (false);
	}

	/// <summary>
	/// make cutie jumpable
	/// Raises the collision enter2 d event.
	/// </summary>
	/// <param name="other">Other.</param>
	void OnCollisionEnter2D (Collision2D other){
		if (other.gameObject.CompareTag ("Road")) {
			canJump = true;
		}
	}

	public void PauseGame(){
		Time.timeScale = 0;
		pauseMenuAnimator.SetBool ("Show", true);
	}

	public void ResumePlay(){
		Time.timeScale = 1;
		pauseMenuAnimator.SetBool ("Show", false);
	}

	/// <summary>
	/// Game over left timeScale at 0, and the value carries into the next loaded scene, so it is
	/// reset before loading.
	/// </summary>
	public void Restart(){
		ScoreManager.Score = 0;
		Time.timeScale = 1;
		gameOverMenuAnim.SetBool ("Show", false);
		if (PlayerPrefs.GetString (GameKeys.CURRENT_SELECTED_SCENE) == "bonus") {
			SceneManager.LoadScene ("stage_selection");
		} else {
			this.noOfLifes = 5;
			SceneManager.LoadScene (PlayerPrefs.GetString (GameKeys.CURRENT_SELECTED_SCENE));
		}
	}


	private void PublicPostScore(){
		if (PlayGamesPlatform.Instance.IsAuthenticated ()) {
			Social.ReportScore (ScoreManager.Score, CCGooglePlay.leaderboard_highest_scores, (bool success) => {
			});
		} else {
			Social.localUser.Authenticate ((bool success) => {
				Social.ReportScore (ScoreManager.Score, CCGooglePlay.leaderboard_highest_scores, (bool success1) => {
				});
			});
		}
	}

}
