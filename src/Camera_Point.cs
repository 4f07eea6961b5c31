/*
 * Moves a camera's point forward after the player crashes, slowing it to rest, and widens the
 * field of view while the player accelerates.
 */
using UnityEngine;

[System.Serializable]
public class Camera_Point : MonoBehaviour {
	public float speed;
	
	public Camera_Point(){
		speed=40f;
	}
	
	// Update is called once per frame
	void  Update (){
		if (Player.crashed){
			transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z+speed*Time.deltaTime);
			
			// Speed drops by 10 per second, so from 40 it stops after about four seconds; the next
			// line catches the last step below zero.
			if(speed > 0) speed -= 10*Time.deltaTime;
			if(speed < 0) speed = 0;
		}
		
		if(Controller.can_play && Player.accelerating){
			if(GetComponent<Camera>().fieldOfView < 68) GetComponent<Camera>().fieldOfView = GetComponent<Camera>().fieldOfView + 20*Time.deltaTime;
		}
		
		if(Player.accelerating == false){
			if(GetComponent<Camera>().fieldOfView > 60) GetComponent<Camera>().fieldOfView = GetComponent<Camera>().fieldOfView - 20*Time.deltaTime;
		}
		
	}
	
	public virtual void  Main (){}
}
