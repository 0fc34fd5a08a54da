/*
 * Breaks an obstacle into debris pieces, each spawned at a random angle and pushed upward by an
 * impulse.
 */
using System;
using UnityEngine;

public class Obstical : MonoBehaviour, IExplode {

	[SerializeField]
	private GameObject explodedParticals;

	[SerializeField]
	private int noOfBreakageParticals;

	public void Explode(){
		// Destruction is deferred to the end of the frame, so transform.position is still valid in
		// the loop.
		Destroy (gameObject);
		for (int i = 0; i < noOfBreakageParticals; i++) {
			var piece = Instantiate (explodedParticals, 
				transform.position, 
				Quaternion.Euler(0f, 0f, UnityEngine.Random.Range(0f, 360f)));
			// Impulse: x from 0 to 5, y from 5 to 15.
			piece.GetComponent<Rigidbody2D> ().AddForce (new Vector2 (UnityEngine.Random.Range (0f, 5f), UnityEngine.Random.Range (5f, 15f)), ForceMode2D.Impulse);
		}
	}
}
