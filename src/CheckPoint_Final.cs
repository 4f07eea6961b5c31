using UnityEngine;

[System.Serializable]
public class CheckPoint_Final : MonoBehaviour {
	public GameObject scoretable_next;
	public GameObject scoretable_restart;
	
	// Use this for initialization
	public virtual void  Start (){
		// The finish line sits at z = 4500 + 500 × level for levels 1–10, e.g. level 4 gives 6500.
		// Level 11 and up is fixed at 10000. Level 0 or below leaves it where placed.
		if(Controller.level == 1){
		  Vector3 v; transform.position = v = new Vector3(transform.position.x, transform.position.y, 5000);
		}
		
		if(Controller.level == 2){
		  Vector3 v_1; transform.position = v_1 = new Vector3(transform.position.x, transform.position.y, 5500);
		 }
		 
		 if(Controller.level == 3){
		 	Vector3 v_2; transform.position = v_2 = new Vector3(transform.position.x, transform.position.y, 6000);
		 }
		 
		 if(Controller.level == 4){
		 	Vector3 v_3; transform.position = v_3 = new Vector3(transform.position.x, transform.position.y, 6500);
		 }
		 
		 if(Controller.level == 5){
		 	Vector3 v_4; transform.position = v_4 = new Vector3(transform.position.x, transform.position.y, 7000);
		 }
		 if(Controller.level == 6){
		 	Vector3 v_5; transform.position = v_5 = new Vector3(transform.position.x, transform.position.y, 7500);
		 }
		 if(Controller.level == 7){
		 	Vector3 v_6; transform.position = v_6 = new Vector3(transform.position.x, transform.position.y, 8000);
		 }
		 if(Controller.level == 8){
		 	Vector3 v_7; transform.position = v_7 = new Vector3(transform.position.x, transform.position.y, 8500);
		 }
		 if(Controller.level == 9){
		 	Vector3 v_8; transform.position = v_8 = new Vector3(transform.position.x, transform.position.y, 9000);
		 }
		 if(Controller.level == 10){
		 	Vector3 v_9; transform.position = v_9 = new Vector3(transform.position.x, transform.position.y, 9500);
		 }
		 if(Controller.level > 10){
		 	Vector3 v_10; transform.position = v_10 = new Vector3(transform.position.x, transform.position.y, 10000);
		 }
	}
	
	public virtual void  OnTriggerEnter ( Collider other  ){
		
		bool b_inPlay = true;
		
		if(other.transform.name == "Player" && Controller.can_play == b_inPlay){
			// Cleared first so this runs once per race. It also stops acceleration in Player and
			// Challenger.
			Controller.can_play=false;
			// Only first place advances, and the new level is written to PlayerPrefs "level".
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
