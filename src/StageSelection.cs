/*
 * Drives the stage picker. Start loads an interstitial ad, paints each stage button locked or
 * unlocked from PlayerPrefs and shows the gem count. LoadSelectedLevel enters stage 0 or an
 * unlocked stage, buys a locked stage with gems when enough are held, and otherwise shows the
 * shortfall in a panel.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using GoogleMobileAds.Api;

public class StageSelection : MonoBehaviour 
{
	public Sprite[] stageSprites;
	public Button[] stageButtons;
	public GameObject msgPanel;
    InterstitialAd interstitial;
    
    public Text txtGemCountText,txtGemsNeeded;

    /// <summary>
    /// Gem cost of each stage, kept at the same index as its scene name in strLevelName.
    /// </summary>
    int[] stageUnlockGems = { 0, 200, 300, 400,0};
    string[] strLevelName= {"Level1","desert_level","winter_stage","nightstage","bonus"};
	void Start () 
	{
        RequestInterstitial ();
        // Index 0 is skipped, so the first button keeps its sprite. A lock flag of 0 means
        // unlocked and the default 1 means locked, so stage 2 uses sprite 4 when unlocked and
        // sprite 5 when locked.
        for (int i=1;i<=stageButtons.Length-1;i++)
		{
			if (PlayerPrefs.GetInt (GameKeys.STAGE_LOCK_FLAG + i, 1) == 0)
				stageButtons [i].image.sprite = stageSprites [i * 2];
			else
				stageButtons [i].image.sprite = stageSprites [i * 2 + 1];
		}
        txtGemCountText.text = " = " + PlayerPrefs.GetInt(GameKeys.GEM_COUNT_VAR);
    }
	public void CloseMsgPanel()
	{
		msgPanel.SetActive (false);
	}
	public void AllowPlayStage()
	{
		// The integer Random.Range excludes its upper bound, so this picks index 1, desert_level,
		// every time.
		SceneManager.LoadScene (strLevelName[Random.Range(1,2)]);
	}
    public void GoBackHome()
    {
        SceneManager.LoadScene("MainMenu");
    }
    void RequestInterstitial()
    {
        string adUnitId = "YOUR_INTERSTITIAL_AD_UNIT_ID";

        interstitial = new InterstitialAd(adUnitId);
        AdRequest request = new AdRequest.Builder().Build();
        interstitial.LoadAd(request);
    }
	public void LoadSelectedLevel(int intLevel)
	{
		if(intLevel==0) 
		{
            interstitial.Show();
			PlayerPrefs.SetString (GameKeys.CURRENT_SELECTED_SCENE, strLevelName [intLevel]);
			SceneManager.LoadScene (strLevelName [intLevel]);
		}
        else if (PlayerPrefs.GetInt (GameKeys.STAGE_LOCK_FLAG + intLevel, 1) == 0)
        {            
            interstitial.Show();
            PlayerPrefs.SetString (GameKeys.CURRENT_SELECTED_SCENE, strLevelName [intLevel]);
            SceneManager.LoadScene (strLevelName [intLevel]);
        }
        else if (PlayerPrefs.GetInt(GameKeys.GEM_COUNT_VAR, 0) >= stageUnlockGems[intLevel])
        {
            // The unlock is saved before the gems are deducted and the scene loads, so buying
            // stage 2 for 300 with 350 gems leaves 50.
            PlayerPrefs.SetInt(GameKeys.STAGE_LOCK_FLAG + intLevel, 0);
            PlayerPrefs.SetInt(GameKeys.GEM_COUNT_VAR, PlayerPrefs.GetInt(GameKeys.GEM_COUNT_VAR, 0) - stageUnlockGems[intLevel]);
            PlayerPrefs.SetString(GameKeys.CURRENT_SELECTED_SCENE, strLevelName[intLevel]);            
            interstitial.Show();
            SceneManager.LoadScene (strLevelName [intLevel]);
        }
        else
        {
            // The panel shows the gems still missing, so a 300-gem stage with 120 held reads
            // "+180".
            txtGemsNeeded.text = "+" + (stageUnlockGems[intLevel] - PlayerPrefs.GetInt(GameKeys.GEM_COUNT_VAR));
            msgPanel.SetActive(true);
        }
	}
}
