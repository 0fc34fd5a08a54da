/*
 * Runs Program.Main from start to finish and checks the printed transcript in order: banner, car
 * and stage selection, Level1, game over back to MainMenu, and a leaderboard whose best equals the
 * posted score.
 */
using System.Text.RegularExpressions;
using Xunit;

public class StartTest : GameTest {

	[Fact]
	public void PlaysFromTheMainMenuToGameOverAndShowsTheScoreOnTheLeaderboard(){
		var output = Output(Program.Main);

		Assert.Contains("A 320x50 banner ad shows at the Top", output);
		Assert.Contains("Scene: car_selection\nGems = 0\n", output);
		Assert.Contains("Scene: stage_selection\n", output);
		Assert.Contains("Scene: Level1\n", output);
		Assert.Contains("Hearts left: 0\nGame over\nScene: MainMenu\n", output);
		// An empty capture means no score was posted, so it fails the NotEqual check.
		var score = Regex.Match(output, "score (\\d+) posted to " + CCGooglePlay.leaderboard_highest_scores).Groups[1].Value;
		Assert.NotEqual("", score);
		Assert.Contains("Leaderboard " + CCGooglePlay.leaderboard_highest_scores + ": best " + score, output);
	}
}
