/*
 * Forwards main-menu button events to the Menu held in the menu field, one handler per button,
 * with no checks of its own. The menu field must be assigned before any handler that forwards to
 * it runs.
 */
using UnityEngine;

public class MenuClickHandler : MonoBehaviour
{
	/// <summary>
	/// Public so it can be assigned from outside this class, for example in the Inspector.
	/// </summary>
	public Menu menu;

	private void Start()
	{

	}
	public void StartGame()
	{
	    menu.StartGame();
	}

	public void ShowUpgradesMenu()
	{
	   menu.ShowUpgradesMenu();
	}
	public void HideUpgradesMenu()
	{
	   menu.HideUpgradesMenu();
	}
	/// <summary>
	/// The flag tells ShowAdventurePointsMenu where the menu was opened from: true from the main
	/// menu, false from the upgrades menu.
	/// </summary>
	public void ShowAdventurePointsFromMainMenu()
	{
	   menu.ShowAdventurePointsMenu(true);
	}
	public void HideAdventurePoints() {
	   menu.HideAdventurePointsMenu();
	}
	public void ShowAdventurePointsFromUpgradesMenu() {
	   menu.ShowAdventurePointsMenu(false);
	}
	public void UpgradeStrength() {
	   menu.UpgradeStength();
	}
	public void UpgradeMagic() {
	   menu.UpgradeMagic();
	}
	public void UpgradeAttack() {
	   menu.UpgradeAttack();
	}
	public void ShowMyClan() {
	  menu.ShowMyClan();
	}
	public void HideMyClan() {
	  menu.HideMyClan();
	}
	public void ShowEnemyClan() {
	  menu.ShowEnemyClan();
	}
	public void HideEnemyClan() {
	  menu.HideEnemyClan();
	}
	public void ShowSettings() {
	  menu.ShowSettings();
	}
	public void HideSettings() {
	  menu.HideSettings();
	}
	public void ShowBosses() {
	   menu.ShowBosses();
	}
	public void HideBosses() {
	   menu.HideBosses();
	}
	public void ShowSuperBosses() {
	   menu.ShowSuperBosses();
	}
	public void HideSuperBosses() {
	   menu.HideSuperBosses();
	}
	public void ShowMoreGames()
	{
	   // Calls AdManager.ShowMoreApps, whereas GameplayClickHandler.ShowMoreGames calls
	   // AdManager.ShowInterstial(true).
	   AdManager.ShowMoreApps();
	}
	public void GoToRate()
	{
	}



}
