/*
 * Gives each spawned debris piece a random sprite from the array.
 */
using UnityEngine;

public class ExplodedPartical : MonoBehaviour {

	[SerializeField]
	private Sprite[] sprites;


	void Start(){
		GetComponent<SpriteRenderer> ().sprite = sprites [Random.Range (0, sprites.Length)];
	}


	void Update(){
		
	}

}
