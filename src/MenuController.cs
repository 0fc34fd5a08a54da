/*
 * Menu navigation. Start resets time scale and loads an interstitial ad, and LoadScreen shows that
 * ad before the two level scenes if it has finished loading.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using GoogleMobileAds.Api;

public class MenuController : MonoBehaviour {

	InterstitialAd interstitial;

	// Use this for initialization
	void Start () {
		// A paused or game-over level leaves timeScale at 0, and this restores it.
		Time.timeScale = 1;
		RequestInterstitial ();
	}

	/// <summary>
	/// Loads the screen.
	/// </summary>
	/// <param name="pScreenName">P screen name.</param>
	public void LoadScreen(string pScreenName){
		
		// The ad appears only if it has finished loading, and the scene loads either way.
		if (interstitial.IsLoaded ()) {
			if ((pScreenName == "Level1") || (pScreenName == "desert_level") ) {
				interstitial.Show ();	
			}
		}
		SceneManager.LoadScene (pScreenName);
	}


	public void Rateme(){
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.QuavoNixProducts.CutieCars");	
	}

	void RequestInterstitial()
	{
		string admobID = "ADMOB_INTERSTITIAL_UNIT_ID";
		interstitial = new InterstitialAd(admobID);

		AdRequest request = new AdRequest.Builder().Build();
		interstitial.LoadAd(request);

	}

}
