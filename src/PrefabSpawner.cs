using System;
using UnityEngine;

/// <summary>
/// Every prefab will be attached to empty game obj with this script
/// </summary>
public class PrefabSpawner : MonoBehaviour {

	[SerializeField]
	private GameObject preFab;
	[SerializeField]
	private float minTime;
	[SerializeField]
	private float maxTime;

	float time;
	float spawnTime;

	// Use this for initialization
	void Start () {
		RandomSpawnTime ();
	}
	
	// Update is called once per frame
	void FixedUpdate () {
		// Inside FixedUpdate, deltaTime returns the fixed timestep.
		time += Time.deltaTime;
		if (time >= spawnTime) {
			Spawn ();
		}
	}

	private void Spawn(){
		time = 0;
		Instantiate (preFab, transform.position, Quaternion.identity);
		RandomSpawnTime ();
	}

	private void RandomSpawnTime(){
        // Integer division shrinks the upper bound by one second for every 1000 points, so a score
        // of 2500 gives a range from minTime to maxTime-2; the bound never falls below minTime.
        spawnTime = UnityEngine.Random.Range(minTime, Math.Max(minTime, maxTime - ScoreManager.Score/1000));
	}
}
