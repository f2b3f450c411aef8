/*
 * Answers the game scene's buttons for upgrades, spells, sound, food and drink. Spell counts and
 * points live in PlayerPrefs under the spell names and the keys Controller uses, so buying adds to
 * the same count that casting takes from. Each change ends by rewriting every label from
 * PlayerPrefs. The player is found through GameController.SharedController on each use, so a
 * GameController must have woken first.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>The game scene's menus, labels, spells, sound, food and drink.</summary>
public class UIController : MonoBehaviour
{
	const int spellPrice = 1000;
	const int rewardedVideoPoints = 1000;
	const float invincibleSeconds = 10;
	const float drinkHealthPerSecond = 10;
	const float eatHealth = 25;
	const string kInvincibility = "Invincibility";
	const string kHealing = "Healing";
	const string kFireball = "Fireball";
	const string kLightening = "Lightening";

	public GameObject menuPanel;
	public GameObject upgradesPanel;
	public Text helpText;
	public Text pointsText;
	public Text invincibilityText;
	public Text healingText;
	public Text fireballText;
	public Text lighteningText;
	public Slider musicSlider;
	public Slider sfxSlider;
	public AudioSource music;
	public AudioSource sfx;
	float drinkStartTime;

	Player player
	{
		get { return GameController.SharedController().player; }
	}

	public void UpgradeStength() { Upgrade("Strength"); }
	public void UpgradeAttack() { Upgrade("Attack"); }
	public void UpgradeMagic() { Upgrade("Magic"); }

	void Upgrade(string skill)
	{
		Controller.Upgrade(skill);
		UpdateLabels();
	}

	public void PurchaseInvicibility() { Purchase(kInvincibility); }
	public void PurchaseHealing() { Purchase(kHealing); }
	public void PurchaseFireball() { Purchase(kFireball); }
	public void PurchaseLightening() { Purchase(kLightening); }

	void Purchase(string spell)
	{
		// BuyOne refuses when the points are below 1000; the labels are rewritten either way.
		Controller.BuyOne(spell, spellPrice);
		UpdateLabels();
	}

	public void InvincibilityPressed()
	{
		// A cast counts only when UseSpell spent one; invincibility lasts ten seconds from now, so
		// a Time.time of 3 gives an invincibleUntil of 13.
		if(UseSpell(kInvincibility))
			player.invincibleUntil = Time.time + invincibleSeconds;
	}

	public void HealingPressed()
	{
		if(UseSpell(kHealing))
			player.health = player.maxHealth;
	}

	public void FireballPressed()
	{
		if(UseSpell(kFireball))
			player.Attack();
	}

	public void LighteningPressed()
	{
		if(UseSpell(kLightening))
			player.Attack();
	}

	/// <summary>Uses one owned spell; false, changing nothing, when none is owned.</summary>
	bool UseSpell(string spell)
	{
		int count = PlayerPrefs.GetInt(spell);
		if(count == 0)
			return false;
		PlayerPrefs.SetInt(spell, count - 1);
		UpdateLabels();
		return true;
	}

	public void ShowRewardedVideo()
	{
		// The reward is given only in the callback, once the video counts as watched.
		AdManager.ShowRewardedVideo(() => {
			Controller.AddAdventurePoints(rewardedVideoPoints);
			UpdateLabels();
		});
	}

	public void MusicValueChanged()
	{
		music.volume = musicSlider.value;
	}

	public void SFXValueChanged()
	{
		sfx.volume = sfxSlider.value;
	}

	public void PersistSoundValues()
	{
		// The slider values, not the audio volumes, are what is saved.
		PlayerPrefs.SetFloat("Music", musicSlider.value);
		PlayerPrefs.SetFloat("SFX", sfxSlider.value);
		PlayerPrefs.Save();
	}

	public void UpdateGameUI()
	{
		menuPanel.SetActive(false);
		upgradesPanel.SetActive(false);
		UpdateLabels();
	}

	public void DrinkButtonPressed()
	{
		drinkStartTime = Time.time;
	}

	public void DrinkButtonReleased()
	{
		// Ten health per second held, so 0.3 seconds adds 3. If released without a press,
		// drinkStartTime is still 0, so the whole Time.time counts.
		AddHealth(drinkHealthPerSecond * (Time.time - drinkStartTime));
	}

	public void EatButtonPressed()
	{
		AddHealth(eatHealth);
	}

	void AddHealth(float amount)
	{
		// Capped at maxHealth: 95 plus 25 gives 100.
		player.health = System.Math.Min(player.health + amount, player.maxHealth);
	}

	void UpdateLabels()
	{
		pointsText.text = Controller.GetAdventurePoints().ToString();
		invincibilityText.text = PlayerPrefs.GetInt(kInvincibility).ToString();
		healingText.text = PlayerPrefs.GetInt(kHealing).ToString();
		fireballText.text = PlayerPrefs.GetInt(kFireball).ToString();
		lighteningText.text = PlayerPrefs.GetInt(kLightening).ToString();
	}
}
