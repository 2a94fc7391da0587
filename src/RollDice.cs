/*
 * A single die that drives only the yellow player. RollMyDice, started by the M key or by a
 * caller, draws 1 to 6, unlocks and pushes the body, and hides stopYellowDiceTouch. SelectNum then
 * plays the roll sound, shows the rolling animation for a second, sets the animation to the rolled
 * face, freezes the body and starts yellow's move.
 */
using UnityEngine;
using System.Collections;

public class RollDice : MonoBehaviour {

	public int myZar;
	private Animator animator;
	public GameObject rollAudio;
	public ForceMode2D forceMode;
	public float forceAmount = 10.0f;
	private Rigidbody2D myBody;
	

	private PlayerMoveYellow movePlayerYellow;

	public GameObject stopYellowDiceTouch;
	
	private Renderer render;


	public bool changeDiceColor;

	
	
	// Use this for initialization
	void Start () {
	
		myBody = GetComponent<Rigidbody2D>();
		animator = GetComponent<Animator>();

		// AnimState is 10 at start, 0 while rolling, and 1 to 6 for the face shown.
		animator.SetInteger("AnimState", 10);

		movePlayerYellow = FindObjectOfType(typeof (PlayerMoveYellow)) as PlayerMoveYellow;

		render = gameObject.GetComponent<Renderer>();
	
	}
	
	// Update is called once per frame
	void Update () {
	
		if(Input.GetKeyDown(KeyCode.M))
		{
			
			RollMyDice();
			
		}
	
	}


	public void RollMyDice()
	{
		myBody.constraints = RigidbodyConstraints2D.None;
		
		// The int overload of Random.Range excludes its upper bound, so the roll is 1 to 6.
		myZar = Random.Range(1, 7);
		
		StartCoroutine(SelectNum());
		
		// onUnitSphere is a 3D vector; turning it into a Vector2 drops z, so the push is at most
		// forceAmount.
		myBody.AddForce(Random.onUnitSphere * forceAmount, forceMode);

		stopYellowDiceTouch.SetActive (false);



		
		if(changeDiceColor)
		{
			print ("culoare galbena");
			render.material.color = Color.yellow;
		}

	}


	public IEnumerator SelectNum()
	{
		
		Instantiate(rollAudio);
		
		animator.SetInteger("AnimState", 0);
		
		yield return new WaitForSeconds(1f);
		
		if(myZar == 1)
		{	
			
			animator.SetInteger("AnimState", 1);
			
		} else if(myZar ==2)
		{
			
			animator.SetInteger("AnimState", 2);
			
		}else if(myZar == 3)
		{
			
			animator.SetInteger("AnimState", 3);
			
		}else if(myZar == 4)
		{
			
			animator.SetInteger("AnimState", 4);
			
		}else if(myZar == 5)
		{
			
			animator.SetInteger("AnimState", 5);
			
		}else if(myZar == 6)
		{
			
			animator.SetInteger("AnimState", 6);
			
		}

		myBody.constraints = RigidbodyConstraints2D.FreezeAll;


		// Yellow's move starts as soon as the face is set, with no extra pause.
		movePlayerYellow.StartMovingPlayer();



	}
}
