/*
 * Reads the two player names from PlayerPrefs, under the keys held in yellowName and redName, into
 * public fields that ShowTextGame reads. It also writes them to the PlayerName1 and PlayerName2
 * labels. A missing key gives an empty name.
 */
using UnityEngine;
using UnityEngine.UI;

public class StoreInfoGame : MonoBehaviour {

	public string playerYellowName;
	public string playerRedName;

	private Text getPlayerYellowName;
	private Text getPlayerRedName;

	public string yellowName;
	public string redName;

	// Use this for initialization
	void Start () {

		GameObject Player1 = GameObject.Find("PlayerName1");
		getPlayerYellowName = Player1.GetComponent<Text>();

		GameObject Player2 = GameObject.Find("PlayerName2");
		getPlayerRedName = Player2.GetComponent<Text>();

		playerYellowName = PlayerPrefs.GetString(yellowName);
		getPlayerYellowName.text = playerYellowName;

		playerRedName = PlayerPrefs.GetString(redName);
		getPlayerRedName.text = playerRedName;

	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
