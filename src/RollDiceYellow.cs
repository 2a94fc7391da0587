/*
 * Rolls a value from 1 to 6 on the M key or through RollMyDice, pushes the unfrozen body with a
 * random force, plays a sound and hides stopYellowDiceTouch. After one second SelectNum sets
 * AnimState to the rolled value, freezes the body and calls StartMovingPlayer on the
 * PlayerMoveYellow found at start.
 */
using UnityEngine;
using System.Collections;

 

public class RollDiceYellow : MonoBehaviour {
	
	 public int myZar;

	 			Animator				animator; 
	 public 		   float  forceAmount  = 10;
	 public 		   GameObject  rollAudio;
     public		ForceMode2D		forceMode;
			Rigidbody2D			myBody;	

	public PlayerMoveYellow			movePlayerYellow;
	public GameObject				stopYellowDiceTouch;
	
	void Start(){

		 myBody = GetComponent < Rigidbody2D> ();
		 animator = GetComponent<Animator> ();

		 animator.SetInteger("AnimState", 10);

		// It will find an object if its type has been attached to our gameObject                   
		
		 movePlayerYellow = (PlayerMoveYellow)FindObjectOfType(typeof(PlayerMoveYellow));	

	}
	
	void Update(){
      if(Input.GetKeyDown(KeyCode.M)){
        
         RollMyDice();
         
      }
    }


   public void 	RollMyDice(){
	 myBody.constraints = RigidbodyConstraints2D.None;

      // Int Range excludes its upper bound, giving 1 to 6; AnimState later takes this same number.
      myZar = UnityEngine.Random.Range(1,7);
	  StartCoroutine(SelectNum());

      // onUnitSphere is 3D; converting it to Vector2 drops z, so the push is at most forceAmount.
      myBody.AddForce(UnityEngine.Random.onUnitSphere *forceAmount, forceMode);
	  stopYellowDiceTouch.SetActive(false);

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
 
		// The body stays frozen from here until the next RollMyDice lifts the constraints.
		myBody.constraints = RigidbodyConstraints2D.FreezeAll ;
		movePlayerYellow.StartMovingPlayer();

   }
}
