// What every test starts from: nothing saved, no score, time running, ads to fill and Play Games signed in.
using System;
using System.IO;
using GoogleMobileAds.Api;
using GooglePlayGames;
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest {

	protected GameTest(){
		PlayerPrefs.DeleteAll();
		ScoreManager.Score = 0;
		ScoreManager.Gems = 0;
		Time.timeScale = 1;
		MobileAds.noFill = false;
		MobileAds.closedEarly = false;
		CrossPlatformInputManager.SetAxis("Vertical", 0);
		PlayGamesPlatform.Activate().Authenticate(success => { });
	}

	protected static string Output(Action action){
		var output = new StringWriter();
		var console = Console.Out;
		Console.SetOut(output);
		try {
			action();
		} finally {
			Console.SetOut(console);
		}
		return output.ToString();
	}

	protected static T Find<T>() where T : UnityEngine.Object {
		return UnityEngine.Object.FindObjectOfType<T>();
	}

	protected static string Scene(){
		return UnityEngine.SceneManagement.SceneManager.GetActiveScene().name;
	}

	protected static void PlayUntil(float time){
		while (Time.time < time)
			Loop.PlayFrame(0.1f);
	}

	/// <summary>
	/// Plays frames until the scene's spawners have made an object with the tag.
	/// </summary>
	protected static GameObject Next(string tag){
		for (int i = 0; i < 100; i++) {
			var found = GameObject.FindGameObjectsWithTag(tag);
			if (found.Length > 0)
				return found[0];
			Loop.PlayFrame(0.1f);
		}
		throw new InvalidOperationException("nothing tagged " + tag + " was spawned");
	}
}
