using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.SceneManagement;
public class CCMainMenu : MonoBehaviour {

	private BannerView bannerView;


	public void Start()
	{
		PlayerPrefs.SetString(GameKeys.CURRENT_SELECTED_SCENE, string.Empty);
		RequestBanner();

	}
	#region "ADD"

	private void RequestBanner()
	{
		#if UNITY_ANDROID
		string adUnitId = "ca-app-pub-3940256099942544/6300978111";
		#elif UNITY_IPHONE
		string adUnitId = "ca-app-pub-3940256099942544/2934735716";
		#else
		string adUnitId = "unexpected_platform";
		#endif

		// Create a 320x50 banner at the top of the screen.
		this.bannerView = new BannerView(adUnitId, AdSize.Banner, AdPosition.Top);

		AdRequest request = new AdRequest.Builder().Build();
		this.bannerView.LoadAd(request);

	}
	#endregion
}
