// Stand-in for the iOS Game Center plug-in (GameCenterManager, AchievementTemplate).
using System;
using System.Collections.Generic;

public static class GameCenterManager
{
	public const string ON_ACHIEVEMENTS_LOADED = "achievements_loaded";

	private sealed class Dispatcher : EventDispatcher
	{
		public void Raise(string eventName)
		{
			dispatch(eventName);
		}
	}

	private static readonly Dispatcher theDispatcher = new Dispatcher();

	public static EventDispatcher dispatcher
	{
		get { return theDispatcher; }
	}

	// Achievement ids registered by registerAchievement.
	private static readonly List<string> registered = new List<string>();

	// Kept in memory: best score per leaderboard id, and best percent (0..100) per achievement id.
	private static readonly Dictionary<string, int> reportedScores = new Dictionary<string, int>();
	private static readonly Dictionary<string, float> achievementProgress = new Dictionary<string, float>();

	// What the last init() loaded: one entry per registered achievement.
	public static List<AchievementTemplate> achievements { get; private set; } = new List<AchievementTemplate>();

	public static void registerAchievement(string id)
	{
		if (!registered.Contains(id)) registered.Add(id);
	}

	// The player signs in: on a later frame, loads achievements, then raises ON_ACHIEVEMENTS_LOADED (no data).
	public static void init()
	{
		UnityEngine.EngineHost.Later(() =>
		{
			List<AchievementTemplate> loaded = new List<AchievementTemplate>();
			foreach (string id in registered)
			{
				float progress;
				achievementProgress.TryGetValue(id, out progress);
				loaded.Add(new AchievementTemplate(id, progress));
			}
			achievements = loaded;
			theDispatcher.Raise(ON_ACHIEVEMENTS_LOADED);
		});
	}

	public static void reportScore(int score, string leaderboardId)
	{
		int best;
		if (!reportedScores.TryGetValue(leaderboardId, out best) || score > best)
		{
			reportedScores[leaderboardId] = score;
		}
	}

	// Keeps the best percent per id (does not touch achievements, which may be being enumerated).
	public static void submitAchievement(float percent, string id)
	{
		float current;
		if (!achievementProgress.TryGetValue(id, out current) || percent > current)
		{
			achievementProgress[id] = percent;
		}
	}

	public static void showLeaderBoards()
	{
		Console.Error.WriteLine("[Game Center] leaderboards: " + reportedScores.Count + " with scores");
	}

	public static void showAchievements()
	{
		Console.Error.WriteLine("[Game Center] achievements: " + achievementProgress.Count + " with progress");
	}
}

public class AchievementTemplate
{
	public AchievementTemplate(string id, float progress)
	{
		this.id = id;
		this.progress = progress;
	}

	public string id { get; private set; }

	// Percent done, 0..100.
	public float progress { get; private set; }
}
