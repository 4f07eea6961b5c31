/*
 * Makes this button's item_e number the selected variant in Controller.player_object_01_item_e,
 * saves it to PlayerPrefs and plays the tune sound.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Button_item_e : MonoBehaviour 
{
	public int item_e = 1;

    public virtual void Set () 
	{
		Controller.player_object_01_item_e = item_e;
		PlayerPrefs.SetInt("player_object_01_item_e", Controller.player_object_01_item_e);
		GameObject.Find ("Audio_Controller").SendMessage ("Audio_Tune", SendMessageOptions.DontRequireReceiver);
		print(Controller.player_object_01_item_e);
	}
	
	public virtual void Main () {}

}
