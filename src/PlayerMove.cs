/*
 * Walks a pawn along an ordered list of tiles, one step per die pip, with the roll read from a
 * RollDice found at start. StartMovingPlayer applies the entry rule and starts StartMoving, which
 * calls Jump once per step. Tile triggers set the direction flags that Jump follows and the danger
 * flag that is checked after the walk. isJumping blocks a second walk while one runs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PlayerMove : MonoBehaviour
{
	public  int 						zaruri;
	bool 								isJumping;
	public  List <GameObject>			tiles;
	int 								tilesCurrentIndex;
	bool 								changeDirRight, changeDirDown, changeDirLeft, changeDirUp;
	public bool							activeDanger;
	public GameObject					audioStep;

	public		RollDice					myDice;

	/// <summary>
	/// Roll as thrown, kept because zaruri becomes 1 when the pawn enters on a six.
	/// </summary>
	public	int							copieMyZar;
	
	// Use this for initialization
	void Start ()
	{
		tilesCurrentIndex = 0;
		
		// It will find an object if its type has been attached to our gameObject                   

		 myDice = (RollDice)FindObjectOfType(typeof(RollDice));	
		
	}
	
	// Update is called once per frame
	void Update () {	
 		if (Input.GetKeyDown ((KeyCode.Space))) {
		
		}

		if (Input.GetKeyDown ((KeyCode.A))) {
		 		
		}
		
	}


	public void StartMovingPlayer(){


    if (!isJumping) {
		   //Setting our boolean to true, if not possible to another jump during the current jump.
		   isJumping = true;
		   zaruri = myDice.myZar;
		   copieMyZar = zaruri;
            
           //This is for the start point
           if (tilesCurrentIndex == 0 && zaruri == 6) {
			   // Off the board only a six lets the pawn in, and entering counts as a single step.
			   zaruri = 1;
    	 	   StartCoroutine (StartMoving ());
    	 	   // This is set after the coroutine starts but still lands first, since the walk
    	 	   // waits 0.4 s before its first Jump.
    	 	   transform.position = new Vector2 (-4.234745f, -4.675766f);
           }
		   //These are all the other possibles situation 
 		   else if (tilesCurrentIndex > 0) {
               
               StartCoroutine (StartMoving ());
               
			   }
		   else{
		       print("Albule Nu ai dat numarul 6");
			   isJumping = false;
		   }
		   

		}

	}


	IEnumerator StartMoving(){

		// The second bound stops at the last tile: with 10 tiles, index 7 and a roll of 5, only
		// two steps are taken.
		for (var i = 0; i < zaruri && tilesCurrentIndex < tiles.Count - 1; i++) {
			yield return new WaitForSeconds (.4f);
			Jump ();
		  
		}

		yield return new WaitForSeconds (1f);
		 if (copieMyZar < 6) {
			print ("E randul jucatorului Negru");
		}else{
			print("mai da odata");
		}

		// Trigger exit clears activeDanger, so it reflects the tile the pawn rests on; landing on
		// one sends the pawn to a fixed spot at index 0.
		if (activeDanger == true) {
			print ("now is stopping");

			transform.position = new Vector2 (-5.8f, 2f);
			tilesCurrentIndex = 0;
			
	}
		isJumping = false;

	}

	void Jump(){

	// Only the axis of the current direction changes; the other coordinate and z are kept, and the
	// trigger callbacks leave at most one flag set.
	tilesCurrentIndex++;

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


	void OnTriggerExit2D(Collider2D other){
		GameObject tile = other.gameObject;
		if(tile.tag == "danger"){
			activeDanger = false;
	}
}
}
