// Stand-in for Google Play Games (GooglePlayGames), a sign-in and game service: sign-in succeeds; while
// signed in, each leaderboard keeps its best score and each achievement its progress, and the screens
// print what was reported.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
	public class PlayGamesPlatform : ISocialPlatform, ILocalUser {
		public static readonly PlayGamesPlatform Instance = new PlayGamesPlatform();
		readonly Dictionary<string, long> scores = new Dictionary<string, long>();
		readonly Dictionary<string, double> achievements = new Dictionary<string, double>();
		bool authenticated;

		public static PlayGamesPlatform Activate(){
			Social.Active = Instance;
			return Instance;
		}

		public ILocalUser localUser {
			get { return this; }
		}

		/// <summary>
		/// In this stub sign-in always succeeds and calls back before returning, unlike Play Games,
		/// where sign-in can fail and its result arrives later.
		/// </summary>
		public void Authenticate(Action<bool> callback){
			authenticated = true;
			callback(true);
		}

		public bool IsAuthenticated(){
			return authenticated;
		}

		public void SignOut(){
			authenticated = false;
		}

		public void ReportScore(long score, string board, Action<bool> callback){
			if (authenticated) {
				Console.WriteLine("Play Games: score " + score + " posted to " + board);
				long best;
				if (!scores.TryGetValue(board, out best) || score > best)
					scores[board] = score;
			}
			callback(authenticated);
		}

		public void ReportProgress(string achievementID, double progress, Action<bool> callback){
			if (authenticated) {
				Console.WriteLine("Play Games: achievement " + achievementID + " at " + progress);
				achievements[achievementID] = progress;
			}
			callback(authenticated);
		}

		public void ShowAchievementsUI(){
			Console.WriteLine("Achievements: " + string.Join(", ", achievements));
		}

		public void ShowLeaderboardUI(string board){
			long best;
			Console.WriteLine("Leaderboard " + board + ": " + (scores.TryGetValue(board, out best) ? "best " + best : "no score"));
		}
	}
}
