/*
 * Runs the settings screen. Start fills the slider and toggles from PlayerPrefs, and the handlers
 * apply volume and mute at once to an AudioSource found in the scene. SaveSettings then stores the
 * values and returns to MainMenu.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class SettingsScene : MonoBehaviour 
{
	[SerializeField] Slider volumeSlider;
	[SerializeField] Toggle sfx;
	[SerializeField] Toggle music;
	Music _music;
	AudioSource _as;
	void Start () 
	{
		_as = FindObjectOfType<AudioSource> ();
		// Stored volume runs from 0 to 1 while the slider uses 0 to 100, so the default 0.5 shows
		// as 50.
		volumeSlider.value = (int)(PlayerPrefs.GetFloat (GameKeys.SOUNDS_VOLUME, 0.5f) * 100);
		music.isOn = PlayerPrefs.GetInt (GameKeys.SOUNDS_ON_OFF, 1) == 1 ? true : false;
		sfx.isOn = PlayerPrefs.GetInt (GameKeys.SOUNDS_SFX_ON_OFF, 1) == 1 ? true : false;
		_music = new Music ();
	}
	public void ChangeSound()
	{
		_as.volume = volumeSlider.value / 100f;

	}
	public void SoundOnOff()
	{
		_as.mute = music.isOn == true ? false : true;
	}
	public void SaveSettings()
	{
		PlayerPrefs.SetFloat (GameKeys.SOUNDS_VOLUME, volumeSlider.value / 100f);
		PlayerPrefs.SetInt (GameKeys.SOUNDS_ON_OFF, music.isOn == true ? 1 : 0);
		PlayerPrefs.SetInt (GameKeys.SOUNDS_SFX_ON_OFF, sfx.isOn == true ? 1 : 0);
		SceneManager.LoadScene ("MainMenu");
	}
}
