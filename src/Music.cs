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
			_as.volume= PlayerPrefs.GetFloat(GameKeys.SOUNDS_VOLUME,.5f);
			// The music switch is stored as an int, where 0 means muted.
			_as.mute= PlayerPrefs.GetInt(GameKeys.SOUNDS_ON_OFF,1)==0?true:false;
		}
	}
}
