/*
 * Handlers for menu buttons. Most play a click by spawning audioClick, then show or hide the panel
 * passed in, load a scene, quit, or open a store page.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class TouchImputs : MonoBehaviour {

	public GameObject audioClick;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}	

	public void LoadLevels(string levels)
	{

		Instantiate (audioClick);


		// timeScale is kept across scene loads, and finishing a game sets it to 0, so it is set
		// back to 1 first.
		Time.timeScale = 1;
		SceneManager.LoadScene(levels);
		
	}

	public void RestartLevel()
	{

		Instantiate (audioClick);

		Time.timeScale = 1;
		// Reloads the current scene by build index, which starts the game over.
		SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
	}


	public void ShowExitPanel(GameObject exitConfirm)
	{

		exitConfirm.SetActive (true);

		Instantiate (audioClick);
		
	}

	
	public void HideExitPanel(GameObject exitConfirm)
	{

		exitConfirm.SetActive (false);

		Instantiate (audioClick);
		
	}
	
	
	public void exit()
	{

		Application.Quit();

	}
	
	public void ShowInfoSettingGame(GameObject infoSettings)
	{
		Instantiate (audioClick);

		infoSettings.SetActive(true);
		
	}
	
	public void HideInfoSettingGame(GameObject infoSettings)
	{
		Instantiate (audioClick);

		infoSettings.SetActive(false);
		
	}

	public void ShowResetConfirm(GameObject resetTap)
	{

		Instantiate (audioClick);

		resetTap.SetActive (true);

	}

	public void HideResetConfirm(GameObject resetTap)
	{
	
		Instantiate (audioClick);
		
		resetTap.SetActive (false);
		
	}

	public void RateMyGames()
	{

		Instantiate (audioClick);

		Application.OpenURL ("market://details?id=com.ralmemex.spiralispathdice");



	}
	
	public void MoreGamesAndApps()
	{

		Instantiate (audioClick);

		Application.OpenURL ("market://search?q=pub:Mellezo");

		
	}

	/// <summary>
	/// These two switch the panel without a click sound.
	/// </summary>
	public void ShowNextMenu(GameObject specialMenu)
	{

		specialMenu.SetActive (true);


	}

	public void HideNextMenu(GameObject specialMenu)
	{
		
		specialMenu.SetActive (false);
		
		
	}

	public void OkResetScore(GameObject reactiv)
	{
		reactiv.SetActive (true);
	}
}
