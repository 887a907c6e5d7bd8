using System.Collections.Generic;
using UnityEngine;

public class LeaderboardConfig : ScriptableObject
{
	[System.Serializable]
	public class Definition
	{
		public string id;
		public string iosId;
		public string androidId;
		public string devAndroidId;
	}

	public List<Definition> leaderboards = new List<Definition>();

	public Dictionary<string, Definition> leaderboardConfigMap = new Dictionary<string, Definition>();

	public void Init()
	{
		foreach (var lbConfig in leaderboards)
		{
			if (!leaderboardConfigMap.ContainsKey(lbConfig.id))
			{
				leaderboardConfigMap.Add(lbConfig.id, lbConfig);
			}
		}
	}

	public string GetPlatformDependentId(string leaderboardId)
	{
		if (leaderboardConfigMap.Count == 0)
		{
			Init();
		}

		Definition lbDef;
		if (leaderboardConfigMap.TryGetValue(leaderboardId, out lbDef))
		{
#if UNITY_IOS
			return lbDef.iosId;
#else
			return lbDef.androidId;
#endif
		}
		Debug.LogError("Leaderboard: " + leaderboardId + " not found in definition!");
		return null;
	}
}
