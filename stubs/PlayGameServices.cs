// Stand-in for the Play Games plug-in (PlayGameServices, GPGManager, GPGMultiplayer); there is no
// sign-in service or game server here. Sign-in always succeeds, scores are kept in memory,
// unlocked achievements are printed, and a quick match waits in a room that no opponent ever joins.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class GPGManager
{
	public static Action<string> authenticationSucceededEvent;
}

public static class PlayGameServices
{
	static bool signedIn;
	static readonly Dictionary<string, List<long>> scores = new Dictionary<string, List<long>>();

	/// <summary>Signs out, leaves the room and forgets scores, for a fresh run.</summary>
	public static void reset()
	{
		signedIn = false;
		GPGMultiplayer.room = null;
		scores.Clear();
		GPGManager.authenticationSucceededEvent = null;
	}

	public static void init(string clientId, bool log, bool activateSingleton, bool createGameView) { Debug.Log("PlayGameServices.init"); }

	public static void authenticate()
	{
		signedIn = true;
		Debug.Log("PlayGameServices signed in");
		GPGManager.authenticationSucceededEvent?.Invoke("player");
	}

	public static bool isSignedIn() { return signedIn; }

	public static void submitScore(string leaderboardId, long score)
	{
		if (!scores.ContainsKey(leaderboardId))
			scores[leaderboardId] = new List<long>();
		scores[leaderboardId].Add(score);
	}

	public static void showLeaderboard(string leaderboardId)
	{
		List<long> kept;
		scores.TryGetValue(leaderboardId, out kept);
		Debug.Log("Leaderboard " + leaderboardId + ": " + string.Join(", ", kept ?? new List<long>()));
	}

	public static void unlockAchievement(string achievementId, bool showsCompletionNotification)
	{
		Debug.Log("Achievement unlocked " + achievementId);
	}
}

public class GPGRoom { }

public static class GPGMultiplayer
{
	internal static GPGRoom room;

	public static void showPlayerSelector(int minOpponents, int maxOpponents, int variant) { Debug.Log("GPGMultiplayer shows the player selector"); }
	public static void showInvitationInbox() { Debug.Log("GPGMultiplayer shows the invitation inbox"); }

	public static void startQuickMatch(int minOpponents, int maxOpponents, long exclusiveBitmask, int variant)
	{
		room = new GPGRoom();
		Debug.Log("GPGMultiplayer waits in a room for an opponent");
	}

	public static GPGRoom getRoom() { return room; }

	public static void leaveRoom()
	{
		room = null;
		Debug.Log("GPGMultiplayer left the room");
	}
}
