using UnityEngine;


/// <summary>
/// Adds a PlayerMoveYellow at start and keeps a reference to it.
/// </summary>
public class PlayerYellowMove : MonoBehaviour
{


	//The var to move the player 
	public 		PlayerMoveYellow		movePlayer;
	
	 
	// Use this for initialization
	void Start ()
	{
        movePlayer = gameObject.AddComponent<PlayerMoveYellow>();
	
	}

	void Update(){

	}
}
