using System.Collections.Generic;
using UnityEngine;

public class AchievementConfig : ScriptableObject
{
	[System.Serializable]
	public class Definition
	{
		public string id;
		[Tooltip("Remember about namespaces!")]
		public string iosId;
		public string androidId;
	}

	public List<Definition> achievements = new List<Definition>();

	public Dictionary<string, Definition> achievementConfigMap = new Dictionary<string, Definition>();

	public void Init()
	{
		foreach (var achConfig in achievements)
		{
			if (!achievementConfigMap.ContainsKey(achConfig.id))
			{
				achievementConfigMap.Add(achConfig.id, achConfig);
			}
		}
	}

	public string GetPlatformDependentId(string achievementId)
	{
		if (achievementConfigMap.Count == 0)
		{
			Init();
		}

		Definition achDef;
		if (achievementConfigMap.TryGetValue(achievementId, out achDef))
		{
#if UNITY_IOS
			return achDef.iosId;
#else
			return achDef.androidId;
#endif
		}
		Debug.LogError("Achievement: " + achievementId + " not found in definition!");
		return null;
	}
}
