using UnityEngine;


/// <summary>
/// Adds a PlayerControler at start and keeps a reference to it.
/// </summary>
public class PlayerYellowMove : MonoBehaviour
{


	//The var to move the player 
	public 		PlayerControler		movePlayer;
	
	 
	// Use this for initialization
	void Start ()
	{
        movePlayer = gameObject.AddComponent<PlayerControler>();
	
	}

	void Update(){

	}
}
