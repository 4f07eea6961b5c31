/*
 * Runs an opponent racer that drives along its parent's forward axis, speeding up on a banded
 * curve while play is allowed. Bullets wear down its life until it blows up. Touching the player
 * crashes the player, or, when the player's shield is up, destroys the opponent for points. The
 * player and creator objects are looked up by name after a short delay at start.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Challenger : MonoBehaviour {
	public GameObject effect_explosion;
	public GameObject effect_score;
	public GameObject player;
	public GameObject challenger;
	public GameObject challenger_creator;
	public bool exploded;
	public int life;
	private float speed;
	private float speed_max;
	public float speed_show;
	
	public Challenger(){
		life = 10;
		speed = 30f;
		speed_max = 80f;
	}
	
	// Use this for initialization
	IEnumerator  Start () {
		// After the 0.2 second wait, Start finds objects by name and resets state. The cap between
		// the two slowest bands becomes the level plus 130, so level 3 gives 133.
		yield return new WaitForSeconds (0.2f);
		challenger_creator  = GameObject.Find("Challenger_Creator");
		player  = GameObject.Find("Player");
		life = 10;
		speed = 30f;
		exploded = false;	
			speed_max = Controller.level + 130;
	}
	
	// Update is called once per frame
	void  Update (){
		speed_show = speed;
		
		transform.parent.transform.Translate(0, 0, speed*Time.deltaTime);
		
		if(transform.parent.transform.position.y < 1.06f){
			transform.parent.transform.position = new Vector3(transform.parent.transform.position.x,1.06f,transform.parent.transform.position.z);
		}
		
		// Gain falls off by band: 10 per second below 80, then 6 up to 100, 2 up to 120, 1 up to
		// speed_max, and 0.2 beyond it, so speed keeps creeping up.
		if(Controller.can_play){
			if(speed < 60) speed += 10*Time.deltaTime;
			if(speed >= 60 && speed < 80) speed += 10*Time.deltaTime;
			if(speed >= 80 && speed < 100) speed += 6*Time.deltaTime;
			if(speed >= 100 && speed < 120) speed += 2*Time.deltaTime;
			if(speed >= 120 && speed < speed_max) speed += 1*Time.deltaTime;
			if(speed >= speed_max) speed += .2f*Time.deltaTime;
		}
	  
	}
	
	IEnumerator OnTriggerEnter(Collider other){
	  
	  if(Controller.can_play){
			  
		  if(other.transform.name == "bullet"){
			// Each bullet removes one life, so ten hits destroy it from the start value of 10. The
			// last hit sets exploded first, so later bullets cannot call Crash again.
			if(life > 1){
			 life--;
			 Destroy(other.gameObject);
			 yield return new WaitForSeconds(0.02f);
			}else if(life <= 1 && !exploded){
				exploded = true;
			   Destroy(other.gameObject);
			   
			   Crash();
			}
		  }
		  
		  if(other.transform.name == "Player" && !exploded){
			 if(!Player.shield){
				 other.SendMessage("Crash",SendMessageOptions.DontRequireReceiver);
			}else{
				exploded = true;
				GameObject effect_explosion_obj = Object.Instantiate(effect_explosion);
				effect_explosion_obj.transform.position = transform.parent.transform.position;
				effect_explosion_obj.transform.parent = transform.parent.transform;
				
				Score_Controller.score += 100;
				Instantiate(effect_score);
			}
		  }
	   }
	}
	
	/// <summary>
	/// Frees the parent's rigidbody and launches it upward, adds 100 points, stops forward speed
	/// and sends Finish to the player.
	/// </summary>
	public virtual void  Crash (){
		
		transform.parent.GetComponent<Rigidbody>().isKinematic = false;
		transform.parent.GetComponent<Rigidbody>().AddForce(new Vector3(0,100000,0), ForceMode.Impulse);
		
		GameObject effect_explosion_obj = Object.Instantiate(effect_explosion);
		effect_explosion_obj.transform.position = transform.position;
		effect_explosion_obj.transform.parent = transform;
					
		Score_Controller.score += 100;
		speed = 0;
	   	Instantiate(effect_score);
		
		
		player.SendMessage("Finish",SendMessageOptions.DontRequireReceiver);
	}
	
	public virtual void  Main (){}
}
