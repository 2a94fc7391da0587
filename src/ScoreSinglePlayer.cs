/*
 * Runs on the end screen: Start reads both names and stored scores from PlayerPrefs, using keys
 * held in the public string fields, and fills Text objects found by name, including the winner
 * line. Update then adds one to the winner's stored score a single time, guarded by numScore.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScoreSinglePlayer : MonoBehaviour {

	private PlayerMoveRed playerMoveRed;
	private PlayerMoveYellow playerMoveYellow;

	public string yellowName;
	public string redName;

	public string scoreName1;
	public string scoreName2;

	private int scoreYellow;
	private int scoreRed;

	private Text yellowScore;
	private Text redScore;

	private Text namePlayer1;
	private Text namePlayer2;

	private Text name1Won;
	private Text name2Won;

	public bool numScore;

	private string name1;
	private string name2;

	private string won1;
	private string won2;

	// Use this for initialization
	void Start () {

		playerMoveRed = FindObjectOfType(typeof (PlayerMoveRed)) as PlayerMoveRed;
		playerMoveYellow = FindObjectOfType(typeof (PlayerMoveYellow)) as PlayerMoveYellow;

		GameObject textScore1 = GameObject.Find("ScoreYou");
		yellowScore = textScore1.GetComponent<Text>();
		// GetInt gives 0 for a key that was never set, so the first game starts from 0.
		scoreYellow = PlayerPrefs.GetInt(scoreName1);

		GameObject textScore2 = GameObject.Find("ScoreAndroid");
		redScore = textScore2.GetComponent<Text>();
		scoreRed = PlayerPrefs.GetInt(scoreName2);

		GameObject textPlayer1 = GameObject.Find("NamePlayer1");
		namePlayer1 = textPlayer1.GetComponent<Text>();
		name1 = PlayerPrefs.GetString(yellowName);
		namePlayer1.text = name1;

		GameObject textPlayer2 = GameObject.Find("NamePlayer2");
		namePlayer2 = textPlayer2.GetComponent<Text>();
		name2 = PlayerPrefs.GetString(redName);
		namePlayer2.text = name2;


		GameObject player1Won = GameObject.Find("Name1Won");
		name1Won = player1Won.GetComponent<Text>();
		won1 = PlayerPrefs.GetString(yellowName);
		won2 = PlayerPrefs.GetString(redName);
		
		// Yellow is checked first, so if both movers report finished, the line names yellow.
		if (numScore && playerMoveYellow.finishYellow) {
			name1Won.text = won1 + " Won!";
		} else if(numScore && playerMoveRed.finishPlay) {
			name1Won.text = won2 + " Won!";  
		}


		

	}
	
	// Update is called once per frame
	void Update () {

		// numScore is cleared after the first increment, so the score rises once per scene load;
		// the score labels change only on that frame.
		if(numScore && playerMoveYellow.finishYellow)
		{

			scoreYellow++;

			PlayerPrefs.SetInt(scoreName1, scoreYellow);

			yellowScore.text = scoreYellow.ToString();
			redScore.text = scoreRed.ToString();

			numScore = false;
		}

		// Because the yellow block clears numScore, this block cannot also run on the same frame.
		if(numScore && playerMoveRed.finishPlay)
		{
			
			scoreRed++;

			PlayerPrefs.SetInt(scoreName2, scoreRed);

			yellowScore.text = scoreYellow.ToString();
			redScore.text = scoreRed.ToString();
			
			numScore = false;
		}

	}
}
