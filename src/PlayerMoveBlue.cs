using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Pawn for the blue side; it moves one tile per die pip along the tiles list, and trigger tags on
/// tiles decide which axis each step follows.
/// </summary>
public class PlayerMoveBlue : MonoBehaviour
{
	public  int 						zaruri;
	bool 								isJumping;
	public List <GameObject>			tiles;
	int 								tilesCurrentIndex;
	bool 								changeDirRight, changeDirDown, changeDirLeft, changeDirUp;
	public bool							activeDanger;
	public GameObject					audioStep;
	public GameObject					startYellowDiceTouch;
	public RollDiceBlue					rollDiceBlue;

	public	int							copieMyZar;
	public  GameObject         		    startYelowLight;
	public  GameObject                  stopBlueLight;
	public		GameObject				startTile;
	public		GameObject				restartTile;
	public Renderer						hideDiceBlue;
	public Renderer						showDiceYellow;

	// Use this for initialization
	void Start ()
	{
		tilesCurrentIndex = 0;
		
		// It will find an object if its type has been attached to our gameObject                   

		 rollDiceBlue = (RollDiceBlue)FindObjectOfType(typeof(RollDiceBlue));	
		
	}
	
	// Update is called once per frame
	void Update () {	
		if (Input.GetKeyDown ((KeyCode.B))) {
		}

		if (Input.GetKeyDown ((KeyCode.A))) {
		 zaruri = UnityEngine.Random.Range(1,7);			
		}
		
	}


	/// <summary>
	/// Called by RollDiceBlue after the die animation settles; reads the die value, so it must run
	/// after myZar is set.
	/// </summary>
	public void StartMovingPlayer(){
    

    // Guard against starting a second walk while one is running; every branch that starts no
    // coroutine clears the flag again, and the walk clears it when it ends.
    if (!isJumping) {
		   //Setting our boolean to true, if not possible to another jump during the current jump.
		   isJumping = true;
		   zaruri = rollDiceBlue.myZar;
		   copieMyZar = zaruri;
		   print(zaruri);
            
           //This is for the start point
           if (tilesCurrentIndex == 0 && zaruri == 6) {
			   zaruri = 1;
    	 	   StartCoroutine (StartMoving ());
				  transform.position = new Vector2(startTile.transform.position.x,
					startTile.transform.position.y);
           }
		   //These are all the other possibles situation 
 		   else if (tilesCurrentIndex > 0) {
               
               StartCoroutine (StartMoving ());
               
			   }
		   else{
		       print("Negrule Nu ai dat numarul 6");
			   	startYellowDiceTouch.SetActive(true);
                 	hideDiceBlue.enabled = false;
					showDiceYellow.enabled  = true;
			   isJumping = false;
		   }
		}

	}

	/// <summary>
	/// Steps once per pip, 0.4 s apart, so a roll of 4 takes 1.6 s before the pause and turn
	/// handoff; the walk stops at the last tile, and a six keeps the turn.
	/// </summary>
	IEnumerator StartMoving(){

		for (var i = 0; i < zaruri && tilesCurrentIndex < tiles.Count - 1; i++) {
			yield return new WaitForSeconds (.4f);
			Jump ();
		  
		}

		yield return new WaitForSeconds (1f);

		if (copieMyZar < 6) {
			hideDiceBlue.enabled = false;
					showDiceYellow.enabled  = true;
				   startYellowDiceTouch.SetActive(true);
			print ("E randul jucatorului Alb");
		}else{
			print("mai da odata");
		}

		// Landing on a danger tile sends the pawn back to restartTile and index 0, so the next
		// move again needs a six.
		if (activeDanger == true) {
			print ("now is stopping");

			transform.position = new Vector2(restartTile.transform.position.x, restartTile.transform.position.y);
			tilesCurrentIndex = 0;
			
	}
		isJumping = false;

	}

	/// <summary>
	/// Advances one index; moves only along the axis of the current direction flag, so the tile's
	/// other coordinate is ignored.
	/// </summary>
	void Jump(){

	tilesCurrentIndex++;

	// Throws past the last entry in tiles, so StartMoving ends the walk there.
	GameObject tile = tiles[tilesCurrentIndex];

	if(changeDirUp == true){
		transform.position = new Vector3(transform.position.x, tile.transform.position.y, transform.position.z);
	 }

	else if(changeDirRight == true){
		transform.position = new Vector3(tile.transform.position.x, transform.position.y, transform.position.z);
	 }

	 else if(changeDirLeft == true){
		transform.position = new Vector3(tile.transform.position.x, transform.position.y, transform.position.z);
	 }

	 else if(changeDirDown == true){
		transform.position = new Vector3(transform.position.x, tile.transform.position.y, transform.position.z);
	 }

}

	/// <summary>
	/// Direction tags are mutually exclusive: each one clears the other three so Jump picks exactly
	/// one axis.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other){
		GameObject tile = other.gameObject;

			if(tile.tag == "RightDir"){
			changeDirRight = true;
			changeDirDown = false;
			changeDirLeft = false;
			changeDirUp = false;
			}

			if(tile.tag == "DownDir"){
				changeDirDown = true;
				changeDirRight = false;
				changeDirLeft = false;
				changeDirUp = false;
			}

			if(tile.tag == "LeftDir"){
				changeDirLeft = true;
				changeDirDown = false;
				changeDirRight = false;
				changeDirUp = false;
			}

			if(tile.tag == "UpDir"){
			changeDirUp = true;
			changeDirRight = false;
			changeDirDown = false;
			changeDirLeft = false;
		    }

			if(tile.tag == "AudioTrigger"){
			Instantiate(audioStep);
		}

		if(tile.tag == "danger"){
			activeDanger = true;
		}
		
	}


	/// <summary>
	/// Leaving a danger tile while still walking clears the flag, so only the tile stopped on
	/// counts.
	/// </summary>
	void OnTriggerExit2D(Collider2D other){
		GameObject tile = other.gameObject;
		if(tile.tag == "danger"){
			activeDanger = false;
	}
}
}
