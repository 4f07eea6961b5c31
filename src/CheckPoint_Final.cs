/*
 * Places the finish line according to the level and ends the race when the player reaches it. If
 * the player is ahead at the finish, the next level is unlocked, saved and its score table shown;
 * otherwise the restart table is shown.
 */
using UnityEngine;

[System.Serializable]
public class CheckPoint_Final : MonoBehaviour {
	public GameObject scoretable_next;
	public GameObject scoretable_restart;
	
	// Use this for initialization
	public virtual void  Start (){
		// Finish distance is 4500 plus 500 per level, so level 4 sits at z 6500. Any level above
		// 10 stays at 10000, and level 0 or below leaves the position unchanged.
		if(Controller.level == 1){
		  transform.position = new Vector3(transform.position.x, transform.position.y, 5000);
		}
		
		if(Controller.level == 2){
		  transform.position = new Vector3(transform.position.x, transform.position.y, 5500);
		 }
		 
		 if(Controller.level == 3){
		 	transform.position = new Vector3(transform.position.x, transform.position.y, 6000);
		 }
		 
		 if(Controller.level == 4){
		 	transform.position = new Vector3(transform.position.x, transform.position.y, 6500);
		 }
		 
		 if(Controller.level == 5){
		 	transform.position = new Vector3(transform.position.x, transform.position.y, 7000);
		 }
		 if(Controller.level == 6){
		 	transform.position = new Vector3(transform.position.x, transform.position.y, 7500);
		 }
		 if(Controller.level == 7){
		 	transform.position = new Vector3(transform.position.x, transform.position.y, 8000);
		 }
		 if(Controller.level == 8){
		 	transform.position = new Vector3(transform.position.x, transform.position.y, 8500);
		 }
		 if(Controller.level == 9){
		 	transform.position = new Vector3(transform.position.x, transform.position.y, 9000);
		 }
		 if(Controller.level == 10){
		 	transform.position = new Vector3(transform.position.x, transform.position.y, 9500);
		 }
		 if(Controller.level > 10){
		 	transform.position = new Vector3(transform.position.x, transform.position.y, 10000);
		 }
	}
	
	public virtual void  OnTriggerEnter ( Collider other  ){
		
		// Clearing can_play first lets this trigger act only once. Player.position of 1 means the
		// player was ahead of the challenger on the last frame.
		if(other.transform.name == "Player" && Controller.can_play){
			Controller.can_play=false;
			if(Player.position == 1){
	  			Controller.level++;
	  			PlayerPrefs.SetInt("level",Controller.level);
				Instantiate(scoretable_next);
			}else{
				Instantiate(scoretable_restart);
			}
			
		}
	 
	  }
	
	public virtual void  Main (){}
}
