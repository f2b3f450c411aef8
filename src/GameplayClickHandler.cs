/*
 * Routes UI button events to the singleton GameController, its player and its uiController, and to
 * the ad, share and in-app purchase services. Buttons that act on the running game check
 * CanInteract and HasGameStarted first, while menu, upgrade and purchase buttons forward without
 * that guard. Platform checks choose the store links and share path for Android or iPhone, and
 * in-app purchases are only attempted on iPhone.
 */
using UnityEngine;

public class GameplayClickHandler : MonoBehaviour
{
	private void Start()
	{

	}

  /// <summary>
  /// Returns the store review link for the current platform. On any platform other than Android or
  /// iPhone it returns string.Empty, which GoToRate passes straight to Application.OpenURL.
  /// </summary>
  private string GetRateURL()
     {
         string url = string.Empty;
         if (Application.platform == RuntimePlatform.Android)
             url = "market://details?id=com.clan.of.puma";
         else if (Application.platform == RuntimePlatform.IPhonePlayer)
         {
             // When Controller.GetiOSVersion() returns 7.0 or more, the direct app link form is
             // used. A lower value such as 6.1 falls to the older review-page form.
             if(Controller.GetiOSVersion() >= 7.0f)
                 url = "itms-apps://itunes.apple.com/app/idYOUR_APP_ID";
             else
                 url = "itms-apps://itunes.apple.com/WebObjects/MZStore.woa/wa/viewContentsUserReviews?type=Purple+Software&id=YOUR_APP_ID";
         }
         return url;
     }


   /// <summary>
   /// Uses the same platform split as GetRateURL but returns web store links rather than store-app
   /// links. Other platforms get an empty string.
   /// </summary>
   private string GetShareURL()
      {
          string url = string.Empty;
          if (Application.platform == RuntimePlatform.Android)
              url = "https://play.google.com/store/apps/details?id=com.clan.of.puma";
          else if (Application.platform == RuntimePlatform.IPhonePlayer)
              url = "https://itunes.apple.com/app/idYOUR_APP_ID";
          return url;
      }


	public void AttackClicked()
	{
	  // The attack is ignored unless CanInteract is true and the game has started, so taps outside
	  // active play do nothing.
	  if(GameController.SharedController().CanInteract && GameController.SharedController().HasGameStarted)
		  GameController.SharedController().player.Attack();
	}
	public void PauseClicked()
	{
	  // Uses the same guard as AttackClicked. Pausing passes true to PauseGame, and ResumeClicked
	  // passes false.
	  if(GameController.SharedController().CanInteract && GameController.SharedController().HasGameStarted)
		  GameController.SharedController().PauseGame(true);
	}

	public void HomeClicked()
	{
	   GameController.SharedController().HomePressed();
	}

	public void RestartClicked()
	{
	   GameController.SharedController().RestartPressed();
	   // The restart count is updated on every press, after RestartPressed returns.
	   Controller.UpdateRestartCount();
	}



	public void ResumeClicked()
	{
	  // This guard is the reverse of the pause guard: it acts only when CanInteract is false and
	  // the game has started, so it does nothing while play is interactive.
	  if(!GameController.SharedController().CanInteract && GameController.SharedController().HasGameStarted)
		  GameController.SharedController().PauseGame(false);
	}
	public void AdventuresPlayClicked()
	{
	   GameController.SharedController().AdventuresPlayClicked();
	}
	public void UpgradesClicked()
	{
	   GameController.SharedController().UpgradesPressed();
	}
	public void CameraClicked()
	{
	   // Needs the camera found by Camera.main to carry a KTCamera component, which is looked up
	   // again on every click.
	   Camera.main.GetComponent<KTCamera>().SwitchCamera();

	}
	public void CallClicked()
	{
	   GameController.SharedController().AskForHelp();
	}

	public void ShowMoreGames()
	{
	   AdManager.ShowInterstial(true);
	}
	public void GoToRate()
	{
	   Application.OpenURL(GetRateURL());

	}
	public void RemoveAdsPressed()
	{
	   // A purchase is only attempted on iPhone, and only when KTInApp.SharedController()
	   // evaluates true. On other platforms the button does nothing.
	   if(Application.platform == RuntimePlatform.IPhonePlayer && KTInApp.SharedController())
		KTInApp.SharedController().Purchase("com.evolved.clan.of.puma.removeads");
	}
	public void ShowRewardedVideo()
	{
	  GameController.SharedController().uiController.ShowRewardedVideo();
	}
	public void UpgradeStrength()
	{
	  GameController.SharedController().uiController.UpgradeStength();
	}
	public void UpgradeAttack()
	{
	  GameController.SharedController().uiController.UpgradeAttack();
	}
	public void UpgradeMagic()
	{
	  GameController.SharedController().uiController.UpgradeMagic();
	}
	public void InvincibilityMenuPressed()
	{
	  GameController.SharedController().uiController.PurchaseInvicibility();
	}
	public void HealingMenuPressed()
	{
	  GameController.SharedController().uiController.PurchaseHealing();
	}
	public void FireballMenuPressed()
	{
	  GameController.SharedController().uiController.PurchaseFireball();
	}
	public void LighteningMenuPressed()
	{
	  GameController.SharedController().uiController.PurchaseLightening();
	}
	public void MusicValueChanged()
	{
	   GameController.SharedController().uiController.MusicValueChanged();
	}
	public void SFXValueChanged()
	{
	   GameController.SharedController().uiController.SFXValueChanged();
	}
	public void MenuPressed()
	{
	   GameController.SharedController().MenuPressed();
	}
	public void PersistSoundValues()
	{
	   GameController.SharedController().uiController.PersistSoundValues();
	}
	/// <summary>
	/// The four ability buttons below share the gameplay guard. The menu purchase buttons above
	/// them, such as InvincibilityMenuPressed, do not check it.
	/// </summary>
	public void InvincibilityPressed()
	{
	   if(GameController.SharedController().CanInteract && GameController.SharedController().HasGameStarted)
		   GameController.SharedController().uiController.InvincibilityPressed();
	}
	public void HealingPressed()
	{
	  if(GameController.SharedController().CanInteract && GameController.SharedController().HasGameStarted)
		   GameController.SharedController().uiController.HealingPressed();

	}
	public void FireballPressed()
	{
	  if(GameController.SharedController().CanInteract && GameController.SharedController().HasGameStarted)
		   GameController.SharedController().uiController.FireballPressed();
	}
	public void LighteningPressed()
	{
	  if(GameController.SharedController().CanInteract && GameController.SharedController().HasGameStarted)
		   GameController.SharedController().uiController.LighteningPressed();

	}
	public void MenuClosePressed() {
	   GameController.SharedController().uiController.UpdateGameUI();
	}


	/// <summary>
	/// Press and release form a pair, StartDoubleRun then EndDoubleRun, and neither checks the game
	/// state.
	/// </summary>
	public void DoubleRunPressed() {
	  GameController.SharedController().player.StartDoubleRun();
	}
	public void DoubleRunReleased() {
	  GameController.SharedController().player.EndDoubleRun();
	}
	public void DrinkButtonPressed() {
	  GameController.SharedController().uiController.DrinkButtonPressed();
	}
	public void DrinkButtonReleased() {
	  GameController.SharedController().uiController.DrinkButtonReleased();
	}
	public void LikeUsPressed() {
      // Opens a fixed web page on any platform, with no platform check.
      Application.OpenURL("https://www.facebook.com/examplestudio/");


	}
	public void SharePressed ()
	{
	 // The store link is added straight onto the end of this text. On platforms other than Android
	 // or iPhone neither branch below runs, so nothing is shared.
	 string share_text = "Come check out Clan of Puma. Build your family, Defeat Bosses and Super Bosses. Eagles, Deers, Wolves. Huge Open World. Free Free Free!! ";
	 string url = GetShareURL();
	  if (Application.platform == RuntimePlatform.Android)
	  ShareBunch.GetInstance().ShareText(share_text+ url);
	  else if (Application.platform == RuntimePlatform.IPhonePlayer)
	  ShareController.SharedController().ShowView(share_text + url);

	}

	/// <summary>
	/// PurchaseInApp1 and PurchaseInApp2 differ only in the product id they pass to the same
	/// iPhone-only Purchase call.
	/// </summary>
	public void PurchaseInApp1 ()
	{
	  if(Application.platform == RuntimePlatform.IPhonePlayer && KTInApp.SharedController())
		KTInApp.SharedController().Purchase("com.evolved.clan.of.puma.adventurepoints30000");

	}
	public void PurchaseInApp2 ()
	{
	   if(Application.platform == RuntimePlatform.IPhonePlayer && KTInApp.SharedController())
		KTInApp.SharedController().Purchase("com.evolved.clan.of.puma.adventurepoints99000");
	}
	/// <summary>
	/// Uses the same iPhone-only guard as the purchase buttons, so restoring does nothing
	/// elsewhere.
	/// </summary>
	public  void RestorePurchasesPressed() 
	{
	  if(Application.platform == RuntimePlatform.IPhonePlayer && KTInApp.SharedController())
	    KTInApp.SharedController().RestorePurchases();
	}

	public void EditPressed ()
	{
		GameController.SharedController().ShowEditScreen();
	}

	public void EditBackPressed ()
	{
		GameController.SharedController().HideEditScreen();
	}

	public void EatPressed ()
	{
		GameController.SharedController().uiController.EatButtonPressed();
	}

   /// <summary>
   /// Receives the pressed button as an argument and hides it after the reset, so it cannot be
   /// pressed again until something reactivates it.
   /// </summary>
   public void ResetBosses(GameObject button)
   {
      Controller.ResetAllBosses();
      button.SetActive(false);
   }


}
