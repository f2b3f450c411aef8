/*
 * Holds the game scene's state and answers its buttons by showing or hiding panels, setting the
 * game state and time scale, or asking for a level. Awake stores the instance in a static field
 * read through SharedController, so other scripts reach the most recently awakened controller.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>The game scene: its state, the player and the panels.</summary>
public class GameController : MonoBehaviour
{
	static GameController sharedController;
	static readonly string[] helpMessages = { "No family to call", "No enemies near", "Family is coming" };

	public Player player;
	public UIController uiController;
	public GameObject adventuresPanel;
	public GameObject pausePanel;
	public GameObject editScreen;
	public List<GameObject> family = new List<GameObject>();
	public List<GameObject> enemies = new List<GameObject>();
	public Constants.GameState gameState;
	public Constants.HelpState helpState;

	public static GameController SharedController()
	{
		return sharedController;
	}

	void Awake()
	{
		sharedController = this;
	}

	public bool CanInteract
	{
		// Only a running game allows interaction; a paused one doesn't, though HasGameStarted is
		// true for it.
		get { return gameState == Constants.GameState.kGameStateStarted; }
	}

	public bool HasGameStarted
	{
		get { return gameState != Constants.GameState.kGameStateNotStarted; }
	}

	public void AdventuresPlayClicked()
	{
		adventuresPanel.SetActive(false);
		gameState = Constants.GameState.kGameStateStarted;
	}

	public void PauseGame(bool pause)
	{
		gameState = pause ? Constants.GameState.kGameStatePaused : Constants.GameState.kGameStateStarted;
		Time.timeScale = pause ? 0 : 1;
		pausePanel.SetActive(pause);
	}

	public void HomePressed()
	{
		// Time.timeScale is static and outlives the scene, so a pause's zero is undone before
		// leaving.
		Time.timeScale = 1;
		Application.LoadLevel("Menu");
	}

	public void RestartPressed()
	{
		Time.timeScale = 1;
		Application.LoadLevel("Game");
	}

	public void MenuPressed()
	{
		uiController.menuPanel.SetActive(true);
	}

	public void UpgradesPressed()
	{
		uiController.upgradesPanel.SetActive(true);
	}

	public void ShowEditScreen()
	{
		editScreen.SetActive(true);
	}

	public void HideEditScreen()
	{
		editScreen.SetActive(false);
	}

	public void AskForHelp()
	{
		if(family.Count == 0)
			helpState = Constants.HelpState.kHelpNoFamily;
		else if(enemies.Count == 0)
			helpState = Constants.HelpState.kHelpNoEnemy;
		else
			helpState = Constants.HelpState.kHelpOn;
		// The array must follow HelpState's integer order, since each state's value indexes its
		// message; family is checked first, so with both lists empty it reports no family.
		uiController.helpText.text = helpMessages[(int)helpState];
	}
}
