// The start: plays the game as a player would, from the main menu through the choice of car and stage to a
// Level1 run that ends in game over, then the leaderboard, printing each step. Contacts are delivered as
// Unity's physics would report them: gems and gun switches reach the car, bullets meet obstacles, the
// first three obstacles are dodged into the collector and the rest hit the car.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program {

	public static void Main(){
		Scenes.Open("MainMenu");
		Scenes.Play(0.2f);
		UnityEngine.Object.FindObjectOfType<MenuController>().LoadScreen("car_selection");
		Scenes.Play(0.2f);
		Console.WriteLine("Gems" + UnityEngine.Object.FindObjectOfType<CarSelection>().txtGemCountText.text);
		UnityEngine.Object.FindObjectOfType<CarSelection>().SelectCar(0);
		Scenes.Play(0.2f);
		UnityEngine.Object.FindObjectOfType<StageSelection>().LoadSelectedLevel(0);
		Run();
		Scenes.Open("MainMenu");
		UnityEngine.Object.FindObjectOfType<GooglePlayClass>().showLeaderBoad();
		UnityEngine.Object.FindObjectOfType<GooglePlayClass>().ShowAchivements();
	}

	static void Run(){
		var car = UnityEngine.Object.FindObjectOfType<CutieCar>().gameObject;
		var collector = UnityEngine.Object.FindObjectOfType<GameObjCollector>().gameObject;
		var spawned = new Dictionary<GameObject, float>();
		var shown = new Dictionary<string, string>();
		int dodged = 0, gems = 0, switches = 0;
		while (GameObject.Find("GameOverPanel") == null) {
			Loop.PlayFrame(0.1f);
			foreach (var bullet in UnityEngine.Object.FindObjectsOfType<FruitBullet>()) {
				var target = GameObject.FindGameObjectsWithTag("Obsticals").FirstOrDefault();
				if (target != null && Flown(spawned, bullet.gameObject, 0.1f))
					Scenes.Touch(bullet.gameObject, target);
			}
			foreach (var gem in GameObject.FindGameObjectsWithTag("Gem"))
				Scenes.Touch(gems++ < 2 ? car : collector, gem);
			foreach (var gunSwitch in GameObject.FindGameObjectsWithTag("GunSwitch"))
				Scenes.Touch(switches++ < 1 ? car : collector, gunSwitch);
			foreach (var obstacle in GameObject.FindGameObjectsWithTag("Obsticals"))
				if (Flown(spawned, obstacle, 1))
					Scenes.Touch(dodged++ < 3 ? collector : car, obstacle);
			Show(shown, "", GameObject.Find("txtScore").GetComponent<Text>().text);
			Show(shown, "Gems", GameObject.Find("txtGems").GetComponent<Text>().text);
			Show(shown, "Fruit gun: ", GameObject.Find("FruitGun") == null ? "off" : "on");
			Show(shown, "Hearts left: ", UnityEngine.Object.FindObjectsOfType<RawImage>().Count(heart => heart.texture.name == "full heart").ToString());
		}
		Console.WriteLine("Game over");
	}

	/// <summary>
	/// Whether an object has been in flight for the given time, since the frame in which it was first seen.
	/// </summary>
	static bool Flown(Dictionary<GameObject, float> spawned, GameObject thing, float seconds){
		if (!spawned.ContainsKey(thing))
			spawned[thing] = Time.time;
		return Time.time - spawned[thing] >= seconds;
	}

	/// <summary>
	/// Prints a line when what it shows has changed.
	/// </summary>
	static void Show(Dictionary<string, string> shown, string label, string value){
		string before;
		if (value != null && (!shown.TryGetValue(label, out before) || before != value))
			Console.WriteLine(label + (shown[label] = value));
	}
}
