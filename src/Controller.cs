using System.Globalization;
using System.Text.RegularExpressions;
using UnityEngine;

/// <summary>The player's saved progress, in PlayerPrefs.</summary>
public static class Controller
{
	const int upgradePricePerLevel = 1000;

	/// <summary>The first number in the operating system: "iPhone OS 6.1.3" gives 6.1.</summary>
	public static float GetiOSVersion()
	{
		Match version = Regex.Match(SystemInfo.operatingSystem, @"\d+(\.\d+)?");
		return version.Success ? float.Parse(version.Value, CultureInfo.InvariantCulture) : 0;
	}

	public static void UpdateRestartCount()
	{
		PlayerPrefs.SetInt("RestartCount", PlayerPrefs.GetInt("RestartCount") + 1);
	}

	public static void ResetAllBosses()
	{
		foreach (Constants.BossCategory category in System.Enum.GetValues(typeof(Constants.BossCategory)))
			foreach (Constants.EnemyBossType boss in System.Enum.GetValues(typeof(Constants.EnemyBossType)))
				PlayerPrefs.DeleteKey(category.ToString() + boss.ToString());
	}

	public static int GetAdventurePoints()
	{
		return PlayerPrefs.GetInt("AdventurePoints");
	}

	public static void AddAdventurePoints(int points)
	{
		PlayerPrefs.SetInt("AdventurePoints", GetAdventurePoints() + points);
	}

	/// <summary>Adds one to the count saved under key; refused when the points don't reach price.</summary>
	public static void BuyOne(string key, int price)
	{
		if (GetAdventurePoints() < price)
			return;
		AddAdventurePoints(-price);
		PlayerPrefs.SetInt(key, PlayerPrefs.GetInt(key) + 1);
	}

	public static void Upgrade(string key)
	{
		BuyOne(key, upgradePricePerLevel * (PlayerPrefs.GetInt(key) + 1));
	}
}
