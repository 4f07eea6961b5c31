using UnityEngine;

[System.Serializable]
public class Controller : MonoBehaviour {
	[System.NonSerialized]
	public static int money;
	[System.NonSerialized]
	public static int level;
	[System.NonSerialized]
	public static bool can_play;
	[System.NonSerialized]
	public static bool paused;
	[System.NonSerialized]
	public static int player_object_01_item_e;
	
	// Awake runs before every Start, so the other scripts already see the saved values and play.
	void  Awake (){
		money = PlayerPrefs.GetInt("money");
		level = PlayerPrefs.GetInt("level");
		// A missing key reads as 0; the first race is level 1.
		if(level == 0) level = 1;
		player_object_01_item_e = PlayerPrefs.GetInt("player_object_01_item_e");
		can_play = true;
	}
	
	public virtual void  Main (){}
}
