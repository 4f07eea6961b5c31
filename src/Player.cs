/*
 * Controls the player's car and keeps race state in static fields that the camera, opponent and
 * finish-line code read. Each frame it moves the car forward and sets position from whether it is
 * ahead of the challenger. It also changes speed by the throttle and brake flags, pitches the
 * engine sound, and steers from device tilt or from the mouse in editor mode. Crash arrives as a
 * message from the opponent.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Player : MonoBehaviour {
	[System.NonSerialized]
	public static bool accelerating;
	[System.NonSerialized]
	public static bool braking;
	[System.NonSerialized]
	public static float speed = 30f;
	[System.NonSerialized]
	public static float speed_max = 80f;
	public float speed_show;
	[System.NonSerialized]
	public static bool turbo;
	[System.NonSerialized]
	public static int turbo_qty = 1;
	[System.NonSerialized]
	public static float turbo_speed = 1f;
	[System.NonSerialized]
	public static bool shield;
	[System.NonSerialized]
	public static int shield_qty;
	[System.NonSerialized]
	public static bool crashed;
	[System.NonSerialized]
	public static int position=1;
	[System.NonSerialized]
	public static bool turn_right;
	[System.NonSerialized]
	public static bool turn_left;
	
	public float yVelocity;
	public float smoothTime;
	public GameObject scoretable_restart;
	public AudioClip audio_crash;
	public GameObject[] effect_crash;
	public GameObject take_screenshot;
	public Transform player_position;
	public GameObject camera_point;
	public float camera_point_speed;
	public float turn;
	public Animator anim;
	public GameObject player_object;
	public float zRot;
	public float zRot2;
	public float zRot3;
	public float limit_right;
	public float limit_left;
	public float player_object_rotation;
	public bool editor;
	public GameObject challenger;
	public Player(){
		yVelocity=0.3f;
		smoothTime=0.3f;
		camera_point_speed=40f;
		limit_right=4f;
		limit_left=-4f;
	}
	
	// Use this for initialization
	public virtual void  Start (){
	  position = 1;
	  camera_point_speed=40f;
	  crashed = false;
	  speed = 30f;
	  turbo = false;
	  turbo_qty = 1;
	  turbo_speed=1f;
	  shield = false;
	  turn_right = false;
	  turn_left = false;
	  editor = false;
	}
	
	// Update is called once per frame
	void  Update (){
		float x;
		float z;
		float h;
		
		speed_show = speed;
		
		if(Controller.paused) GetComponent<AudioSource>().volume = 0;
		if(Controller.paused == false) GetComponent<AudioSource>().volume = 1;
		
	
		
		transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z+speed*Time.deltaTime);
		if(transform.position.z > challenger.transform.position.z){
			position = 1;
		}else{
			position = 2;
		}
		
		if(Controller.can_play && accelerating){
		  speed_max = 120;
		  // Bands: 10 per second below 80, 6 up to 100, 2 up to 120, 1 up to 140, then 0.2 per
		  // second.
		  if(speed < 60) speed += 10*Time.deltaTime;
		  if(speed >= 60 && speed < 80) speed += 10*Time.deltaTime;
		  if(speed >= 80 && speed < 100) speed += 6*Time.deltaTime;
		  if(speed >= 100 && speed < 120) speed += 2*Time.deltaTime;
		  if(speed >= 120 && speed < 140) speed += 1*Time.deltaTime;
		  if(speed >= 140) speed += 0.2f*Time.deltaTime;
		}
		
		// Without throttle, speed decays by 20 per second down to 60, and braking lowers that
		// floor to 40; from 100, coasting reaches 60 in two seconds.
		if(accelerating == false){
		speed_max = 60;
		if(speed > speed_max) speed -= 20*Time.deltaTime;
		}
		
		if(braking){
			speed_max=40;
			if(speed > speed_max) speed -= 20*Time.deltaTime;
		}
		
		// Pitch is speed divided by 100, so 80 gives 0.8. Once it passes 1.4 it is pinned at 1.39,
		// which keeps the first check true on the next frame.
		if(GetComponent<AudioSource>().pitch <= 1.4f) GetComponent<AudioSource>().pitch = speed*.01f;
		if(GetComponent<AudioSource>().pitch > 1.4f) GetComponent<AudioSource>().pitch = 1.39f;
		
		if(Controller.can_play){
		  
		  if(!editor){
			// Tilt moves the car sideways at 140 units per second per unit of acceleration, while
			// the body eases at rate 5 toward a lean opposite the tilt.
			x = transform.position.x + Input.acceleration.x * 140 * Time.deltaTime;
			transform.position = new Vector3(x, transform.position.y, transform.position.z);
			
			z = -Input.acceleration.x*60f;
			zRot = Mathf.Lerp(zRot, z, Time.deltaTime * 5);
			transform.rotation = Quaternion.Euler(new Vector3(0, 0, zRot));
		  }  
		
		
		if(editor){
		  
		  
		  x = transform.position.x + Input.GetAxis("Mouse X")*Time.deltaTime*40;
		  transform.position = new Vector3(x, transform.position.y, transform.position.z);
		  
		  h = Input.GetAxis("Mouse X")*160f;
		  zRot3 = Mathf.Lerp(zRot3, h, Time.deltaTime * 5);
		  transform.localRotation = Quaternion.Euler(new Vector3 (0, 0, -zRot3/4));
		  
		  
		}
		
		}
	  
	
	
	// This clamp runs every frame, even after play stops, keeping x between -4 and 4 by default.
	if(transform.position.x > limit_right){
		transform.position = new Vector3(limit_right, transform.position.y, transform.position.z);
	}
		
	if(transform.position.x < limit_left){
		transform.position = new Vector3(limit_left, transform.position.y, transform.position.z);
	}
		
	 
	}
	
	public virtual IEnumerator  Crash (){
		
		// Clearing can_play first means a second Crash message does nothing; the restart table
		// appears one second after a random crash effect.
		if(Controller.can_play){
		
		  Controller.can_play = false;
		  crashed=true;
		 
		  GetComponent<AudioSource>().Stop();
		  speed = 0;
		  Object.Instantiate(effect_crash[Random.Range(0, 4)]);
		  
		  yield return new WaitForSeconds(1);
		
		  Instantiate(scoretable_restart);
		  
		}
		
	}
	
	public virtual IEnumerator  Turbo (){
		
		// Using the turbo spends its single charge, so repeated calls are ignored, and the flag
		// clears after eight seconds.
		if(Player.turbo_qty == 1){
			turbo_qty=0;
			turbo = true;
			player_object.GetComponent<Animation>().Play("Turbo");
			
			yield return new WaitForSeconds(8);
			
			turbo = false;
		}
	}
	
	public virtual IEnumerator  Shield (){
		// The shield likewise needs a charge of exactly 1 and lasts twelve seconds. While it is
		// up, touching the opponent destroys the opponent instead of the player.
		if(Player.shield_qty == 1){
			shield_qty=0;
			shield = true;
			
			yield return new WaitForSeconds(12);
			
			shield = false;
		}
	}
	
	public virtual void  Main (){}
}
