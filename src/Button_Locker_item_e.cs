/*
 * Acts as a purchase lock over one of eight options, chosen by the GameObject's exact name
 * "locker_01" to "locker_08". A Start coroutine reloads eight unlock flags from PlayerPrefs every
 * second and destroys this lock once its own flag is 1. Unlock charges price from
 * Controller.money, saves the money and all eight flags, plays a sound and destroys the lock. If
 * funds are short, it plays a refusal sound and messages the "Shop" object instead. The flags are
 * static, so all lock instances share them.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Button_Locker_item_e : MonoBehaviour 
{
	int locker_item_e = 1;
	public static int locker_item_e_01;
	public static int locker_item_e_02;
	public static int locker_item_e_03;
	public static int locker_item_e_04;
	public static int locker_item_e_05;
	public static int locker_item_e_06;
	public static int locker_item_e_07;
	public static int locker_item_e_08;
	/// <summary>
	/// Compared against the integer Controller.money, so a balance of exactly 5000 is enough to
	/// buy.
	/// </summary>
	float price = 5000;

    public virtual IEnumerator Start () 
	{
		while (true)
		{
			// GetInt returns 0 for a key never saved, so every option starts locked until a
			// purchase stores 1.
			locker_item_e_01 = PlayerPrefs.GetInt("locker_item_e_01");
			locker_item_e_02 = PlayerPrefs.GetInt("locker_item_e_02");
			locker_item_e_03 = PlayerPrefs.GetInt("locker_item_e_03");
			locker_item_e_04 = PlayerPrefs.GetInt("locker_item_e_04");
			locker_item_e_05 = PlayerPrefs.GetInt("locker_item_e_05");
			locker_item_e_06 = PlayerPrefs.GetInt("locker_item_e_06");
			locker_item_e_07 = PlayerPrefs.GetInt("locker_item_e_07");
			locker_item_e_08 = PlayerPrefs.GetInt("locker_item_e_08");
			
			// The name must match exactly; a lock with any other name is never removed by this
			// loop or marked by Unlock.
			if (transform.name == "locker_01" && locker_item_e_01 == 1) Destroy(gameObject);
			if (transform.name == "locker_02" && locker_item_e_02 == 1) Destroy(gameObject);
			if (transform.name == "locker_03" && locker_item_e_03 == 1) Destroy(gameObject);
			if (transform.name == "locker_04" && locker_item_e_04 == 1) Destroy(gameObject);
			if (transform.name == "locker_05" && locker_item_e_05 == 1) Destroy(gameObject);
			if (transform.name == "locker_06" && locker_item_e_06 == 1) Destroy(gameObject);
			if (transform.name == "locker_07" && locker_item_e_07 == 1) Destroy(gameObject);
			if (transform.name == "locker_08" && locker_item_e_08 == 1) Destroy(gameObject);
			
			// Destroying the GameObject ends this loop, since its coroutines stop with it.
			yield return new WaitForSeconds(1);
		}

	}
	
	public virtual void Unlock () 
	{
		if (Controller.money >= price)
		{
			// The float result is truncated back to int; with 7200 money the balance becomes 2200.
			Controller.money = (int)(Controller.money - price);
            
			PlayerPrefs.SetInt("money", Controller.money);
			GameObject.Find ("Audio_Controller").SendMessage ("Audio_Money", SendMessageOptions.DontRequireReceiver);
			
			// Only the flag matching this lock's name is set; the other seven keep the values
			// already held in the statics.
			if (transform.name == "locker_01") locker_item_e_01 = 1;
			if (transform.name == "locker_02") locker_item_e_02 = 1;
			if (transform.name == "locker_03") locker_item_e_03 = 1;
			if (transform.name == "locker_04") locker_item_e_04 = 1;
			if (transform.name == "locker_05") locker_item_e_05 = 1;
			if (transform.name == "locker_06") locker_item_e_06 = 1;
			if (transform.name == "locker_07") locker_item_e_07 = 1;
			if (transform.name == "locker_08") locker_item_e_08 = 1;
			
			// All eight keys are rewritten, the others with the values loaded by the latest poll
			// or purchase.
			PlayerPrefs.SetInt("locker_item_e_01", locker_item_e_01);
			PlayerPrefs.SetInt("locker_item_e_02", locker_item_e_02);
			PlayerPrefs.SetInt("locker_item_e_03", locker_item_e_03);
			PlayerPrefs.SetInt("locker_item_e_04", locker_item_e_04);
			PlayerPrefs.SetInt("locker_item_e_05", locker_item_e_05);
			PlayerPrefs.SetInt("locker_item_e_06", locker_item_e_06);
			PlayerPrefs.SetInt("locker_item_e_07", locker_item_e_07);
			PlayerPrefs.SetInt("locker_item_e_08", locker_item_e_08);

			Destroy(gameObject);
		}
		else
		{
			GameObject.Find ("Audio_Controller").SendMessage ("Audio_Cant", SendMessageOptions.DontRequireReceiver);
			// Sent with DontRequireReceiver, so nothing fails if the found object has no "Shop"
			// method.
			GameObject.Find ("Shop").SendMessage ("Shop", SendMessageOptions.DontRequireReceiver);
		}
	}
	public virtual void Main () {}

}
