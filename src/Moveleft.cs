/*
 * Moves the object at a constant horizontal velocity, which can be multiplied by the player's
 * score tier.
 */
using UnityEngine;

public class Moveleft : MonoBehaviour {

	[SerializeField]
	protected float speed;
	Rigidbody2D _rgbody;
	float speedEffector;
	[SerializeField]
	bool scoreEffectSpeed = true;

	// Use this for initialization
	void Start () {
		_rgbody = GetComponent<Rigidbody2D>();
	}

	void Awake(){
		_rgbody = GetComponent<Rigidbody2D>();
	}

	
	void Update () {
		// A score of 1499 gives 1499/500 = 2 and doubles the speed; a score below 500 gives 0,
		// which is replaced by 1.
		speedEffector= scoreEffectSpeed? (ScoreManager.Score/500)!=0?(ScoreManager.Score/500):1 : 1;
		_rgbody.velocity = new Vector2(speed*speedEffector,0) ;
	}
}
