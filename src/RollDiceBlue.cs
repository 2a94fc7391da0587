/*
 * Rolls a value from 1 to 6 on the M key or through RollMyDice, then pushes the unfrozen body with
 * a random force and plays a sound. After one second it shows the face through AnimState, freezes
 * the body and hands off to the PlayerMoveBlue found at start, which reads myZar.
 */
using UnityEngine;
using System.Collections;

 

public class RollDiceBlue : MonoBehaviour {
	
	 public int myZar;

	 			Animator				animator; 
	 public 		   float  forceAmount  = 10;
	 public 		   GameObject  rollAudio;
     public		ForceMode2D		forceMode;
			Rigidbody2D			myBody;	

	public PlayerMoveBlue			movePlayerBlue;

	 
	
	void Start(){

		 myBody = GetComponent < Rigidbody2D> ();
		 animator = GetComponent<Animator> ();

		 animator.SetInteger("AnimState", 10);

		// It will find an object if its type has been attached to our gameObject                   
		
		 movePlayerBlue = (PlayerMoveBlue)FindObjectOfType(typeof(PlayerMoveBlue));	

	}
	
	void Update(){
      if(Input.GetKeyDown(KeyCode.M)){
        
         RollMyDice();
         
      }
    }
   
   public void 	RollMyDice(){
	 myBody.constraints = RigidbodyConstraints2D.None;

      // This is set before SelectNum starts, and the mover reads it only after the one-second
      // wait.
      myZar = UnityEngine.Random.Range(1,7);
	  StartCoroutine(SelectNum());

      // onUnitSphere is 3D; converting it to Vector2 drops z, so the push is at most forceAmount.
      myBody.AddForce(UnityEngine.Random.onUnitSphere *forceAmount, forceMode);

	  if(myZar < 6)
	  {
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
		}else if(myZar == 2){
         
		 animator.SetInteger("AnimState", 2);
		
		}else if(myZar == 3){
         
		 animator.SetInteger("AnimState", 3);
		}else if(myZar == 4){
         
		 animator.SetInteger("AnimState", 4);
		}else if(myZar == 5){
         
		 animator.SetInteger("AnimState", 5);
		}else if(myZar == 6){
         
		 animator.SetInteger("AnimState", 6);
		}
 
		myBody.constraints = RigidbodyConstraints2D.FreezeAll ;
		movePlayerBlue.StartMovingPlayer();

   }
}
