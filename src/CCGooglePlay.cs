/*
 * Holds the achievement and leaderboard identifier strings as compile-time constants for Google
 * Play Games calls. Being const, each value is built into every caller at compile time.
 */
using UnityEngine;

public static class CCGooglePlay 
{
	public const string achievement_100000_points="YOUR_ACHIEVEMENT_100000_POINTS_ID";
	public const string achievement_10000_points="YOUR_ACHIEVEMENT_10000_POINTS_ID";
	public const string achievement_5000_points="YOUR_ACHIEVEMENT_5000_POINTS_ID";
	public const string leaderboard_highest_scores="YOUR_LEADERBOARD_HIGHEST_SCORES_ID";
	public const string achievement_50000_points="YOUR_ACHIEVEMENT_50000_POINTS_ID";
	public const string achievement_1000_points="YOUR_ACHIEVEMENT_1000_POINTS_ID";
	public const string achievement_100="YOUR_ACHIEVEMENT_100_ID";
	public const string achievement_500_points="YOUR_ACHIEVEMENT_500_POINTS_ID";
}
