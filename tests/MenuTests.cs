/*
 * Checks the menu scenes by opening each one with Scenes.Open, calling its controller methods
 * directly as a button would, and reading back the saved PlayerPrefs, the active scene name and
 * the console text captured by Output. Gems are spent and granted only through PlayerPrefs under
 * GameKeys.GEM_COUNT_VAR, so a test seeds that value before it opens the scene that reads it. The
 * base constructor wipes PlayerPrefs and tests never run in parallel, so each test starts with no
 * gems, player 0 and no saved stage.
 */
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest {

	[Fact]
	public void MainMenuClearsTheStageShowsTheBannerAndTheInterstitialOnlyBeforeLevels(){
		// A saved stage and a frozen clock, as a game left paused would leave them, must both be
		// reset by opening MainMenu.
		PlayerPrefs.SetString(GameKeys.CURRENT_SELECTED_SCENE, "Level1");
		Time.timeScale = 0;
		Scenes.Open("MainMenu");
		Assert.Equal("", PlayerPrefs.GetString(GameKeys.CURRENT_SELECTED_SCENE));
		Assert.Equal(1, Time.timeScale);
		// Going straight to Level1 from the main menu must not show an interstitial; the loop
		// below shows that settings doesn't either and only desert_level does.
		Assert.DoesNotContain("interstitial", Output(() => Find<MenuController>().LoadScreen("Level1")));
		Assert.Equal("Level1", Scene());

		foreach (var screen in new[] { "settings", "desert_level" }) {
			Scenes.Open("MainMenu");
			var output = Output(() => {
				// The captured block spans one frame plus the screen change, and the banner line
				// is expected somewhere inside it.
				Loop.PlayFrame(0.1f);
				Find<MenuController>().LoadScreen(screen);
			});
			Assert.Contains("A 320x50 banner ad shows at the Top", output);
			// Compares two booleans, so the interstitial must appear for desert_level and must be
			// absent for settings.
			Assert.Equal(screen == "desert_level", output.Contains("An interstitial ad shows"));
			Assert.Equal(screen, Scene());
		}
		Scenes.Open("MainMenu");
		// Rateme prints the line for opening the game's store page.
		Assert.Contains("Opens https://play.google.com/store/apps/details?id=", Output(Find<MenuController>().Rateme));
	}

	[Fact]
	public void CarSelectionBuysLockedCarsWithGemsAndChoosesUnlockedOnes(){
		Scenes.Open("car_selection");
		var cars = Find<CarSelection>();
		// A locked car's button shows the "car button 3" sprite; once bought it switches to "car
		// button 2", as checked after the purchase.
		Assert.Equal("car button 3", cars.carButtons[1].image.sprite.name);
		Assert.Equal(" = 0", cars.txtGemCountText.text);
		cars.SelectCar(1);
		Assert.True(cars.msgPanel.activeSelf);
		// With 0 gems the panel shows the shortfall, so car 1 costs 750.
		Assert.Equal("+750", cars.txtGemsNeeded.text);
		cars.CloseMsgPanel();
		Assert.False(cars.msgPanel.activeSelf);

		PlayerPrefs.SetInt(GameKeys.GEM_COUNT_VAR, 800);
		Loop.PlayFrame(0.1f);
		// With 800 gems the purchase shows an interstitial, leaves 800 - 750 = 50, saves player 1
		// and moves on to stage_selection.
		Assert.Contains("An interstitial ad shows", Output(() => cars.SelectCar(1)));
		Assert.Equal(50, PlayerPrefs.GetInt(GameKeys.GEM_COUNT_VAR));
		Assert.Equal(1, PlayerPrefs.GetInt(GameKeys.CURRENT_SELECTED_PLAYER));
		Assert.Equal("stage_selection", Scene());

		Scenes.Open("car_selection");
		cars = Find<CarSelection>();
		Assert.Equal("car button 2", cars.carButtons[1].image.sprite.name);
		cars.SelectCar(0);
		Assert.Equal(0, PlayerPrefs.GetInt(GameKeys.CURRENT_SELECTED_PLAYER));
		Scenes.Open("car_selection");
		// Choosing car 1 again costs nothing: it is unlocked now, so the gem total stays at 50.
		Find<CarSelection>().SelectCar(1);
		Assert.Equal(50, PlayerPrefs.GetInt(GameKeys.GEM_COUNT_VAR));
		Assert.Equal(1, PlayerPrefs.GetInt(GameKeys.CURRENT_SELECTED_PLAYER));
		Assert.Equal("stage_selection", Scene());
		Scenes.Open("car_selection");
		Find<CarSelection>().GoBackHome();
		Assert.Equal("MainMenu", Scene());
	}

	[Fact]
	public void StageSelectionBuysLockedStagesWithGemsAndSavesThePlayingStage(){
		PlayerPrefs.SetInt(GameKeys.GEM_COUNT_VAR, 250);
		Scenes.Open("stage_selection");
		var stages = Find<StageSelection>();
		Assert.Equal("stage button 3", stages.stageButtons[1].image.sprite.name);
		// The gem label has a leading space, unlike the in-game "= n" label.
		Assert.Equal(" = 250", stages.txtGemCountText.text);
		stages.LoadSelectedLevel(2);
		// With 250 gems, stage 2 shows a shortfall of 50, so it costs 300.
		Assert.Equal("+50", stages.txtGemsNeeded.text);
		Assert.True(stages.msgPanel.activeSelf);
		stages.CloseMsgPanel();
		Assert.False(stages.msgPanel.activeSelf);

		stages.LoadSelectedLevel(1);
		// Buying stage 1 leaves 250 - 200 = 50, saves desert_level as the current stage and opens
		// it.
		Assert.Equal(50, PlayerPrefs.GetInt(GameKeys.GEM_COUNT_VAR));
		Assert.Equal("desert_level", PlayerPrefs.GetString(GameKeys.CURRENT_SELECTED_SCENE));
		Assert.Equal("desert_level", Scene());

		// Bought stage 1, stage 4 and stage 0 all open without spending gems, and each saves its
		// scene as the current stage.
		foreach (var (stage, scene) in new[] { (1, "desert_level"), (4, "bonus"), (0, "Level1") }) {
			Scenes.Open("stage_selection");
			Assert.Equal("stage button 2", Find<StageSelection>().stageButtons[1].image.sprite.name);
			Find<StageSelection>().LoadSelectedLevel(stage);
			Assert.Equal(scene, Scene());
			Assert.Equal(Scene(), PlayerPrefs.GetString(GameKeys.CURRENT_SELECTED_SCENE));
			Assert.Equal(50, PlayerPrefs.GetInt(GameKeys.GEM_COUNT_VAR));
		}
		Scenes.Open("stage_selection");
		// AllowPlayStage opens desert_level even though the last saved stage is Level1.
		Find<StageSelection>().AllowPlayStage();
		Assert.Equal("desert_level", Scene());
		Scenes.Open("stage_selection");
		Find<StageSelection>().GoBackHome();
		Assert.Equal("MainMenu", Scene());
	}

	[Fact]
	public void RewardedVideosGiveGemsABonusStageOrACarOnlyWhenLoaded(){
		Scenes.Open("stage_selection");
		var ads = Find<RewardAdClass>();
		// With no fill the ad fails to load: the failure handler prints, no video plays and no
		// gems are granted however often the buttons are pressed.
		MobileAds.noFill = true;
		var output = Output(() => {
			ads.ViewAdd();
			Loop.PlayFrame(0.1f);
			ads.ViewAdd();
			ads.ViewAddBonus();
		});
		Assert.Contains("HandleRewardBasedVideoFailedToLoad", output);
		Assert.DoesNotContain("A rewarded video shows", output);
		Assert.Equal(0, PlayerPrefs.GetInt(GameKeys.GEM_COUNT_VAR));

		MobileAds.noFill = false;
		// A frame is played before each request so that a new video can load after the previous
		// one.
		Loop.PlayFrame(0.1f);
		ads.ViewAdd();
		Loop.PlayFrame(0.1f);
		ads.ViewVideo();
		Loop.PlayFrame(0.1f);
		ads.ViewVideoWhilePlayingBonusStage();
		// These three rewarded videos together raise the total from 0 to 6.
		Assert.Equal(6, PlayerPrefs.GetInt(GameKeys.GEM_COUNT_VAR));

		// Videos closed early give nothing: no car is unlocked and no bonus stage opens. The full
		// ViewAdd that follows takes the total from 6 to 8, so it grants 2.
		MobileAds.closedEarly = true;
		Loop.PlayFrame(0.1f);
		ads.ViewAddCarUnLock(1);
		Loop.PlayFrame(0.1f);
		ads.ViewAddBonus();
		MobileAds.closedEarly = false;
		Loop.PlayFrame(0.1f);
		ads.ViewAdd();
		Assert.Equal(8, PlayerPrefs.GetInt(GameKeys.GEM_COUNT_VAR));
		Assert.Equal(0, PlayerPrefs.GetInt(GameKeys.CURRENT_SELECTED_PLAYER));

		Loop.PlayFrame(0.1f);
		// A fully watched car-unlock video selects car 1 without spending gems and stays on
		// stage_selection.
		ads.ViewAddCarUnLock(1);
		Assert.Equal(1, PlayerPrefs.GetInt(GameKeys.CURRENT_SELECTED_PLAYER));
		Assert.Equal("stage_selection", Scene());

		// The bonus video opens one of three stages but does not save it, so the current stage
		// still reads stage_selection and no gems are added.
		Scenes.Play(0.2f);
		Find<RewardAdClass>().ViewAddBonus();
		Assert.Contains(Scene(), new[] { "desert_level", "winter_stage", "nightstage" });
		Assert.Equal("stage_selection", PlayerPrefs.GetString(GameKeys.CURRENT_SELECTED_SCENE));
		Assert.Equal(8, PlayerPrefs.GetInt(GameKeys.GEM_COUNT_VAR));
	}

	[Fact]
	public void SettingsShowWhatWasSavedActAtOnceAndAreSavedOnlyBySaveSettings(){
		PlayerPrefs.SetFloat(GameKeys.SOUNDS_VOLUME, 0.3f);
		PlayerPrefs.SetInt(GameKeys.SOUNDS_ON_OFF, 0);
		Scenes.Open("settings");
		var volume = GameObject.Find("Volume").GetComponent<Slider>();
		var music = GameObject.Find("MusicSwitch").GetComponent<Toggle>();
		var source = Find<AudioSource>();
		// The saved 0.3 shows on the slider as 30, that is 0.3 × 100. With music saved as off the
		// source starts muted, while sfx reads as on because nothing was saved for it.
		Assert.Equal(30, volume.value);
		Assert.False(music.isOn);
		Assert.True(GameObject.Find("Sfx").GetComponent<Toggle>().isOn);
		Assert.Equal(0.3f, source.volume);
		Assert.True(source.mute);

		// Slider and switch changes act on the source at once but leave PlayerPrefs at 0.3 until
		// SaveSettings runs.
		volume.value = 80;
		Find<SettingsScene>().ChangeSound();
		music.isOn = true;
		Find<SettingsScene>().SoundOnOff();
		Assert.Equal(0.8f, source.volume);
		Assert.False(source.mute);
		Assert.Equal(0.3f, PlayerPrefs.GetFloat(GameKeys.SOUNDS_VOLUME));

		// SaveSettings returns to MainMenu, and after one frame that scene's source plays at the
		// saved 0.8, unmuted.
		Find<SettingsScene>().SaveSettings();
		Assert.Equal("MainMenu", Scene());
		Loop.PlayFrame(0.1f);
		Assert.Equal(0.8f, Find<AudioSource>().volume);
		Assert.False(Find<AudioSource>().mute);
	}
}
