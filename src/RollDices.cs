/*
 * One die shared by both colours. RollDiceYellow and RollDiceRed, called from TapEvents, draw 1 to
 * 6 into myZar, push the body and start a coroutine for that colour. The coroutine shows the
 * rolling animation, sets the face, freezes the body, waits, then calls that colour's
 * StartMovingPlayer, which reads myZar. Both colours write the same myZar, so a roll made before
 * the previous move has read it replaces the value.
 */
using UnityEngine;
using System.Collections;

public class RollDices : MonoBehaviour {

	public int myZar;
	private Animator animator;
	public GameObject rollAudio;
	public ForceMode2D forceMode;
	public float forceAmount = 10.0f;
	private Rigidbody2D myBody;
	

	private PlayerMoveYellow movePlayerYellow;
	private PlayerMoveRed movePlayerRed;

	/// <summary>
	/// Public so PlayerMoveRed.ChangePlayer can tint this die yellow.
	/// </summary>
	public Renderer render;

	public GameObject showYellowTapEve;


	public bool changeDiceColor;

	
	
	// Use this for initialization
	void Start () {

	    myBody = GetComponent<Rigidbody2D>();
		animator = GetComponent<Animator>();

		animator.SetInteger("AnimState", 10);

		movePlayerYellow = FindObjectOfType(typeof (PlayerMoveYellow)) as PlayerMoveYellow;
		movePlayerRed = FindObjectOfType(typeof (PlayerMoveRed)) as PlayerMoveRed;

		render = gameObject.GetComponent<Renderer>();
	
	}
	
	// Update is called once per frame
	void Update () {
	
	
	}

	public void RollDiceYellow()
	{
		myBody.constraints = RigidbodyConstraints2D.None;
		
		// Upper bound is exclusive, giving 1 to 6.
		myZar = Random.Range(1, 7);

		myBody.AddForce(Random.onUnitSphere * forceAmount, forceMode);
		
		StartCoroutine(SelectNumYellow());
	}


	public void RollDiceRed()
	{
		myBody.constraints = RigidbodyConstraints2D.None;
		
		myZar = Random.Range(1, 7);
		
		myBody.AddForce(Random.onUnitSphere * forceAmount, forceMode);
		
		StartCoroutine(SelectNumRed());
	}

	/// <summary>
	/// About two seconds pass between the tap and the move: one second of rolling animation, then
	/// one second with the face shown.
	/// </summary>
	public IEnumerator SelectNumYellow()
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

		// FreezeAll holds the die where it landed; the next roll sets None before pushing it
		// again.
		myBody.constraints = RigidbodyConstraints2D.FreezeAll;

		yield return new WaitForSeconds(1f);
		
		
		movePlayerYellow.StartMovingPlayer();
		
		
		
	}

	/// <summary>
	/// Same timeline as SelectNumYellow, but it hands off to PlayerMoveRed.
	/// </summary>
	public IEnumerator SelectNumRed()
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
		
		yield return new WaitForSeconds(1f);
		
		
		movePlayerRed.StartMovingPlayer();
		
	}
}
