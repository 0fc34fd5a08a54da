/*
 * Each time the gun object is enabled, it fires a projectile at once and then another every
 * second.
 */
using UnityEngine;
using System.Collections;

public class FruitGun : MonoBehaviour {

	[SerializeField]
	private GameObject projectile;

	[SerializeField]
	private Transform guntip;



	void OnEnable(){
		Fire ();
	}

	private void Fire(){
		StartCoroutine (WaitAndFire ());
	}


	/// <summary>
	/// Unity stops this loop when the GameObject is deactivated, and OnEnable starts a new one when
	/// it is reactivated.
	/// </summary>
	IEnumerator WaitAndFire(){
		while (true) {
			Instantiate (projectile, guntip.position, Quaternion.identity);
			yield return new WaitForSeconds (1);
		}
	}
}
