// The host's part: builds in code each scene that the game loads, as Unity would from its scene file. Only the
// objects that the scripts look up or have serialized are built, their serialized fields filled, art as blank
// placeholders named for what they show.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Scenes {

	static Scenes(){
		// A static constructor runs on the first use of Scenes, which Main makes through Open.
		// From then on every scene load, by the host or by a script, is built here. LoadScene
		// clears the old objects before raising the event, so Build fills an empty scene.
		SceneManager.sceneLoaded += scene => Build(scene.name);
	}

	/// <summary>
	/// Loads a scene as the game does, and plays its first frame.
	/// </summary>
	public static void Open(string name){
		SceneManager.LoadScene(name);
		// Building only adds the objects, and their Awake and Start come on a frame. Without this
		// frame the scene's scripts would not have run when Open returns.
		Loop.PlayFrame(0.1f);
	}

	public static void Play(float seconds){
		// Plays 0.1-second frames until their sum reaches the time. Play(0.2f) plays two frames
		// (played 0 and 0.1), and a time between steps rounds up, so Play(0.25f) plays three.
		for (float played = 0; played < seconds; played += 0.1f)
			Loop.PlayFrame(0.1f);
	}

	/// <summary>
	/// Delivers a contact as Unity's physics would report it.
	/// </summary>
	public static void Touch(GameObject receiver, GameObject other){
		// Every script on the receiver that has OnTriggerEnter2D gets the other's Collider2D.
		// Prefab gives each moving object one; an object without a collider would send null.
		receiver.SendMessage("OnTriggerEnter2D", other.GetComponent<Collider2D>());
	}

	static void Build(string name){
		Console.WriteLine("Scene: " + name);
		// Any name not listed, such as Level1, builds a stage.
		switch (name) {
		case "MainMenu":
			new GameObject("MainMenu", typeof(CCMainMenu), typeof(MenuController), typeof(GooglePlayClass));
			new GameObject("Music", typeof(AudioSource), typeof(Music));
			break;
		case "car_selection":
			Fill(new GameObject("CarSelection", typeof(CarSelection)).GetComponent<CarSelection>(), "carSprites", Art<Sprite>("car button ", 4),
				"carButtons", Buttons(2), "msgPanel", Panel("MsgPanel", false), "txtGemCountText", Part<Text>("txtGemCount"), "txtGemsNeeded", Part<Text>("txtGemsNeeded"));
			break;
		case "stage_selection":
			Fill(new GameObject("StageSelection", typeof(StageSelection)).GetComponent<StageSelection>(), "stageSprites", Art<Sprite>("stage button ", 10),
				"stageButtons", Buttons(5), "msgPanel", Panel("MsgPanel", false), "txtGemCountText", Part<Text>("txtGemCount"), "txtGemsNeeded", Part<Text>("txtGemsNeeded"));
			new GameObject("RewardAd", typeof(RewardAdClass));
			break;
		case "settings":
			new GameObject("Music", typeof(AudioSource), typeof(Music));
			Fill(new GameObject("Settings", typeof(SettingsScene)).GetComponent<SettingsScene>(), "volumeSlider", Part<Slider>("Volume"),
				"sfx", Part<Toggle>("Sfx"), "music", Part<Toggle>("MusicSwitch"));
			break;
		default:
			BuildStage();
			break;
		}
	}

	/// <summary>
	/// Every stage (Level1, desert_level, winter_stage, nightstage, bonus) has the same parts.
	/// </summary>
	static void BuildStage(){
		new GameObject("Music", typeof(AudioSource), typeof(Music));
		Fill(new GameObject("Background", typeof(Renderer), typeof(ParalaxingEffect)).GetComponent<ParalaxingEffect>(), "speed", 0.1f);
		var road = new GameObject("Road");
		road.tag = "Road";
		var hearts = new RawImage[5];
		// Each of the five hearts starts on the texture named "full heart", the name Program
		// counts to report the hearts left.
		for (int i = 0; i < hearts.Length; i++) {
			hearts[i] = Part<RawImage>("Heart" + i);
			hearts[i].texture = Art<Texture>("full heart");
		}
		// A null tag leaves the bullet "Untagged", and its speed of 8 is positive where the road
		// objects get -5.
		var bullet = Prefab("FruitBullet", null, 8f, typeof(FruitBullet));
		Fill(bullet.GetComponent<Moveleft>(), "scoreEffectSpeed", false);
		var gun = new GameObject("FruitGun", typeof(FruitGun));
		Fill(gun.GetComponent<FruitGun>(), "projectile", bullet, "guntip", Place("GunTip", -0.5f));
		// Made inactive before any frame, the gun is not woken and GameObject.Find skips it, so
		// Program reports it off. SetActive(true) later runs its Awake and OnEnable.
		gun.SetActive(false);
		var pause = Panel("PausePanel", true);
		pause.AddComponent<SubMenuMgr>();
		var car = new GameObject("Car", typeof(Rigidbody2D), typeof(Collider2D), typeof(SpriteRenderer), typeof(Animator), typeof(CutieCar));
		// Fill matches names exactly, so these keep the spelling of the script's fields, such as
		// playerSpite and LifeJuggs.
		Fill(car.GetComponent<CutieCar>(), "jump", 8f, "movePlayerPlatform", road.transform,
			"carPositionA", Place("CarPositionA", -1), "carPositionB", Place("CarPositionB", 1),
			"roadPositionA", Place("RoadPositionA", -2), "roadPositionB", Place("RoadPositionB", 0),
			"LifeJuggs", hearts, "emptyHeart", Art<Texture>("empty heart"),
			"pausePanel", pause, "gameOverPanel", Panel("GameOverPanel", false), "gun", gun, "txtGems", Part<Text>("txtGems"),
			"_jump", Art<AudioClip>("jump"), "_hit", Art<AudioClip>("hit"), "_hurt", Art<AudioClip>("hurt"), "_powerup", Art<AudioClip>("powerup"),
			"playerSpite", Art<Sprite>("car ", 2));
		Fill(new GameObject("Collector", typeof(Collider2D), typeof(GameObjCollector)).GetComponent<GameObjCollector>(), "txtScore", Part<Text>("txtScore"));
		// Built with GameObject.Prefab directly, the piece has no Collider2D, Moveleft or tag,
		// unlike the prefabs made below.
		var piece = GameObject.Prefab("Piece", typeof(Rigidbody2D), typeof(SpriteRenderer), typeof(ExplodedPartical));
		Fill(piece.GetComponent<ExplodedPartical>(), "sprites", Art<Sprite>("piece ", 3));
		var obstacle = Prefab("Obstacle", "Obsticals", -5f, typeof(Obstical), typeof(Toque));
		Fill(obstacle.GetComponent<Obstical>(), "explodedParticals", piece, "noOfBreakageParticals", 4);
		Fill(obstacle.GetComponent<Toque>(), "torque", 5f);
		Spawner("ObstacleSpawner", obstacle, 1, 2);
		Spawner("GemSpawner", Prefab("Gem", "Gem", -5f), 1, 3);
		Spawner("GunSwitchSpawner", Prefab("GunSwitch", "GunSwitch", -5f), 3, 5);
	}

	/// <summary>
	/// A prefab that moves across the road at the given speed.
	/// </summary>
	static GameObject Prefab(string name, string tag, float speed, params Type[] parts){
		// Moveleft is added before the extra parts. Being out of the scene, the prefab gets no
		// frames. Each Instantiate copy is named with "(Clone)" and keeps the tag, so
		// FindGameObjectsWithTag("Obsticals") finds the copies and not this prefab.
		var prefab = GameObject.Prefab(name, typeof(Rigidbody2D), typeof(Collider2D), typeof(Moveleft));
		foreach (var part in parts)
			prefab.AddComponent(part);
		prefab.tag = tag ?? prefab.tag;
		Fill(prefab.GetComponent<Moveleft>(), "speed", speed);
		return prefab;
	}

	static void Spawner(string name, GameObject prefab, float minTime, float maxTime){
		var spawner = new GameObject(name, typeof(PrefabSpawner));
		spawner.transform.position = new Vector3(10, 0, 0);
		Fill(spawner.GetComponent<PrefabSpawner>(), "preFab", prefab, "minTime", minTime, "maxTime", maxTime);
	}

	static Transform Place(string name, float y){
		var place = new GameObject(name).transform;
		place.position = new Vector3(0, y, 0);
		return place;
	}

	static GameObject Panel(string name, bool active){
		var panel = new GameObject(name, typeof(Animator));
		// GameObject.Find does not see an inactive panel. GameOverPanel starts inactive, and
		// Program's loop runs until a script activates it.
		panel.SetActive(active);
		return panel;
	}

	static Button[] Buttons(int count){
		var buttons = new Button[count];
		for (int i = 0; i < count; i++) {
			buttons[i] = new GameObject("Button" + i, typeof(Image), typeof(Button)).GetComponent<Button>();
			// Links each button to the Image on its own object; without this the button's image
			// field stays null.
			buttons[i].image = buttons[i].GetComponent<Image>();
		}
		return buttons;
	}

	static T Part<T>(string name) where T : Component {
		// Each control sits alone on an object with the given name, which is how
		// GameObject.Find("txtScore") reaches it.
		return new GameObject(name, typeof(T)).GetComponent<T>();
	}

	static T Art<T>(string name) where T : UnityEngine.Object, new(){
		return new T { name = name };
	}

	/// <summary>
	/// Names are numbered from 0: Art&lt;Sprite&gt;("piece ", 3) gives "piece 0", "piece 1" and
	/// "piece 2".
	/// </summary>
	static T[] Art<T>(string name, int count) where T : UnityEngine.Object, new(){
		var art = new T[count];
		for (int i = 0; i < count; i++)
			art[i] = Art<T>(name + i);
		return art;
	}

	/// <summary>
	/// Sets serialized fields by name, as a scene file does.
	/// </summary>
	static void Fill(object target, params object[] fields){
		// Reads the arguments as name-value pairs. An odd count, a name the type lacks, or a value
		// of the wrong type throws, and a private field declared on a base class is not found.
		for (int i = 0; i < fields.Length; i += 2)
			target.GetType().GetField((string)fields[i], BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(target, fields[i + 1]);
	}
}
