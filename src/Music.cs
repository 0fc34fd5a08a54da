using UnityEngine;

/// <summary>
/// This class will play the continues background music
/// </summary>
public class Music : MonoBehaviour {

	private AudioSource _as ;

	void Start(){
		// This uses the first AudioSource found in the scene.
		_as = FindObjectOfType<AudioSource>();
		if (_as != null) {
			_as.volume= PlayerPrefs.GetFloat("quavonixgames.cutiecars.soundsvolume",.5f);
			// The music switch is stored as an int, where 0 means muted.
			_as.mute= PlayerPrefs.GetInt("quavonixgames.cutiecars.soundonoff",1)==0?true:false;
		}
	}
}
