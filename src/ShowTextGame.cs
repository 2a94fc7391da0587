/*
 * Sets the message at the top of the board each frame from the flags that both movers expose,
 * using names from StoreInfoGame. When a turn changes, it also switches the yellow and red turn
 * lights.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShowTextGame : MonoBehaviour {
	
	private PlayerMoveRed playerMoveRed;
	private PlayerMoveYellow playerMoveYellow;
	private Text stringText;
	public GameObject yellowLight;
	public GameObject redLight;

	private StoreInfoGame namesInfo;
	private string startFirstName;
	
	// Use this for initialization
	void Start () {
		
		playerMoveRed = FindObjectOfType(typeof (PlayerMoveRed)) as PlayerMoveRed;
		playerMoveYellow = FindObjectOfType(typeof (PlayerMoveYellow)) as PlayerMoveYellow;

		namesInfo = FindObjectOfType (typeof (StoreInfoGame)) as StoreInfoGame;

		GameObject textObject = GameObject.Find("ShowTextTop");
		stringText = textObject.GetComponent<Text>();

		// Reading PlayerPrefs directly gives the name whether or not StoreInfoGame.Start has
		// already filled playerYellowName.
		startFirstName = PlayerPrefs.GetString(namesInfo.yellowName);
		stringText.text = startFirstName + " is your turn";
		
	}
	
	// Update is called once per frame
	void Update () {
		
	   // The chain is a priority order: yellow's events first, then red's, and only the first true
	   // flag is shown. Nothing clears the text, so it stays until another flag is true.
	   if(playerMoveYellow.stringTeleport)
		{
			stringText.text = namesInfo.playerYellowName + " won 6 steps forward";
		}else if(playerMoveYellow.stringDanger) 
		{
			stringText.text = namesInfo.playerYellowName + " return to base";
		}else if(playerMoveYellow.stringFreeze)
		{
			stringText.text = namesInfo.playerYellowName + " lose 6 steps backward";
		}else if(playerMoveYellow.stringPlayRed)
		{
			stringText.text = namesInfo.playerRedName + " is your turn";
			yellowLight.SetActive(false);
			redLight.SetActive(true);
		}else if(playerMoveRed.stringTeleport)
		{
			stringText.text = namesInfo.playerRedName + " won 6 steps forward";
		}else if(playerMoveRed.stringDanger) 
		{
			stringText.text = namesInfo.playerRedName + " return to base";
		}else if(playerMoveRed.stringFreeze)
		{
			stringText.text = namesInfo.playerRedName + " lose 6 steps backward";
		}else if(playerMoveRed.stringPlayYellow)
		{
			stringText.text = namesInfo.playerYellowName + " is your turn";
			yellowLight.SetActive(true);
			redLight.SetActive(false);
		}
		
		
	}
}
