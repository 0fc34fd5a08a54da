using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using GoogleMobileAds.Api;

public class CarSelection : MonoBehaviour
{

    public Sprite[] carSprites;
    public Button[] carButtons;
    public GameObject msgPanel;
    public Text txtGemCountText;
    public Text txtGemsNeeded;
    private int[] carName = { 0, 1 };
    private int[] carUnlockGems = { 0, 750 };
    InterstitialAd interstitial;

    // Use this for initialization
    void Start()
    {
        RequestInterstitial();
        for (int i = 1; i <= carButtons.Length - 1; i++)
        {
            if (PlayerPrefs.GetInt(GameKeys.CAR_LOCK_FLAG + i, 1) == 0)
            {
                carButtons[i].image.sprite = carSprites[i * 2];
            }
            else
            {
                carButtons[i].image.sprite = carSprites[i * 2 + 1];
            }
        }
        txtGemCountText.text = " = " + PlayerPrefs.GetInt(GameKeys.GEM_COUNT_VAR); //This statement is used to get the count of the gems
    }
    public void CloseMsgPanel()
    {
        msgPanel.SetActive(false); //This statement is used to hide the message panel
    }
    public void GoBackHome()
    {
        SceneManager.LoadScene("MainMenu"); // This statement is used to load the main menu scene
    }
    private void RequestInterstitial() //THis function is used to request the interstitial ad
    {
        #if UNITY_ANDROID
        string adUnitId = "YOUR_INTERSTITIAL_AD_UNIT_ID";
        #elif UNITY_IPHONE
        string adUnitId = "YOUR_INTERSTITIAL_AD_UNIT_ID";
        #else
        string adUnitId = "unexpected_platform";
        #endif
        interstitial = new InterstitialAd(adUnitId);
        AdRequest request = new AdRequest.Builder().Build();
        interstitial.LoadAd(request);
    }
    public void SelectCar(int intCar) //This function is used to select the car 
    {
        if (intCar == 0)//This statement is used to select the car 
        {
            interstitial.Show(); //THis statement is used to show the interstitial ad 
            PlayerPrefs.SetInt(GameKeys.CURRENT_SELECTED_PLAYER, carName[intCar]); //THis statement is used to save the selected car 
            SceneManager.LoadScene("stage_selection"); //THis statement is used to load the stage selection 
        }
        else if (PlayerPrefs.GetInt(GameKeys.CAR_LOCK_FLAG + intCar, 1) == 0)
        {
            interstitial.Show(); //THis statement is used to show the interstitial ad 
            PlayerPrefs.SetInt(GameKeys.CURRENT_SELECTED_PLAYER, carName[intCar]); //THis statement is used to save the selected car 
            SceneManager.LoadScene("stage_selection"); //THis statement is used to load the stage selection 
        }
        else if (PlayerPrefs.GetInt(GameKeys.GEM_COUNT_VAR, 0) >= carUnlockGems[intCar])
        {
            PlayerPrefs.SetInt(GameKeys.CAR_LOCK_FLAG + intCar, 0); //This statement is used to unlock the car 
            PlayerPrefs.SetInt(GameKeys.GEM_COUNT_VAR, PlayerPrefs.GetInt(GameKeys.GEM_COUNT_VAR, 0) - carUnlockGems[intCar]);
            PlayerPrefs.SetInt(GameKeys.CURRENT_SELECTED_PLAYER, carName[intCar]); //THis statement is used to save the selected car 
            interstitial.Show(); //THis statement is used to show the interstitial ad 
            SceneManager.LoadScene("stage_selection"); //THis statement is used to load the stage selection 
        }
        else
        {
            txtGemsNeeded.text = "+" + (carUnlockGems[intCar] - PlayerPrefs.GetInt(GameKeys.GEM_COUNT_VAR)); //This statement is used to set the gem needed 
            msgPanel.SetActive(true); //THis statement is used to show the message panel 
        }
    }
}
