/*
 * Builds the Menu scene before each test and checks the output of its handler's taps and the
 * upgrades bought with points.
 */
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest
{
	public MenuTests() : base("Menu") { }

	[Theory]
	[InlineData("Load level Game\n", "StartGame")]
	[InlineData("Ad: more apps\n", "ShowMoreGames")]
	public void TapPrintsItsEffect(string printed, string tap)
	{
		Assert.Equal(printed, Tap(tap));
	}

	[Fact]
	public void EachPanelHidesAndShows()
	{
		foreach(string panel in new[] { "UpgradesMenu", "MyClan", "EnemyClan", "Settings", "Bosses", "SuperBosses" })
		{
			// AddComponent names each blank panel after its field, so the field name is the tap
			// name with a lower-case first letter.
			string name = char.ToLower(panel[0]) + panel.Substring(1);
			Assert.Equal(name + " hidden\n" + name + " shown\n", Tap("Hide" + panel, "Show" + panel));
		}
	}

	[Fact]
	public void AdventurePointsGoBackWhereOpened()
	{
		Assert.Equal("adventurePointsMenu shown\nadventurePointsMenu hidden\n", Tap("ShowAdventurePointsFromMainMenu", "HideAdventurePoints"));
		// Opened from upgrades, that menu is hidden first and shown again on closing.
		Assert.Equal("upgradesMenu hidden\nadventurePointsMenu shown\nadventurePointsMenu hidden\nupgradesMenu shown\n", Tap("ShowAdventurePointsFromUpgradesMenu", "HideAdventurePoints"));
	}

	[Fact]
	public void UpgradesAreBoughtWithAdventurePoints()
	{
		// Each first level costs 1000, so three upgrades use all 3000 points.
		Controller.AddAdventurePoints(3000);
		Tap("UpgradeStrength", "UpgradeMagic", "UpgradeAttack");
		Assert.Equal("1 1 1 0", $"{PlayerPrefs.GetInt("Strength")} {PlayerPrefs.GetInt("Magic")} {PlayerPrefs.GetInt("Attack")} {((MenuClickHandler)Handler).menu.pointsText.text}");
	}
}
