using UnityEngine;
using UnityEngine.SceneManagement;
using GoogleMobileAds.Api;

/// <summary>
/// Drives rewarded videos for three outcomes: a car choice, a random bonus stage, or two gems.
/// </summary>
public class RewardAdClass : MonoBehaviour
{
	RewardBasedVideoAd rewardBasedVideo;
	StageSelection stageSelector;
	/// <summary>
	/// Only these three scenes are drawn when a bonus is rewarded.
	/// </summary>
	string[] strLevelName= {"desert_level","winter_stage","nightstage"};
	bool carUnlock=false;
	int carSelected=0;
	void Start()
	{
		stageSelector = FindObjectOfType<StageSelection> ();
		rewardBasedVideo = RewardBasedVideoAd.Instance;

		// Called when an ad request has successfully loaded.
		rewardBasedVideo.OnAdLoaded -= HandleRewardBasedVideoLoaded;
		// Called when an ad request failed to load.
		rewardBasedVideo.OnAdFailedToLoad -= HandleRewardBasedVideoFailedToLoad;
		// Called when an ad is shown.
		rewardBasedVideo.OnAdOpening -= HandleRewardBasedVideoOpened;
		// Called when the ad starts to play.
		rewardBasedVideo.OnAdStarted -= HandleRewardBasedVideoStarted;
		// Called when the user should be rewarded for watching a video.
		rewardBasedVideo.OnAdRewarded -= HandleRewardBasedVideoRewarded;
		// Called when the ad is closed.
		rewardBasedVideo.OnAdClosed -= HandleRewardBasedVideoClosed;
		// Called when the ad click caused the user to leave the application.
		rewardBasedVideo.OnAdLeavingApplication -= HandleRewardBasedVideoLeftApplication;
	
		// Removing the handlers first keeps each one attached only once, even if Start runs again
		// on this object.
		rewardBasedVideo.OnAdLoaded += HandleRewardBasedVideoLoaded;
		// Called when an ad request failed to load.
		rewardBasedVideo.OnAdFailedToLoad += HandleRewardBasedVideoFailedToLoad;
		// Called when an ad is shown.
		rewardBasedVideo.OnAdOpening += HandleRewardBasedVideoOpened;
		// Called when the ad starts to play.
		rewardBasedVideo.OnAdStarted += HandleRewardBasedVideoStarted;
		// Called when the user should be rewarded for watching a video.
		rewardBasedVideo.OnAdRewarded += HandleRewardBasedVideoRewarded;
		// Called when the ad is closed.
		rewardBasedVideo.OnAdClosed += HandleRewardBasedVideoClosed;
		// Called when the ad click caused the user to leave the application.
		rewardBasedVideo.OnAdLeavingApplication += HandleRewardBasedVideoLeftApplication;
		// The first load starts only after every handler is attached, so its loaded or failed
		// event is always caught.
		RequestRewardedVideo ();
	}
	/// <summary>
	/// The video outlives the scene, so this object's handlers are taken off it when the scene ends;
	/// otherwise each visit to the scene would add a handler and a video would reward once per visit.
	/// </summary>
	void OnDestroy()
	{
		rewardBasedVideo.OnAdLoaded -= HandleRewardBasedVideoLoaded;
		rewardBasedVideo.OnAdFailedToLoad -= HandleRewardBasedVideoFailedToLoad;
		rewardBasedVideo.OnAdOpening -= HandleRewardBasedVideoOpened;
		rewardBasedVideo.OnAdStarted -= HandleRewardBasedVideoStarted;
		rewardBasedVideo.OnAdRewarded -= HandleRewardBasedVideoRewarded;
		rewardBasedVideo.OnAdClosed -= HandleRewardBasedVideoClosed;
		rewardBasedVideo.OnAdLeavingApplication -= HandleRewardBasedVideoLeftApplication;
	}
	public void ViewAddBonus()
	{		
		// The flag is written only when a video will really be shown, and it stays until a reward
		// is granted or the video is closed.
        if (rewardBasedVideo.IsLoaded())
        {
			PlayerPrefs.SetString (GameKeys.CURRENT_SELECTED_SCENE, "bonus");
			rewardBasedVideo.Show ();
        }
	}
    public void ViewAdd()
    {
        if (rewardBasedVideo.IsLoaded())
            rewardBasedVideo.Show();
    }
    /// <summary>
    /// The car and flag are recorded only when a video will really be shown.
    /// </summary>
    public void ViewAddCarUnLock(int pCarSelected)
    {
        if (rewardBasedVideo.IsLoaded())
        {
            carSelected = pCarSelected;
            carUnlock = true;
            rewardBasedVideo.Show();
        }
    }

    void RequestRewardedVideo()
	{
		string adUnitId="YOUR_REWARDED_AD_UNIT_ID";

		AdRequest request = new AdRequest.Builder().Build();
		// Load the rewarded video ad with the request.
		rewardBasedVideo.LoadAd(request, adUnitId);
	}


	public void HandleRewardBasedVideoLoaded(object sender, System.EventArgs args)
	{
		MonoBehaviour.print("HandleRewardBasedVideoLoaded event received");
	}

	public void HandleRewardBasedVideoFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		MonoBehaviour.print("HandleRewardBasedVideoFailedToLoad event received with message: "+args.Message);
		// Asks for another video straight away so one is ready for the next Show.
		RequestRewardedVideo ();
	}

	public void HandleRewardBasedVideoOpened(object sender, System.EventArgs args)
	{
		MonoBehaviour.print("HandleRewardBasedVideoOpened event received");
	}

	public void HandleRewardBasedVideoStarted(object sender, System.EventArgs args)
	{
		MonoBehaviour.print("HandleRewardBasedVideoStarted event received");
	}

	public void HandleRewardBasedVideoClosed(object sender, System.EventArgs args)
	{
		MonoBehaviour.print("HandleRewardBasedVideoClosed event received");
		// A video closed before its reward leaves no car unlock or bonus pending for the next one.
		carUnlock = false;
		if (PlayerPrefs.GetString(GameKeys.CURRENT_SELECTED_SCENE, string.Empty) == "bonus")
			PlayerPrefs.SetString(GameKeys.CURRENT_SELECTED_SCENE, "stage_selection");
		// A shown video cannot be shown again, so a fresh one is requested on close.
		RequestRewardedVideo ();
    }

	public void HandleRewardBasedVideoLeftApplication(object sender, System.EventArgs args)
	{
		MonoBehaviour.print("HandleRewardBasedVideoLeftApplication event received");
	}

	/// <summary>
	/// Branches are checked in order: a pending car unlock first, then the bonus flag, and only
	/// then gems. The reward type and amount from the ad are not used.
	/// </summary>
	public void HandleRewardBasedVideoRewarded(object sender, Reward args)
	{
        if (carUnlock)
        {
            carUnlock = false;
            PlayerPrefs.SetInt(GameKeys.CURRENT_SELECTED_PLAYER, carSelected);
            MonoBehaviour.print("Current Selected Character is : " + PlayerPrefs.GetInt(GameKeys.CURRENT_SELECTED_PLAYER));

            // This branch requests no new video itself; the closed handler does it.
            SceneManager.LoadScene("stage_selection");
        }
        else if (PlayerPrefs.GetString( GameKeys.CURRENT_SELECTED_SCENE,string.Empty)=="bonus")
        {
            MonoBehaviour.print(PlayerPrefs.GetString(GameKeys.CURRENT_SELECTED_SCENE, string.Empty));
            // The flag is cleared before the scene loads, so the next reward falls through to
            // gems.
            PlayerPrefs.SetString (GameKeys.CURRENT_SELECTED_SCENE,"stage_selection");
            RequestRewardedVideo ();
            // For ints, Random.Range leaves out the max, so the index is 0 to 2.
            SceneManager.LoadScene(strLevelName[Random.Range(0,strLevelName.Length)]);
        }
        else
        { 
            // Adds to the saved total, so 5 gems become 7.
            PlayerPrefs.SetInt(GameKeys.GEM_COUNT_VAR, PlayerPrefs.GetInt(GameKeys.GEM_COUNT_VAR, 0) + 2);
            RequestRewardedVideo();
        }		
	}

	public void ViewVideoWhilePlayingBonusStage()
	{
		if(rewardBasedVideo.IsLoaded())
			rewardBasedVideo.Show();
	}

	public void ViewVideo()
	{
		if(rewardBasedVideo.IsLoaded())
			rewardBasedVideo.Show();
	}
}
