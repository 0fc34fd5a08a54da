using UnityEngine;

public class ParalaxingEffect : MonoBehaviour {

	public  float speed ;
	public bool moveToFront;
	private Renderer myRend;

	// Use this for initialization
	void Awake () {
		myRend = GetComponent<Renderer>();
	}
	
	// Update is called once per frame
	void Update () {
		//offset of the x-axis ofthe paralaxing material
		Vector2 myOffset = new Vector2(Time.time * speed, 0);

		//this applyiong that offset to myRend.material
		myRend.material.mainTextureOffset = myOffset;

		// The sorting layer is set to Player on every frame while this flag is on.
		if (moveToFront) {
			myRend.sortingLayerName = "Player";
		}
	}
}
