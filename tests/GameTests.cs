/*
 * Builds the Game scene before each test, taps its button handler by method name and checks what
 * was printed and the state left in the controllers, PlayerPrefs and the statics. With no input,
 * points, spells and slider values are set directly.
 */
using System.Threading;
using UnityEngine;
using Xunit;
using static Constants;

public class GameTests : SceneTest
{
	public GameTests() : base("Game") { }

	/// <summary>
	/// Read on each use, so they follow the GameController that the base constructor's Build woke.
	/// </summary>
	GameController Game => GameController.SharedController();
	Player Player => Game.player;
	UIController UI => Game.uiController;

	/// <summary>
	/// Each row gives the exact output and then the taps that produce it, in order.
	/// </summary>
	[Theory]
	[InlineData("adventuresPanel hidden\n", "AdventuresPlayClicked")]
	[InlineData("editScreen shown\neditScreen hidden\n", "EditPressed", "EditBackPressed")]
	[InlineData("Ad: interstitial, more games\n", "ShowMoreGames")]
	[InlineData("Open URL: https://www.facebook.com/examplestudio/\n", "LikeUsPressed")]
	public void TapPrintsItsEffect(string printed, params string[] taps)
	{
		Assert.Equal(printed, Tap(taps));
	}

	[Fact]
	public void AttackOnlyOnceStartedUnpausedAndAllowed()
	{
		Tap("AttackClicked", "AdventuresPlayClicked", "PauseClicked", "AttackClicked", "ResumeClicked");
		Constants.canAttack = false;
		Tap("AttackClicked");
		// Attacks made before the start and while paused left the player idle, as did the one made
		// with canAttack false.
		Assert.Equal(PlayerState.kPlayerIdle, Player.state);
		Constants.canAttack = true;
		Tap("AttackClicked");
		Assert.Equal(PlayerState.kPlayerAttacking, Player.state);
	}

	[Fact]
	public void PauseOnlyOnceStartedAndResumeOnlyWhenPaused()
	{
		// Pausing before the start and resuming while not paused print nothing; only the start and
		// the later pause show panels.
		Assert.Equal("adventuresPanel hidden\npausePanel shown\n", Tap("PauseClicked", "ResumeClicked", "AdventuresPlayClicked", "ResumeClicked", "PauseClicked"));
		Assert.Equal(0, Time.timeScale);
		Assert.Equal("pausePanel hidden\n", Tap("PauseClicked", "ResumeClicked"));
		Assert.Equal(GameState.kGameStateStarted, Game.gameState);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void HomeAndRestartLoadTheirLevelAndRestartIsCounted()
	{
		Tap("AdventuresPlayClicked", "PauseClicked");
		Assert.Equal("Load level Menu\n", Tap("HomeClicked"));
		Assert.Equal(1, Time.timeScale);
		Assert.Equal("Load level Game\nSaved RestartCount = 1\n", Tap("RestartClicked"));
	}

	[Fact]
	public void MenuOpensAndCloses()
	{
		Assert.StartsWith("menuPanel shown\nmenuPanel hidden\nupgradesPanel hidden\n", Tap("MenuPressed", "MenuClosePressed"));
	}

	[Fact]
	public void UpgradesCostOneThousandTimesTheNextLevelAndAreRefusedWithoutPoints()
	{
		// With no points the upgrade is refused, but the label still shows 0.
		Assert.StartsWith("upgradesPanel shown\npointsText: 0\n", Tap("UpgradesClicked", "UpgradeStrength"));
		Controller.AddAdventurePoints(6500);
		Tap("UpgradeStrength", "UpgradeStrength", "UpgradeAttack", "UpgradeMagic", "UpgradeMagic");
		// 6500 points: Strength costs 1000 then 2000, and Attack and Magic 1000 each, leaving
		// 1500, too few for Magic's second level at 2000.
		Assert.Equal("2 1 1 1500", $"{PlayerPrefs.GetInt("Strength")} {PlayerPrefs.GetInt("Attack")} {PlayerPrefs.GetInt("Magic")} {UI.pointsText.text}");
	}

	[Fact]
	public void SpellsCostOneThousandEach()
	{
		Controller.AddAdventurePoints(4000);
		Tap("InvincibilityMenuPressed", "HealingMenuPressed", "FireballMenuPressed", "LighteningMenuPressed", "FireballMenuPressed");
		// Four spells at 1000 use all 4000 points, so the second Fireball is refused and its count
		// stays 1.
		Assert.Equal("1 1 1 1 0", $"{UI.invincibilityText.text} {UI.healingText.text} {UI.fireballText.text} {UI.lighteningText.text} {UI.pointsText.text}");
	}

	[Fact]
	public void CastingUsesAnOwnedSpellAndNoneOwnedDoesNothing()
	{
		Tap("AdventuresPlayClicked");
		Player.health = 10;
		Assert.Equal("", Tap("InvincibilityPressed", "HealingPressed", "FireballPressed", "LighteningPressed"));
		Assert.Equal("10 kPlayerIdle 0", $"{Player.health} {Player.state} {Player.invincibleUntil}");
		foreach(string spell in new[] { "Invincibility", "Healing", "Fireball", "Lightening" })
			PlayerPrefs.SetInt(spell, 1);
		Tap("InvincibilityPressed", "HealingPressed", "FireballPressed");
		// Ten seconds from the tap, checked against nine to allow for the time passed since.
		Assert.True(Player.invincibleUntil > Time.time + 9);
		Assert.Equal("100 kPlayerAttacking", $"{Player.health} {Player.state}");
		Player.state = PlayerState.kPlayerIdle;
		// The output ends with a newline, so its last line is the second-to-last part; the idle
		// reset just before shows that Lightening itself attacked.
		Assert.Equal("lighteningText: 0", Tap("LighteningPressed").Split('\n')[^2]);
		Assert.Equal(PlayerState.kPlayerAttacking, Player.state);
	}

	[Fact]
	public void SoundSlidersSetTheVolumesAndAreSaved()
	{
		UI.musicSlider.value = 0.25f;
		UI.sfxSlider.value = 0.5f;
		Assert.Equal("Saved Music = 0.25\nSaved SFX = 0.5\nSaved to disk\n", Tap("MusicValueChanged", "SFXValueChanged", "PersistSoundValues"));
		Assert.Equal("0.25 0.5", $"{UI.music.volume} {UI.sfx.volume}");
	}

	[Fact]
	public void DoubleRunLastsWhileHeld()
	{
		Tap("DoubleRunPressed");
		Assert.Equal(10, Player.speed);
		Tap("DoubleRunReleased");
		Assert.Equal(5, Player.speed);
	}

	[Fact]
	public void DrinkingHealsPerSecondHeldAndEatingUpToMaxHealth()
	{
		Player.health = 50;
		Tap("DrinkButtonPressed");
		Thread.Sleep(300);
		Tap("DrinkButtonReleased", "EatPressed");
		// 50, plus about 3 for 0.3 seconds at 10 per second, plus 25 for eating gives about 78;
		// the upper bound allows for a slow sleep.
		Assert.InRange(Player.health, 78, 85);
		Tap("EatPressed");
		// 78 or more plus 25 passes 100 and is capped there.
		Assert.Equal(100, Player.health);
	}

	[Fact]
	public void CameraSwitchesBetweenBackAndTop()
	{
		// Camera.main is the camera Build added on the Main Camera object, which also carries the
		// KTCamera.
		KTCamera camera = Camera.main.GetComponent<KTCamera>();
		Tap("CameraClicked");
		Assert.Equal(CameraState.kCameraTop, camera.state);
		Tap("CameraClicked");
		Assert.Equal(CameraState.kCameraBack, camera.state);
	}

	[Fact]
	public void HelpNeedsFamilyThenEnemies()
	{
		Assert.Equal("helpText: No family to call\n", Tap("CallClicked"));
		Game.family.Add(new GameObject("mate"));
		Assert.Equal("helpText: No enemies near\n", Tap("CallClicked"));
		Game.enemies.Add(new GameObject("wolf"));
		Assert.Equal("helpText: Family is coming\n", Tap("CallClicked"));
	}

	[Fact]
	public void ResetBossesDeletesEveryDefeatAndHidesTheButton()
	{
		PlayerPrefs.SetInt("kBossNormalkBossFox", 1);
		PlayerPrefs.SetInt("kBossSuperkBossPink", 1);
		// Only stored keys print a deletion; Tap passes the handler a new GameObject named after
		// the method, and hiding it prints the last line.
		Assert.Equal("Deleted kBossNormalkBossFox\nDeleted kBossSuperkBossPink\nResetBosses hidden\n", Tap("ResetBosses"));
	}

	[Fact]
	public void RewardedVideoGivesOneThousandPoints()
	{
		// The video finishes at once, so the points arrive during the tap.
		Assert.Contains("pointsText: 1000\n", Tap("ShowRewardedVideo"));
	}

	[Fact]
	public void RateLinkFollowsPlatformAndIOSVersion()
	{
		Assert.Equal("Open URL: \n", Tap("GoToRate"));
		Application.platform = RuntimePlatform.Android;
		Assert.Contains("market://details?id=", Tap("GoToRate"));
		Application.platform = RuntimePlatform.IPhonePlayer;
		SystemInfo.operatingSystem = "iPhone OS 6.1.3";
		// 6.1.3 reads as 6.1 and opens the reviews page; 7.0 gets the app page.
		Assert.Contains("viewContentsUserReviews", Tap("GoToRate"));
		SystemInfo.operatingSystem = "iPhone OS 7.0";
		Assert.Equal("Open URL: itms-apps://itunes.apple.com/app/idYOUR_APP_ID\n", Tap("GoToRate"));
	}

	[Fact]
	public void ShareFollowsThePlatform()
	{
		Assert.Equal("", Tap("SharePressed"));
		Application.platform = RuntimePlatform.Android;
		Assert.Matches("^Android share: Come check out.* https://play.google.com/", Tap("SharePressed"));
		Application.platform = RuntimePlatform.IPhonePlayer;
		Assert.Matches("^iOS share: Come check out.* https://itunes.apple.com/", Tap("SharePressed"));
	}

	[Fact]
	public void InAppButtonsReachTheStoreOnlyOnIPhoneAndItGrantsNothing()
	{
		string[] buttons = { "RemoveAdsPressed", "PurchaseInApp1", "PurchaseInApp2", "RestorePurchasesPressed" };
		Application.platform = RuntimePlatform.Android;
		Assert.Equal("", Tap(buttons));
		Application.platform = RuntimePlatform.IPhonePlayer;
		// Splitting on the phrase gives one more part than its count, so each of the four buttons
		// reached the store once.
		Assert.Equal(4, Tap(buttons).Split("Store unavailable").Length - 1);
	}
}
