/*
 * Answers the main menu's buttons: starting the game, showing or hiding each panel, and buying
 * upgrades with adventure points. The adventure points menu remembers where it was opened from, so
 * that closing it can bring back the upgrades menu.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>The main menu: its panels, the game's start and the upgrades.</summary>
public class Menu : MonoBehaviour
{
	public GameObject upgradesMenu;
	public GameObject adventurePointsMenu;
	public GameObject myClan;
	public GameObject enemyClan;
	public GameObject settings;
	public GameObject bosses;
	public GameObject superBosses;
	public Text pointsText;
	/// <summary>False when the adventure points menu was opened from the upgrades menu.</summary>
	public bool adventurePointsFromMainMenu;

	public void StartGame()
	{
		Application.LoadLevel("Game");
	}

	public void ShowUpgradesMenu() { upgradesMenu.SetActive(true); }
	public void HideUpgradesMenu() { upgradesMenu.SetActive(false); }
	public void ShowMyClan() { myClan.SetActive(true); }
	public void HideMyClan() { myClan.SetActive(false); }
	public void ShowEnemyClan() { enemyClan.SetActive(true); }
	public void HideEnemyClan() { enemyClan.SetActive(false); }
	public void ShowSettings() { settings.SetActive(true); }
	public void HideSettings() { settings.SetActive(false); }
	public void ShowBosses() { bosses.SetActive(true); }
	public void HideBosses() { bosses.SetActive(false); }
	public void ShowSuperBosses() { superBosses.SetActive(true); }
	public void HideSuperBosses() { superBosses.SetActive(false); }

	public void ShowAdventurePointsMenu(bool fromMainMenu)
	{
		adventurePointsFromMainMenu = fromMainMenu;
		// Opened from upgrades, that menu is hidden first, and HideAdventurePointsMenu shows it
		// again.
		if(!fromMainMenu)
			upgradesMenu.SetActive(false);
		adventurePointsMenu.SetActive(true);
	}

	public void HideAdventurePointsMenu()
	{
		adventurePointsMenu.SetActive(false);
		if(!adventurePointsFromMainMenu)
			upgradesMenu.SetActive(true);
	}

	public void UpgradeStength() { Upgrade("Strength"); }
	public void UpgradeMagic() { Upgrade("Magic"); }
	public void UpgradeAttack() { Upgrade("Attack"); }

	void Upgrade(string key)
	{
		// The price is 1000 times the next level, so a first level costs 1000; a refused purchase
		// changes nothing, but the label is rewritten anyway.
		Controller.Upgrade(key);
		pointsText.text = Controller.GetAdventurePoints().ToString();
	}
}
