// Stand-in for the Google Play games plug-in (GooglePlayConnection, GooglePlayManager, GooglePlayResult, GPAchievement).
using System;
using System.Collections.Generic;

public class GooglePlayConnection : EventDispatcher
{
	public const string PLAYER_CONNECTED = "player_connected";

	// The player connects: PLAYER_CONNECTED (no data) is raised on a later frame.
	public void connect()
	{
		UnityEngine.EngineHost.Later(() => dispatch(PLAYER_CONNECTED));
	}
}

public class GooglePlayManager : EventDispatcher
{
	public const string ACHIEVEMENTS_LOADED = "achievements_loaded";

	// Kept in memory: best score per leaderboard name, and steps per achievement name.
	private readonly Dictionary<string, int> submittedScores = new Dictionary<string, int>();
	private readonly Dictionary<string, int> achievementSteps = new Dictionary<string, int>();

	// What the last loadAchievements found, keyed like achievementSteps.
	public Dictionary<string, GPAchievement> achievements { get; private set; } = new Dictionary<string, GPAchievement>();

	// On a later frame: fills achievements from what is kept, then raises ACHIEVEMENTS_LOADED with a successful GooglePlayResult.
	public void loadAchievements()
	{
		UnityEngine.EngineHost.Later(() =>
		{
			Dictionary<string, GPAchievement> loaded = new Dictionary<string, GPAchievement>();
			foreach (KeyValuePair<string, int> kvp in achievementSteps)
			{
				loaded[kvp.Key] = new GPAchievement(kvp.Value);
			}
			achievements = loaded;
			dispatch(ACHIEVEMENTS_LOADED, new GooglePlayResult(true));
		});
	}

	// Adds steps to the entry kept under this name (does not touch achievements, which may be being enumerated).
	public void incrementAchievement(string name, int steps)
	{
		int current;
		achievementSteps.TryGetValue(name, out current);
		achievementSteps[name] = current + steps;
	}

	// Keeps the best score per leaderboard; works with or without a connection.
	public void submitScore(string leaderboardName, int score)
	{
		int best;
		if (!submittedScores.TryGetValue(leaderboardName, out best) || score > best)
		{
			submittedScores[leaderboardName] = score;
		}
	}

	public void showLeaderBoard(string leaderboardName)
	{
		int best;
		submittedScores.TryGetValue(leaderboardName, out best);
		Console.Error.WriteLine("[Google Play] leaderboard " + leaderboardName + ": best score " + best);
	}

	public void showAchievementsUI()
	{
		Console.Error.WriteLine("[Google Play] achievements: " + achievementSteps.Count + " with steps");
	}
}

public class GooglePlayResult
{
	public GooglePlayResult(bool isSuccess)
	{
		this.isSuccess = isSuccess;
	}

	public bool isSuccess { get; private set; }
}

public class GPAchievement
{
	public GPAchievement(int currentSteps)
	{
		this.currentSteps = currentSteps;
	}

	public int currentSteps { get; private set; }
}
