/*
 * Each button instance steps one of two shared settings, chosen by button: 1 lowers height, 2
 * raises it, 3 lowers angle, 4 raises it. Each setting is kept within 1 to 8 and saved to
 * PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Button_item_d : MonoBehaviour 
{
	public int button = 1;
	public static int height = 3;
	public static int angle = 3;
	public virtual void Start () 
	{
		height = PlayerPrefs.GetInt("item_d_height");
		angle = PlayerPrefs.GetInt("item_d_angle");
		
		// A stored 0 means no saved value, so both default to 3.
		if (height == 0)
			height = 3;
		
		if (angle == 0)
			angle = 3;
	}
	
	public virtual void Set () 
	{
        if (button == 1 && height > 1)
            height -= 1;

        if (button == 2 && height < 8)
            height += 1;

        if (button == 3 && angle > 1)
            angle -= 1;

        if (button == 4 && angle < 8)
            angle += 1;

        PlayerPrefs.SetInt("item_d_height", height);
		PlayerPrefs.SetInt("item_d_angle", angle);
		print(angle);
		GameObject.Find ("Audio_Controller").SendMessage ("Audio_Tune", SendMessageOptions.DontRequireReceiver);
	}
	public virtual void Main () {}
}
