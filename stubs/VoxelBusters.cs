// Stand-in for the VoxelBusters Native Plugins (VoxelBusters.NativePlugins, VoxelBusters.Utility): the game
// services (a local player signs in for the program's run, answered on the next frame; scores are kept and
// their board printed) and the cloud's key-value store, kept in Cloud.txt beside PlayerPrefs.txt. No network.
using System;
using System.Collections.Generic;
using UnityEngine;

#pragma warning disable 67 // no other device changes this cloud store, so its change event is never raised

namespace VoxelBusters.NativePlugins
{
	/// <summary>
	/// Answers the game's service and cloud calls locally, with sign-in tied to the current launch
	/// and scores held in memory.
	/// </summary>
	public enum eLeaderboardTimeScope { TODAY, WEEK, ALL_TIME }

	public enum eCloudDataStoreValueChangeReason { SERVER, INITIAL_SYNC, QUOTA_VIOLATION, STORE_ACCOUNT_CHANGED }

	public static class NPBinding
	{
		public static readonly GameServices GameServices = new GameServices();
		public static readonly CloudServices CloudServices = new CloudServices();
	}

	public class LocalUser
	{
		int signedInLaunch;

		public bool IsAuthenticated { get { return signedInLaunch == Engine.launches; } }

		public void Authenticate(Action<bool, string> onCompletion)
		{
			Engine.AnswerNextFrame(() =>
			{
				signedInLaunch = Engine.launches;
				Console.WriteLine("Game services: the local player signed in");
				onCompletion(true, null);
			});
		}
	}

	public class Leaderboard
	{
		public int MaxResults = 10;
	}

	public class GameServices
	{
		readonly Dictionary<string, Leaderboard> leaderboards = new Dictionary<string, Leaderboard>();
		readonly Dictionary<string, List<long>> scores = new Dictionary<string, List<long>>();

		public LocalUser LocalUser { get; } = new LocalUser();

		/// <summary>
		/// Always true, whatever the device or sign-in state.
		/// </summary>
		public bool IsAvailable() { return true; }

		public Leaderboard CreateLeaderboardWithGlobalID(string globalID)
		{
			if (!leaderboards.ContainsKey(globalID))
				leaderboards[globalID] = new Leaderboard();
			return leaderboards[globalID];
		}

		public void ReportScoreWithGlobalID(string globalID, long score, Action<bool, string> onCompletion)
		{
			if (!LocalUser.IsAuthenticated)
			{
				onCompletion(false, "The local player is not signed in");
				return;
			}
			if (!scores.ContainsKey(globalID))
				scores[globalID] = new List<long>();
			scores[globalID].Add(score);
			onCompletion(true, null);
		}

		public void ShowLeaderboardUIWithGlobalID(string globalID, eLeaderboardTimeScope timeScope, Action<string> onCompletion)
		{
			List<long> board = scores.TryGetValue(globalID, out List<long> list) ? new List<long>(list) : new List<long>();
			board.Sort((a, b) => b.CompareTo(a));
			int max = CreateLeaderboardWithGlobalID(globalID).MaxResults;
			Console.WriteLine("Leaderboard " + globalID + ":");
			for (int i = 0; i < board.Count && i < max; i++)
				Console.WriteLine("  " + (i + 1) + ". " + board[i]);
			onCompletion(null);
		}
	}

	public class CloudServices
	{
		public static event Action<bool> KeyValueStoreDidSynchroniseEvent;
		public static event Action<eCloudDataStoreValueChangeReason, string[]> KeyValueStoreDidChangeExternallyEvent;

		readonly KeyValueFile store = new KeyValueFile("Cloud.txt");

		/// <summary>
		/// Does nothing; the store is set up when CloudServices is created.
		/// </summary>
		public void Initialise() { }

		public string GetString(string key) { return store.Get(key); }

		public void SetString(string key, string value) { store.Set(key, value); }

		public void RemoveKey(string key) { store.Set(key, null); }

		public void Synchronise() { KeyValueStoreDidSynchroniseEvent?.Invoke(true); }
	}
}

namespace VoxelBusters.Utility
{
	public static class StringExtensions
	{
		public static string GetPrintableString(this string value) { return value ?? "null"; }
	}
}
