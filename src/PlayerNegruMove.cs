/*
 * Moves a pawn tile by tile along an ordered list, taking the roll from a RollDice located at
 * start. StartMovingPlayer enforces the entry rule and launches StartMoving, which waits and calls
 * Jump per pip. Trigger callbacks keep one direction flag and a danger flag current. isJumping
 * stays set until the walk finishes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PlayerNegruMove : MonoBehaviour
{
	public  int 						zaruri;
	bool 								isJumping;
	public  List <GameObject>			tiles;
	int 								tilesCurrentIndex;
	bool 								changeDirRight, changeDirDown, changeDirLeft, changeDirUp;
	public bool							activeDanger;
	public GameObject					audioStep;

	public		RollDice					myDice;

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
 		if (Input.GetKeyDown ((KeyCode.B))) {
		
		}

		if (Input.GetKeyDown ((KeyCode.A))) {
		 // Range with int bounds excludes the upper one, so this yields 1 to 6.
		 zaruri = UnityEngine.Random.Range(1,7);			
		}
		
	}


	public void StartMovingPlayer(){


    if (!isJumping) {
		   //Setting our boolean to true, if not possible to another jump during the current jump.
		   isJumping = true;
		   zaruri = myDice.myZar;
		   // The thrown value is saved here because zaruri is replaced by 1 when the pawn enters
		   // on a six.
		   copieMyZar = zaruri;
            
           //This is for the start point
           if (tilesCurrentIndex == 0 && zaruri == 6) {
			   // A pawn at index 0 enters only on a six, and that entry moves it one tile.
			   zaruri = 1;
    	 	   StartCoroutine (StartMoving ());
    	 	   // The coroutine's first action is a 0.4 s wait, so this placement happens before
    	 	   // any Jump.
    	 	   transform.position = new Vector2 (-4.234745f, -4.675766f);
           }
		   //These are all the other possibles situation 
 		   else if (tilesCurrentIndex > 0) {
               
               StartCoroutine (StartMoving ());
               
			   }
		   else{
		       print("Negrule Nu ai dat numarul 6");
			   isJumping = false;
		   }
		   

		}

	}


	IEnumerator StartMoving(){

		// Stops at the last tile: with 12 tiles, index 9 and a roll of 6, the pawn takes two steps
		// and rests on index 11.
		for (var i = 0; i < zaruri && tilesCurrentIndex < tiles.Count - 1; i++) {
			yield return new WaitForSeconds (.4f);
			Jump ();
		  
		}

		yield return new WaitForSeconds (1f);
		 if (copieMyZar < 6) {
			print ("E randul jucatorului Alb");
		}else{
			print("mai da odata");
		}

		// activeDanger is true only while the pawn still overlaps a danger tile after the pause;
		// then the pawn is sent to a fixed spot and index 0.
		if (activeDanger == true) {
			print ("now is stopping");

			transform.position = new Vector2 (-5.8f, 2f);
			tilesCurrentIndex = 0;
			
	}
		isJumping = false;

	}

	void Jump(){

	// Advances the index, then copies only the moving axis from the new tile, keeping the cross
	// coordinate and z; the triggers leave at most one direction set.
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
