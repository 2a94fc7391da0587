/*
 * Setup screen for a two-player game. Start shows the board settings and fills the name fields
 * from PlayerPrefs, using "Android" for red when activeAndroidPlayer is set, and shows the stored
 * scores. Update copies the typed names into the labels every frame. StartLevels picks a scene
 * from leve by difficulty and board, and saves the names first under the keys in yellowName and
 * redName.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class TouchImputsPlayers : MonoBehaviour {

	private string playerYellowName;
	private string playerRedName;

	private Text setPlayerYellowName;
	private Text setPlayerRedName;

	private Text playerName1;
	private Text playerName2;

	private Text scorePlayer1;
	private Text scorePlayer2;

	public string yellowName;
	public string redName;
	public string scoreName1;
	public string scoreName2;

	private int score1;
	private int score2;

	public bool activeAndroidPlayer;


	//ActualBoard
	private Text displaySettings;
	private string levelDiff;
	private string typeBoard;
	public string setDifficulty;
	public string setBoardType;

	public string[] leve;

	


	// Use this for initialization
	void Start () {

		//Actual Board 
		GameObject textObject = GameObject.Find("LevelsPlaySettings");
		displaySettings = textObject.GetComponent<Text>();

		levelDiff = PlayerPrefs.GetString(setDifficulty);
		typeBoard = PlayerPrefs.GetString(setBoardType);

		// The defaults apply only when both values are empty. The stored values start with a space
		// so they join into text such as "Board Easy 7x7".
		if(levelDiff == string.Empty && typeBoard == string.Empty)
		{
			levelDiff = " Easy";
			typeBoard = " 7x7";
		}

		displaySettings.text = "Board" + levelDiff + typeBoard;




	    GameObject Text1 = GameObject.Find("Player1Name");
		setPlayerYellowName = Text1.GetComponent<Text>();

		GameObject Text2 = GameObject.Find("Player2Name");
		setPlayerRedName = Text2.GetComponent<Text>();

		GameObject textEntry1 = GameObject.Find("Player1Field");
		InputField textInput1 = textEntry1.GetComponent<InputField>();
		textInput1.text = PlayerPrefs.GetString(yellowName);

		GameObject textEntry2 = GameObject.Find("Player2Field");
		InputField textInput2 = textEntry2.GetComponent<InputField>();

		if(activeAndroidPlayer)
		{

			textInput2.text = "Android";

		}else 
		{
	    	textInput2.text = PlayerPrefs.GetString(redName);

		}

		GameObject Player1 = GameObject.Find("PlayerName1");
		playerName1 = Player1.GetComponent<Text>();

		GameObject Player2 = GameObject.Find("PlayerName2");
		playerName2 = Player2.GetComponent<Text>();



		GameObject PlayScore1 = GameObject.Find("Player1Score");
		scorePlayer1 = PlayScore1.GetComponent<Text>();

		score1 = PlayerPrefs.GetInt(scoreName1);
		scorePlayer1.text = score1.ToString ();


		GameObject PlayScore2 = GameObject.Find("Player2Score");
		scorePlayer2 = PlayScore2.GetComponent<Text>();

		score2 = PlayerPrefs.GetInt(scoreName2);
		scorePlayer2.text = score2.ToString ();


	}
	
	// Update is called once per frame
	void Update () {

		if(activeAndroidPlayer){
			playerRedName = "Android";
		} else {
	        // Reading the labels every frame means the two fields hold the latest names when a
	        // button saves them.
	        playerRedName = setPlayerRedName.text;
		}
	    playerYellowName = setPlayerYellowName.text;
		
		
		playerName1.text = playerYellowName;
		playerName2.text = playerRedName;
	
	}


	public void StartLevels(string levels)
	{


		// Easy 7x7 uses leve[0], Hard 7x7 leve[1], Easy 9x9 leve[2] and Hard 9x9 leve[3]; if none
		// match, the scene named by the button is loaded as passed.
		if(levelDiff == " Easy" && typeBoard == " 7x7")
		{
			levels = leve[0];
		} else if (levelDiff == " Hard" && typeBoard == " 7x7") {
			levels = leve[1];
		} else if (levelDiff == " Easy" && typeBoard == " 9x9") {
			levels = leve[2];
		} else if (levelDiff == " Hard" && typeBoard == " 9x9") {
			levels = leve[3];
		} else 
		{
			print("You didnt choose board type");
		}

		PlayerPrefs.SetString(yellowName, playerYellowName);
		PlayerPrefs.SetString(redName, playerRedName);
		
		Time.timeScale = 1;
		SceneManager.LoadScene(levels);
		

		
	}

	public void SaveNameInBoardBtn()
	{
		PlayerPrefs.SetString(yellowName, playerYellowName);
		PlayerPrefs.SetString(redName, playerRedName);
	}

	/// <summary>
	/// Saves the names and loads the named scene, without the board choice and without resetting
	/// timeScale.
	/// </summary>
	public void LoadLevels(string levels)
	{
		
		PlayerPrefs.SetString(yellowName, playerYellowName);
		PlayerPrefs.SetString(redName, playerRedName);

		SceneManager.LoadScene(levels);
		

	}

	/// <summary>
	/// After the keys are deleted, later reads give empty names and scores of 0, and the score
	/// labels are set to match.
	/// </summary>
	public void ResetScore(GameObject resetTab)
	{
		
		PlayerPrefs.DeleteKey(yellowName);
		PlayerPrefs.DeleteKey(redName);

		PlayerPrefs.DeleteKey(scoreName1);
		PlayerPrefs.DeleteKey(scoreName2);

		
		playerName1.text = " ";
		scorePlayer1.text = "0";
		scorePlayer2.text = "0";

		resetTab.SetActive(false);
	
	}

	

}
