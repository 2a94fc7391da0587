using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Yellow pawn for the single-player race against the red die, with teleport, freeze and danger
/// squares.
/// </summary>
public class PlayerMoveYellow : MonoBehaviour
{
	public  int 						zaruri;
	bool 								isJumping;
	public  List <GameObject>			tiles;
	public int 							tilesCurrentIndex;
	bool 								changeDirRight, changeDirDown, changeDirLeft, changeDirUp;
	 bool 								activeDanger;
	public		GameObject				audioStep;
	public		GameObject				dangerAudio;
	public		GameObject				teleportAudio;
	public		GameObject				freezeAudio;
	RollDices							rollDices;

	public	int							copieMyZar;

	public		GameObject				startTile;
	public		GameObject				restartTile;
	public		GameObject				showRedTapEve;
 bool 								bonusTeleport, freeze, freezeStepBack;
	public GameObject 					endGame;
	public bool							stringTeleport;
	public bool							stringFreeze;
	public bool							stringDanger;
	public bool 						stringPlayRed;
	public bool 						finishYellow;
	public bool 						activateMultiplayer;
	/// <summary>
	/// Five indices near the finish; from the index at position k only rolls of at most 5-k move,
	/// e.g. at finalTileIndex[2] a roll above 3 would overshoot and passes the turn.
	/// </summary>
	public int[]						finalTileIndex;
	
	 void Start ()
	{
		tilesCurrentIndex = 0;

		// It will find an object if its type has been attached to our gameObject                   

		 rollDices = (RollDices)FindObjectOfType(typeof(RollDices));	
		
	}
	
	void Update () {	
		}


	public void StartMovingPlayer(){
	zaruri = rollDices.myZar;


    if (!isJumping) {
		   //Setting our boolean to true, if not possible to another jump during the current jump.
		   isJumping = true;
           
           //This is for the start point
           if (tilesCurrentIndex == 0 && zaruri <= 6) {
			   transform.position = new Vector2(startTile.transform.position.x,
					startTile.transform.position.y);


			   	// Started by name, so the method must keep this exact name.
			   	StartCoroutine ("StartMoving");
    	 	   
           }
		   else if(tilesCurrentIndex == finalTileIndex[0] && zaruri > 5){
			         // Too-high roll near the finish: the pawn stays and the turn goes to red
			         // without moving.
			         StartCoroutine(ChangePlayer());
					isJumping = false;
		   }
		   else if(tilesCurrentIndex == finalTileIndex[1] && zaruri > 4){
			         StartCoroutine(ChangePlayer());
					isJumping = false;
		   }
		   else if(tilesCurrentIndex == finalTileIndex[2] && zaruri > 3){
			         StartCoroutine(ChangePlayer());
					isJumping = false;
		   }
		   else if(tilesCurrentIndex == finalTileIndex[3] && zaruri > 2){
			         StartCoroutine(ChangePlayer());
					isJumping = false;
		   }
		   else if(tilesCurrentIndex == finalTileIndex[4] && zaruri > 1 ){
			         StartCoroutine(ChangePlayer());
					isJumping = false;
		   }
           
		   //These are all the other possibles situation 
 		   else if (tilesCurrentIndex > 0) {
              StartCoroutine ("StartMoving");
		   }
		   
		}
	}
	
	/// <summary>
	/// Order matters: normal steps, then teleport, then freeze, then danger, and only then the turn
	/// change.
	/// </summary>
	IEnumerator StartMoving(){

		for (var i = 0; i < zaruri; i++) {
			yield return new WaitForSeconds (.4f);
			Jump ();
		  
		}

		yield return new WaitForSeconds(1f);

		// bonus step

		if (bonusTeleport == true) {
		  Instantiate(teleportAudio);
		  //This is a string that will appear in animation
		  stringTeleport = true;

			for (var t = 0; t < 6; t++) {
			yield return new WaitForSeconds (.4f);
			Jump ();
		  
		}
		  yield return new WaitForSeconds(.5f);
		  bonusTeleport = false;
		  stringTeleport = false;
	}
	
		// Freeze walks six steps back; freezeStepBack tells BackJump which axis rules to use.
		if (freeze == true) {
		  //Sound option
		  Instantiate(freezeAudio);

		  //This is a string that will show in animation 
		  stringFreeze = true;

		  //The bool freezeKnow the Player to go back 
		  freezeStepBack = true;

			for (var f = 0; f < 6; f++) {
			yield return new WaitForSeconds (.4f);
			BackJump ();
		  
		}
		yield return new WaitForSeconds(.5f);
		  freeze = false;

		  
		   freezeStepBack = false;
		  stringFreeze = false;
	   } 

		// Danger resets to restartTile after a half-second pause so the animation string can show.
		if (activeDanger == true) {

			Instantiate(dangerAudio);
			stringDanger = true;

			yield return new WaitForSeconds(.5f);
			tilesCurrentIndex = 0;
			
				transform.position = new Vector2(restartTile.transform.position.x, restartTile.transform.position.y);
			
			stringDanger = false;
			
	}
	 	
	  // Always hands the turn to red once the move, including any bonus or penalty, has finished.
	  StartCoroutine(ChangePlayer());

	}

	/// <summary>
	/// Without multiplayer red rolls automatically after 0.5 s; with it, a tap prompt is shown
	/// instead.
	/// </summary>
	IEnumerator ChangePlayer()
	{
		rollDices.render.material.color = Color.red;
		  stringPlayRed = true;
		  if(activateMultiplayer == false){
		  yield return new WaitForSeconds(.5f);
		  
		   rollDices.RollDiceRed();
		  }
		  else if(activateMultiplayer == true){

		  showRedTapEve.SetActive(true);
		  yield return new WaitForSeconds(.5f);
		  }
		   stringPlayRed = false;
	}



	void Jump(){

	tilesCurrentIndex++;

	GameObject tile = tiles[tilesCurrentIndex];

	if(changeDirUp || changeDirDown ==true){
		transform.position = new Vector2(transform.position.x, tile.transform.position.y);
	 }

	 else if(changeDirRight || changeDirLeft == true){
		transform.position = new Vector2(tile.transform.position.x, transform.position.y);
	 }

		isJumping = false;

	}

	// freeze step back
		void BackJump(){

	// Index goes down; throws if a freeze steps back past the first tile.
	tilesCurrentIndex--;

	GameObject tile = tiles[tilesCurrentIndex];

	if(freezeStepBack == true && changeDirUp || freezeStepBack == true && changeDirDown ==true){
		transform.position = new Vector2(transform.position.x, tile.transform.position.y);
	 }

	 else if(freezeStepBack == true && changeDirRight ||  freezeStepBack == true && changeDirLeft == true){
		transform.position = new Vector2(tile.transform.position.x, transform.position.y);
	 }

// This second block then also aligns the cross axis, so after both the pawn sits on the tile.
if(changeDirUp || changeDirDown ==true){
		transform.position = new Vector2(tile.transform.position.x, transform.position.y);
	 }

	 else if(changeDirRight || changeDirLeft == true){
		transform.position = new Vector2(transform.position.x, tile.transform.position.y);
	 }

	// Stepping back past a corner would keep the direction of the segment after it: take the
	// direction from this tile to the next, so the next Jump moves along the right axis.
	Vector3 next = tiles[tilesCurrentIndex + 1].transform.position;
	changeDirRight = next.x > tile.transform.position.x;
	changeDirLeft = next.x < tile.transform.position.x;
	changeDirUp = next.y > tile.transform.position.y;
	changeDirDown = next.y < tile.transform.position.y;

		isJumping = false;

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
				changeDirRight = false;
				changeDirDown = false;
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

		if(tile.tag == "teleport"){
			bonusTeleport = true;
		}

		if(tile.tag == "freeze"){
			freeze = true;
		}
		// Reaching the finish shows the end screen and stops game time, which also halts
		// WaitForSeconds coroutines.
		if(tile.tag == "Finish")
		{
			endGame.SetActive(true);
			Time.timeScale = 0;
			finishYellow = true;
			
		}
		if(tile.tag == "num4")
		{
		}
		
	}


	/// <summary>
	/// Clearing special flags on exit means only the tile stopped on triggers its effect.
	/// </summary>
	void OnTriggerExit2D(Collider2D other){
		GameObject tile = other.gameObject;
		if(tile.tag == "danger"){
			activeDanger = false;
		}
		if(tile.tag == "freeze"){
			freeze = false;
		}
		if(tile.tag == "teleport"){
			bonusTeleport = false;
		}
}
}
