/*
 * Plays Level1 frame by frame with Loop.PlayFrame and simulates contact with Scenes.Touch. The
 * tests cover the car's lanes and jumps, hits and hearts, gems, the fruit gun, the collector's
 * scoring, spawn timing, pausing and restarting. Objects are waited for with Next or Spawned
 * instead of being placed by hand, so timings come from the scene's own spawners. The game's
 * values are read back from transforms, rigidbodies, animators and UI text.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;
using Xunit;

public class RunTests : GameTest {

	static GameObject Car(){
		return Find<CutieCar>().gameObject;
	}

	[Fact]
	public void TheChosenCarChangesLaneAndJumpsOnlyOnTheRoad(){
		// Exactly 750 gems buys car 1, so the run uses that car's sprite and Animator "Car" value
		// 1.
		PlayerPrefs.SetInt(GameKeys.GEM_COUNT_VAR, 750);
		Scenes.Open("car_selection");
		Find<CarSelection>().SelectCar(1);
		Scenes.Open("Level1");
		var car = Car();
		var road = GameObject.Find("Road");
		Assert.Equal("car 1", car.GetComponent<SpriteRenderer>().sprite.name);
		Assert.Equal(1, car.GetComponent<Animator>().GetInteger("Car"));

		// Pushing up on the road moves the car to the upper lane at y = 1 and the PlayerB layer;
		// the road stays at 0.
		CrossPlatformInputManager.SetAxis("Vertical", 1);
		Loop.PlayFrame(0.1f);
		Assert.Equal(1, car.transform.position.y);
		Assert.Equal(0, road.transform.position.y);
		Assert.Equal(LayerMask.NameToLayer("PlayerB"), car.layer);

		// In mid-jump the Jump parameter reads 8 and a down input is ignored: the car stays at y =
		// 1.
		Find<CutieCar>().MakeCutieJump();
		CrossPlatformInputManager.SetAxis("Vertical", -1);
		Loop.PlayFrame(0.1f);
		Assert.Equal(8, car.GetComponent<Animator>().GetFloat("Jump"));
		Assert.Equal(1, car.transform.position.y);
		// While falling, a second jump leaves the velocity at -3, so the car cannot jump again in
		// the air.
		car.GetComponent<Rigidbody2D>().velocity = new Vector2(0, -3);
		Find<CutieCar>().MakeCutieJump();
		Assert.Equal(-3, car.GetComponent<Rigidbody2D>().velocity.y);

		// Landing on the road allows lane changes again: down moves the car to y = -1 and the road
		// to -2 on PlayerA, and a jump sets the upward speed to 8.
		car.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = road });
		Loop.PlayFrame(0.1f);
		Assert.Equal(-1, car.transform.position.y);
		Assert.Equal(-2, road.transform.position.y);
		Assert.Equal(LayerMask.NameToLayer("PlayerA"), car.layer);
		Find<CutieCar>().MakeCutieJump();
		Assert.Equal(8, car.GetComponent<Rigidbody2D>().velocity.y);
	}

	[Fact]
	public void EachHitExplodesTheObstacleAndCostsALifeUntilGameOver(){
		Scenes.Open("Level1");
		var source = Find<AudioSource>();
		var obstacle = Next("Obsticals");
		Scenes.Touch(Car(), obstacle);
		Assert.DoesNotContain(obstacle, GameObject.FindGameObjectsWithTag("Obsticals"));
		Loop.PlayFrame(0.1f);
		var pieces = UnityEngine.Object.FindObjectsOfType<ExplodedPartical>();
		// A hit removes the obstacle and, one frame later, leaves four "piece" sprites thrown
		// upward at 5 to 15.
		Assert.Equal(4, pieces.Length);
		Assert.All(pieces, piece => Assert.StartsWith("piece ", piece.GetComponent<SpriteRenderer>().sprite.name));
		Assert.All(pieces, piece => Assert.InRange(piece.GetComponent<Rigidbody2D>().velocity.y, 5, 15));
		// Hearts empty from Heart4 down, so there are five lives and Heart3 is still full after
		// the first hit.
		Assert.Equal("empty heart", GameObject.Find("Heart4").GetComponent<RawImage>().texture.name);
		Assert.Equal("full heart", GameObject.Find("Heart3").GetComponent<RawImage>().texture.name);
		Assert.Equal("hit", source.played.Single().name);

		ScoreManager.Score = 50;
		// Three more hits make four in all, which is not yet game over.
		for (int i = 0; i < 3; i++)
			Scenes.Touch(Car(), Next("Obsticals"));
		Assert.Null(GameObject.Find("GameOverPanel"));
		// The fifth hit ends the game: the score of 50 is posted to the leaderboard and reset to
		// 0, time stops and the game-over panel shows.
		var output = Output(() => Scenes.Touch(Car(), Next("Obsticals")));
		Assert.Contains("score 50 posted to " + CCGooglePlay.leaderboard_highest_scores, output);
		Assert.Equal(0, ScoreManager.Score);
		Assert.True(GameObject.Find("GameOverPanel").GetComponent<Animator>().GetBool("Show"));
		Assert.Equal(0, Time.timeScale);
		Assert.Equal("empty heart", GameObject.Find("Heart0").GetComponent<RawImage>().texture.name);
		Assert.Contains("hurt", source.played.Select(clip => clip.name));

		// With sfx saved as off, a hit after a restart plays no sound at all.
		PlayerPrefs.SetInt(GameKeys.SOUNDS_SFX_ON_OFF, 0);
		PlayerPrefs.SetString(GameKeys.CURRENT_SELECTED_SCENE, "Level1");
		Find<CutieCar>().Restart();
		Scenes.Touch(Car(), Next("Obsticals"));
		Assert.Empty(Find<AudioSource>().played);
	}

	[Fact]
	public void AGemAddsOneToTheSavedTotalThatTheMenusRead(){
		PlayerPrefs.SetInt(GameKeys.GEM_COUNT_VAR, 300);
		Scenes.Open("Level1");
		var gem = Next("Gem");
		Scenes.Touch(Car(), gem);
		// The gem adds one to the saved total, 300 to 301, and the in-game label shows it with no
		// leading space.
		Assert.Equal(301, PlayerPrefs.GetInt(GameKeys.GEM_COUNT_VAR));
		Assert.Equal("= 301", GameObject.Find("txtGems").GetComponent<Text>().text);
		Assert.Equal("powerup", Find<AudioSource>().played.Single().name);
		Assert.DoesNotContain(gem, GameObject.FindGameObjectsWithTag("Gem"));
		Scenes.Open("stage_selection");
		// The menu reads the same saved total on its next open.
		Assert.Equal(" = 301", Find<StageSelection>().txtGemCountText.text);
	}

	[Fact]
	public void TheFruitGunFiresABulletASecondForTenSecondsAndABulletScoresOnAnObstacle(){
		Scenes.Open("Level1");
		Scenes.Touch(Car(), Next("GunSwitch"));
		var on = Time.time;
		Assert.NotNull(GameObject.Find("FruitGun"));
		// A second switch picked up a second later is used up but does not extend the gun, which
		// is still gone by on + 10.5.
		PlayUntil(on + 1);
		var second = Next("GunSwitch");
		Scenes.Touch(Car(), second);
		Assert.DoesNotContain(second, GameObject.FindGameObjectsWithTag("GunSwitch"));
		PlayUntil(on + 9.5f);
		var bullets = UnityEngine.Object.FindObjectsOfType<FruitBullet>();
		// By 9.5 s there are 10 bullets, one per second, each in the lane at y = -0.5.
		Assert.Equal(10, bullets.Length);
		Assert.All(bullets, bullet => Assert.Equal(-0.5f, bullet.transform.position.y));
		PlayUntil(on + 10.5f);
		Assert.Null(GameObject.Find("FruitGun"));
		var fired = UnityEngine.Object.FindObjectsOfType<FruitBullet>().Length;
		PlayUntil(on + 12.5f);
		// Once the gun is off the bullet count holds steady, so bullets are not removed by time.
		Assert.Equal(fired, UnityEngine.Object.FindObjectsOfType<FruitBullet>().Length);

		var obstacle = Next("Obsticals");
		// A bullet and the obstacle it hits are both destroyed, and the hit adds 10 to the score.
		Scenes.Touch(bullets[0].gameObject, obstacle);
		Assert.DoesNotContain(obstacle, GameObject.FindGameObjectsWithTag("Obsticals"));
		Assert.DoesNotContain(bullets[0], UnityEngine.Object.FindObjectsOfType<FruitBullet>());
		Assert.Equal(10, ScoreManager.Score);
		Assert.Equal("Score: 10", GameObject.Find("txtScore").GetComponent<Text>().text);
	}

	[Fact]
	public void TheCollectorCountsDodgedObstaclesAndDestroysEverythingThatReachesIt(){
		Scenes.Open("Level1");
		var collector = Find<GameObjCollector>().gameObject;
		var obstacle = Next("Obsticals");
		// An obstacle reaching the collector counts as dodged for 10 points, while a gem reaching
		// it scores nothing; both are destroyed.
		Scenes.Touch(collector, obstacle);
		Assert.Equal(10, ScoreManager.Score);
		Assert.Equal("Score: 10", GameObject.Find("txtScore").GetComponent<Text>().text);
		var gem = Next("Gem");
		Scenes.Touch(collector, gem);
		Assert.Equal(10, ScoreManager.Score);
		Assert.DoesNotContain(obstacle, GameObject.FindGameObjectsWithTag("Obsticals"));
		Assert.DoesNotContain(gem, GameObject.FindGameObjectsWithTag("Gem"));
		// A plain object with its own GameObjCollector also scores, taking the total to 20.
		Scenes.Touch(new GameObject("Unlabelled", typeof(GameObjCollector)), Next("Obsticals"));
		Assert.Equal(20, ScoreManager.Score);
	}

	[Fact]
	public void SpawnersSpeedUpWithTheScoreAndThingsMoveAndSpin(){
		Scenes.Open("Level1");
		var gems = Enumerable.Range(0, 3).Select(i => Spawned("Gem")).ToArray();
		// At score 0 gem spawns come 0.95 to 3.15 s apart, measured to the 0.1 s frame, and each
		// gem starts at x = 10.
		Assert.All(gems.Zip(gems.Skip(1), (before, after) => after.Item2 - before.Item2), gap => Assert.InRange(gap, 0.95f, 3.15f));
		Assert.All(gems, gem => Assert.Equal(10, gem.Item1.transform.position.x));
		foreach (var score in new[] { 2000, 5000 }) {
			ScoreManager.Score = score;
			// This spawn is skipped because it was timed before the score changed; after it,
			// spawns at 2000 and 5000 come 0.95 to 1.15 s apart.
			Spawned("Gem");
			gems = Enumerable.Range(0, 3).Select(i => Spawned("Gem")).ToArray();
			Assert.All(gems.Zip(gems.Skip(1), (before, after) => after.Item2 - before.Item2), gap => Assert.InRange(gap, 0.95f, 1.15f));
		}

		var obstacle = Next("Obsticals");
		ScoreManager.Score = 999;
		Loop.PlayFrame(0.1f);
		// At score 999 obstacles move at -5 and spin, and at 1600 they move at -15. Bullets always
		// travel at 8.
		Assert.Equal(new Vector2(-5, 0), obstacle.GetComponent<Rigidbody2D>().velocity);
		Assert.True(obstacle.GetComponent<Rigidbody2D>().angularVelocity > 0);
		ScoreManager.Score = 1600;
		Scenes.Touch(Car(), Next("GunSwitch"));
		Loop.PlayFrame(0.1f);
		Assert.Equal(new Vector2(-15, 0), obstacle.GetComponent<Rigidbody2D>().velocity);
		Assert.Equal(new Vector2(8, 0), Find<FruitBullet>().GetComponent<Rigidbody2D>().velocity);

		var background = Find<ParalaxingEffect>();
		// The background texture scrolls at 0.1 per second of game time.
		Assert.Equal(new Vector2(Time.time * 0.1f, 0), background.GetComponent<Renderer>().material.mainTextureOffset);
		Assert.Equal("Default", background.GetComponent<Renderer>().sortingLayerName);
		background.moveToFront = true;
		Loop.PlayFrame(0.1f);
		Assert.Equal("Player", background.GetComponent<Renderer>().sortingLayerName);
	}

	/// <summary>
	/// Plays until a new object with the tag is spawned, and says when.
	/// </summary>
	static (GameObject, float) Spawned(string tag){
		var before = GameObject.FindGameObjectsWithTag(tag);
		// This loop has no frame limit: it plays until an object not found before appears. Except
		// compares by reference.
		while (true) {
			Loop.PlayFrame(0.1f);
			var spawned = GameObject.FindGameObjectsWithTag(tag).Except(before).FirstOrDefault();
			if (spawned != null)
				return (spawned, Time.time);
		}
	}

	[Fact]
	public void PauseHoldsTimeAndRestartReplaysTheSavedStage(){
		Scenes.Open("Level1");
		var car = Find<CutieCar>();
		var pause = GameObject.Find("PausePanel");
		car.PauseGame();
		Assert.True(pause.GetComponent<Animator>().GetBool("Show"));
		Assert.Equal(0, Time.timeScale);
		car.ResumePlay();
		Assert.False(pause.GetComponent<Animator>().GetBool("Show"));
		Assert.Equal(1, Time.timeScale);

		Scenes.Touch(car.gameObject, Next("GunSwitch"));
		pause.GetComponent<SubMenuMgr>().PauseGame();
		// While the game is paused, 20 s of playing does not use up the gun's time; after
		// resuming, 10.5 s does.
		Scenes.Play(20);
		Assert.NotNull(GameObject.Find("FruitGun"));
		pause.GetComponent<SubMenuMgr>().ResumeGame();
		Scenes.Play(10.5f);
		Assert.Null(GameObject.Find("FruitGun"));

		PlayerPrefs.SetInt(GameKeys.GEM_COUNT_VAR, 200);
		// Restart keeps the stage it was playing: bought stage 1 restarts desert_level, stage 4
		// returns to stage_selection, and both reset the score and the clock.
		foreach (var (stage, restarted) in new[] { (1, "desert_level"), (4, "stage_selection") }) {
			Scenes.Open("stage_selection");
			Find<StageSelection>().LoadSelectedLevel(stage);
			Loop.PlayFrame(0.1f);
			ScoreManager.Score = 50;
			Time.timeScale = 0;
			Find<CutieCar>().Restart();
			Assert.Equal(restarted, Scene());
			Assert.Equal(0, ScoreManager.Score);
			Assert.Equal(1, Time.timeScale);
		}
	}
}
