/*
 * Button handlers that start a roll for one colour on the shared RollDices and hide that colour's
 * tap object; PlayerMoveRed.ChangePlayer shows yellow's again.
 */
using UnityEngine;

public class TapEvents : MonoBehaviour {

	public GameObject hideYellowTapEve;
	private RollDices rollDices;
	public GameObject hideRedTapEve;


	// Use this for initialization
	void Start () {
	
		rollDices = FindObjectOfType(typeof (RollDices)) as RollDices;

		if (Screen.height == 480) {
			print("Arata ceva");		
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void RollYellowDice()
	{
		rollDices.RollDiceYellow();
		hideYellowTapEve.SetActive (false);
	}

	public void RollRedDice()
	{
		rollDices.RollDiceRed();
		hideRedTapEve.SetActive (false);
	}
}
