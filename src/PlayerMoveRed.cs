/*
 * Moves the red token along the ordered tiles list by the roll read from RollDices, one tile every
 * 0.4 seconds, then gives the turn to yellow. StartMovingPlayer chooses between entering the
 * board, passing the turn when the roll is too big near the end, or stepping. StartMoving makes
 * the steps, then runs any teleport, freeze or danger effect flagged by trigger colliders, and
 * finally calls ChangePlayer. Tagged direction triggers set which axis each Jump moves along, and
 * the public string flags stay true for short waits so ShowTextGame can poll them.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PlayerMoveRed : MonoBehaviour {

	
	/// <summary>
	/// Copy of RollDices.myZar taken when a move starts; it sets how many times StartMoving calls
	/// Jump.
	/// </summary>
	public int zaruri;
	private bool isJumping;

	public List<GameObject> tiles;
	/// <summary>
	/// Index in tiles of the tile the token stands on; 0 means not yet on the board, and a danger
	/// tile sets it back to 0.
	/// </summary>
	private int tilesCurrentIndex;

	/// <summary>
	/// A direction trigger sets one of these four and clears the other three; BackJump recomputes
	/// all four from tile positions.
	/// </summary>
	private bool changeDirRight;
	private bool changeDirDown;
	private bool changeDirLeft;
	private bool changeDirUp;
	private bool activeDanger;

	public GameObject audioStep;
	public GameObject dangerAudio;
	public GameObject teleportAudio;
	public GameObject freezeAudio;
	public RollDices rollDices;

	public int copieMyZar;
	public GameObject startTile;
	public GameObject restartTile;

	public GameObject showYellowTapEve;
	public GameObject hideRedTapEve;

	/// <summary>
	/// Set by OnTriggerEnter2D and cleared by OnTriggerExit2D or after StartMoving has run the
	/// effect.
	/// </summary>
	private bool bonusTeleport;
	private bool freeze;
	private bool freezeStepBack;

	public GameObject endGame;


	public bool stringTeleport;
	public bool stringFreeze;
	public bool stringDanger;
	public bool stringPlayYellow;
	public bool finishPlay;

	/// <summary>
	/// Five tile indices near the end. At finalTileIndex[k] a roll above 5 minus k passes the turn
	/// without moving: at finalTileIndex[2] a 4, 5 or 6 passes, while a 3 moves three tiles.
	/// </summary>
	public int[] finalTileIndex;
	

	// Use this for initialization
	void Start () {
	
		tilesCurrentIndex = 0;
		rollDices = FindObjectOfType (typeof (RollDices)) as RollDices;
	
	}
	
	// Update is called once per frame
	void Update () {

	
	}

	/// <summary>
	/// isJumping blocks a second call only until the first Jump, or the pass branch, clears it
	/// again.
	/// </summary>
	public void StartMovingPlayer()
	{

		zaruri = rollDices.myZar;
		

		if(!isJumping) {

			isJumping = true;

			// From index 0 the token is first put on startTile, and StartMoving steps on from
			// there, so a roll of 3 ends on tiles[3].
			if(tilesCurrentIndex==0 && zaruri > 0)
			{

			    	transform.position = new Vector2(startTile.transform.position.x, startTile.transform.position.y);

			    	StartCoroutine(StartMoving());
			}
			else if(tilesCurrentIndex==finalTileIndex[0] && zaruri > 5) {
				StartCoroutine(ChangePlayer());
				isJumping = false;				
			} 

			else if(tilesCurrentIndex==finalTileIndex[1] && zaruri > 4) {
				StartCoroutine(ChangePlayer());
				isJumping = false;
			}

			else if(tilesCurrentIndex==finalTileIndex[2] && zaruri > 3) {
				StartCoroutine(ChangePlayer());
				isJumping = false;
			}

			else if(tilesCurrentIndex==finalTileIndex[3] && zaruri > 2) {
				StartCoroutine(ChangePlayer());
				isJumping = false;
			}

			else if(tilesCurrentIndex==finalTileIndex[4] && zaruri > 1) {
				StartCoroutine(ChangePlayer());
				isJumping = false;
			}

			else if(tilesCurrentIndex > 0){

			    StartCoroutine(StartMoving());
			   
			}
		}
	}

	/// <summary>
	/// Runs the rolled steps, then the effects in a fixed order: teleport (six forward Jumps),
	/// freeze (six BackJumps) and danger (back to restartTile). A flag set by a trigger during one
	/// effect is still read by the checks after it.
	/// </summary>
	private IEnumerator StartMoving()
	{
	 
		for(int i = 0; i < zaruri; i++) {

			yield return new WaitForSeconds(0.4f);

			Jump();
		}

		// This pause lets trigger callbacks for the landing tile set bonusTeleport, freeze or
		// activeDanger before they are read below.
		yield return new WaitForSeconds(1f);

		if (bonusTeleport) 
		{
			Instantiate (teleportAudio);
			stringTeleport = true;
			for (int t = 0; t < 6; t++) {

				yield return new WaitForSeconds (0.4f);

				Jump ();

			}
			yield return new WaitForSeconds (0.5f);

			// Clearing the flag here makes the effect run once, even if the token is still inside
			// that tile's trigger.
			bonusTeleport = false;
			stringTeleport = false;

		}
		
		if (freeze) {
			Instantiate (freezeAudio);
			stringFreeze = true;
			// Makes the first block in BackJump run, so each backward step reaches the exact tile
			// position.
			freezeStepBack = true;
			for (int f = 0; f < 6; f++) {

				yield return new WaitForSeconds (0.4f);

				BackJump ();

			}

			yield return new WaitForSeconds (0.5f);

			freeze = false;
			freezeStepBack = false;
			stringFreeze = false;
		}
		
		if (activeDanger) {

			Instantiate(dangerAudio);
			stringDanger = true;

		    yield return new WaitForSeconds (0.5f);

		    // With the index at 0, the next StartMovingPlayer takes the entry branch and puts the
		    // token on startTile again.
		    tilesCurrentIndex = 0;
		    transform.position = new Vector2 (restartTile.transform.position.x, restartTile.transform.position.y);
			stringDanger = false;

		}
		

		StartCoroutine(ChangePlayer());
	} 

	/// <summary>
	/// Shows yellow's tap object, hides red's, and tints the shared die yellow; stringPlayYellow
	/// stays true for 0.5 seconds so the turn message can be shown.
	/// </summary>
	private IEnumerator ChangePlayer()
	{

		showYellowTapEve.SetActive (true);
		hideRedTapEve.SetActive (false);

		rollDices.render.material.color = Color.yellow;
		stringPlayYellow = true;
		yield return new WaitForSeconds(0.5f);
		stringPlayYellow = false;

	}
	
	
	
	/// <summary>
	/// Moves along one axis only, keeping the other coordinate, using the direction set by the last
	/// direction trigger or BackJump; with no direction set yet, only the index changes.
	/// </summary>
	private void Jump()
	{
		// The index must stay below tiles.Count, which the finalTileIndex checks in
		// StartMovingPlayer are there to limit.
		tilesCurrentIndex++;
		
		GameObject t = tiles[tilesCurrentIndex];
		
			if(changeDirUp || changeDirDown)
			{
				transform.position = new Vector2 (transform.position.x, t.transform.position.y);
			}
			else if(changeDirRight || changeDirLeft)
			{
				transform.position = new Vector2 (t.transform.position.x, transform.position.y);
			}
		    
		isJumping = false;
			
	}

	private void BackJump()
	{
		tilesCurrentIndex--;
		
		GameObject t = tiles[tilesCurrentIndex];
		
		// With freezeStepBack set, this block moves along the direction axis and the next block
		// then sets the other coordinate, so the token ends exactly on tile t.
		if(freezeStepBack && changeDirUp || freezeStepBack && changeDirDown)
		{
			transform.position = new Vector2 (transform.position.x, t.transform.position.y);
		}
		else if(freezeStepBack && changeDirRight || freezeStepBack && changeDirLeft)
		{
			transform.position = new Vector2 (t.transform.position.x, transform.position.y);
		}
		
		if(changeDirUp || changeDirDown)
		{
			transform.position = new Vector2 (t.transform.position.x, transform.position.y);
		}
		else if(changeDirRight || changeDirLeft)
		{
			transform.position = new Vector2 (transform.position.x, t.transform.position.y);
		}

		// Stepping back past a corner would keep the direction of the segment after it: take the
		// direction from this tile to the next, so the next Jump moves along the right axis.
		Vector3 next = tiles[tilesCurrentIndex + 1].transform.position;
		changeDirRight = next.x > t.transform.position.x;
		changeDirLeft = next.x < t.transform.position.x;
		changeDirUp = next.y > t.transform.position.y;
		changeDirDown = next.y < t.transform.position.y;

		isJumping = false;

	}

	/// <summary>
	/// Each tag is tested on its own, so one collider acts only through the tag it carries.
	/// </summary>
	private void OnTriggerEnter2D(Collider2D other)
	{

		GameObject tile = other.gameObject;

		if(tile.tag == "RightDir")
		{
			changeDirRight = true;
			changeDirDown = false;
			changeDirLeft = false;
			changeDirUp = false;
		}

		if(tile.tag == "DownDir")
		{
			changeDirDown = true;
			changeDirRight = false;
			changeDirLeft = false;
			changeDirUp = false;
		}


		if(tile.tag == "LeftDir")
		{	
			changeDirLeft = true;
			changeDirRight = false;
			changeDirDown = false;
			changeDirUp = false;
		}

		if(tile.tag == "UpDir")
		{
			changeDirUp = true;
			changeDirRight = false;
			changeDirDown = false;
			changeDirLeft = false;
		}
		
		if(tile.tag == "AudioTrigger")
		{
			Instantiate(audioStep);
		}

		if(tile.tag == "danger")
		{

			activeDanger = true;

		}
		
		if(tile.tag == "teleport")
		{

			bonusTeleport = true;

		}

		if(tile.tag == "freeze")
		{

			freeze = true;

		}

		if(tile.tag == "Finish")
		{
			endGame.SetActive(true);
			// A timeScale of 0 stops every WaitForSeconds, which halts any running move;
			// TouchImputs sets it back to 1 before loading a scene.
			Time.timeScale = 0;
			finishPlay = true;
			
		}

		
	}

	/// <summary>
	/// Effects count only while the token is still on the tile when StartMoving checks, one second
	/// after the last step.
	/// </summary>
	private void OnTriggerExit2D(Collider2D other)
	{
		GameObject tile = other.gameObject;
		
		if(tile.tag == "danger")
		{
			
			activeDanger = false;

		}
		
		if(tile.tag == "freeze")
		{
			
			freeze = false;
			
		}
		
		if(tile.tag == "teleport")
		{
			
			bonusTeleport = false;
			
		}
	}

}
