/*
 * Checks Play Games sign-in and the score achievements. The milestones table pairs each score
 * threshold with its achievement id. The test brings the score to each threshold in both ways it
 * rises in Level1, by an obstacle reaching the GameObjCollector and by a FruitBullet hitting one,
 * and then reads the report lines printed to the console.
 */
using System.Linq;
using GooglePlayGames;
using UnityEngine;
using Xunit;

public class PlayGamesTest : GameTest {

	static readonly (int, string)[] milestones = {
		(100, CCGooglePlay.achievement_100), (500, CCGooglePlay.achievement_500_points), (1000, CCGooglePlay.achievement_1000_points),
		(5000, CCGooglePlay.achievement_5000_points), (10000, CCGooglePlay.achievement_10000_points),
		(50000, CCGooglePlay.achievement_50000_points), (100000, CCGooglePlay.achievement_100000_points)
	};

	static GameObject Obstacle(){
		// A bare object with only a 2D collider and the obstacle tag lets a hit be simulated
		// without waiting for a spawner.
		var obstacle = new GameObject("Obstacle", typeof(Collider2D));
		obstacle.tag = "Obsticals";
		return obstacle;
	}

	[Fact]
	public void SignsInAtStartAndReportsExactMilestonesByBulletOrDodge(){
		// With no active platform and the player signed out, opening MainMenu must activate Play
		// Games and sign in.
		PlayGamesPlatform.Instance.SignOut();
		Social.Active = null;
		Scenes.Open("MainMenu");
		Assert.Same(PlayGamesPlatform.Instance, Social.Active);
		Assert.True(PlayGamesPlatform.Instance.IsAuthenticated());
		PlayGamesPlatform.Instance.SignOut();
		// Showing the leaderboard while signed out signs in again first.
		Assert.Contains("Leaderboard " + CCGooglePlay.leaderboard_highest_scores, Output(Find<GooglePlayClass>().showLeaderBoad));
		Assert.True(PlayGamesPlatform.Instance.IsAuthenticated());

		Scenes.Open("Level1");
		var collector = Find<GameObjCollector>().gameObject;
		// One bullet per milestone, because a bullet is used up by its hit.
		var bullets = milestones.Select(milestone => new GameObject("Bullet", typeof(Rigidbody2D), typeof(FruitBullet))).ToArray();
		Loop.PlayFrame(0.1f);
		for (int i = 0; i < milestones.Length; i++) {
			var (score, achievement) = milestones[i];
			// Each script reaches milestones both signed in and signed out: the report then waits for sign-in.
			if (i % 2 == 0)
				PlayGamesPlatform.Instance.SignOut();
			// One hit adds 10, so score - 10 lands exactly on the threshold, e.g. 90 + 10 = 100
			// reports achievement_100 at 100.
			ScoreManager.Score = score - 10;
			Assert.Contains("achievement " + achievement + " at " + score, Output(() => Scenes.Touch(collector, Obstacle())));
			if (i % 2 == 1)
				PlayGamesPlatform.Instance.SignOut();
			ScoreManager.Score = score - 10;
			Assert.Contains("achievement " + achievement + " at " + score, Output(() => Scenes.Touch(bullets[i], Obstacle())));
			// From score - 5 the hit lands on score + 5, e.g. 95 to 105, passing the threshold
			// without landing on it, and no achievement line is printed.
			ScoreManager.Score = score - 5;
			Assert.DoesNotContain("achievement", Output(() => Scenes.Touch(collector, Obstacle())));
		}

		Scenes.Open("MainMenu");
		PlayGamesPlatform.Instance.SignOut();
		var screen = Output(Find<GooglePlayClass>().ShowAchivements);
		Assert.All(milestones, milestone => Assert.Contains(milestone.Item2 + ", " + milestone.Item1, screen));
	}
}
