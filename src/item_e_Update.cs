/*
 * Shows exactly one of eight variant objects, the one whose number matches
 * Controller.player_object_01_item_e, and deactivates the other seven. Start treats an unset value
 * of 0 as 1, applies the choice once and starts While_Update, which reapplies it every 0.1
 * seconds. This way a selection made by Button_item_e appears within that interval. A value
 * outside 1 to 8 matches no block and leaves the current active states as they are. All eight
 * references must be assigned in the Inspector, since each block calls SetActive on every one of
 * them.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class item_e_Update : MonoBehaviour 
{
	/// <summary>
	/// Variant objects for values 1 to 8, in order.
	/// </summary>
	public GameObject item_e_01;
	public GameObject item_e_02;
	public GameObject item_e_03;
	public GameObject item_e_04;
	public GameObject item_e_05;
	public GameObject item_e_06;
	public GameObject item_e_07;
	public GameObject item_e_08;

    public virtual void Start () 
	{
		// This writes 1 into the shared Controller field itself, so other readers see variant 1
		// too, though the value is not saved to PlayerPrefs here.
		if (Controller.player_object_01_item_e == 0) Controller.player_object_01_item_e = 1;
		
		// For example, a value of 3 activates item_e_03 and deactivates the rest.
		if (Controller.player_object_01_item_e == 1)
		{
			item_e_01.SetActive(true);
			item_e_02.SetActive(false);
			item_e_03.SetActive(false);
			item_e_04.SetActive(false);
			item_e_05.SetActive(false);
			item_e_06.SetActive(false);
			item_e_07.SetActive(false);
			item_e_08.SetActive(false);
		}
		
		// The eight checks are separate ifs, but only one can match, since nothing between them
		// changes the value.
		if (Controller.player_object_01_item_e == 2)
		{
			item_e_01.SetActive(false);
			item_e_02.SetActive(true);
			item_e_03.SetActive(false);
			item_e_04.SetActive(false);
			item_e_05.SetActive(false);
			item_e_06.SetActive(false);
			item_e_07.SetActive(false);
			item_e_08.SetActive(false);
		}
		
		if (Controller.player_object_01_item_e == 3)
		{
			item_e_01.SetActive(false);
			item_e_02.SetActive(false);
			item_e_03.SetActive(true);
			item_e_04.SetActive(false);
			item_e_05.SetActive(false);
			item_e_06.SetActive(false);
			item_e_07.SetActive(false);
			item_e_08.SetActive(false);
		}
		
		if (Controller.player_object_01_item_e == 4)
		{
			item_e_01.SetActive(false);
			item_e_02.SetActive(false);
			item_e_03.SetActive(false);
			item_e_04.SetActive(true);
			item_e_05.SetActive(false);
			item_e_06.SetActive(false);
			item_e_07.SetActive(false);
			item_e_08.SetActive(false);
		}
		
		if (Controller.player_object_01_item_e == 5)
		{
			item_e_01.SetActive(false);
			item_e_02.SetActive(false);
			item_e_03.SetActive(false);
			item_e_04.SetActive(false);
			item_e_05.SetActive(true);
			item_e_06.SetActive(false);
			item_e_07.SetActive(false);
			item_e_08.SetActive(false);
		}
		
		if (Controller.player_object_01_item_e == 6)
		{
			item_e_01.SetActive(false);
			item_e_02.SetActive(false);
			item_e_03.SetActive(false);
			item_e_04.SetActive(false);
			item_e_05.SetActive(false);
			item_e_06.SetActive(true);
			item_e_07.SetActive(false);
			item_e_08.SetActive(false);
		}
		
		if (Controller.player_object_01_item_e == 7)
		{
			item_e_01.SetActive(false);
			item_e_02.SetActive(false);
			item_e_03.SetActive(false);
			item_e_04.SetActive(false);
			item_e_05.SetActive(false);
			item_e_06.SetActive(false);
			item_e_07.SetActive(true);
			item_e_08.SetActive(false);
		}
		
		if (Controller.player_object_01_item_e == 8)
		{
			item_e_01.SetActive(false);
			item_e_02.SetActive(false);
			item_e_03.SetActive(false);
			item_e_04.SetActive(false);
			item_e_05.SetActive(false);
			item_e_06.SetActive(false);
			item_e_07.SetActive(false);
			item_e_08.SetActive(true);
		}

		// The loop runs only while this component's GameObject is active; Unity stops it when the
		// object is deactivated or destroyed.
		StartCoroutine (While_Update ());
	}
	
    /// <summary>
    /// Repeats the same mapping as Start without the 0-to-1 default, so a value later reset to 0
    /// leaves the last shown variant in place.
    /// </summary>
    public virtual IEnumerator While_Update () 
	{
		while (true)
		{
			// Every block sets all eight objects, so the result does not depend on which variant
			// was active before.
			if (Controller.player_object_01_item_e == 1)
			{
				item_e_01.SetActive(true);
				item_e_02.SetActive(false);
				item_e_03.SetActive(false);
				item_e_04.SetActive(false);
				item_e_05.SetActive(false);
				item_e_06.SetActive(false);
				item_e_07.SetActive(false);
				item_e_08.SetActive(false);
			}
			
			if (Controller.player_object_01_item_e == 2)
			{
				item_e_01.SetActive(false);
				item_e_02.SetActive(true);
				item_e_03.SetActive(false);
				item_e_04.SetActive(false);
				item_e_05.SetActive(false);
				item_e_06.SetActive(false);
				item_e_07.SetActive(false);
				item_e_08.SetActive(false);
			}
			
			if (Controller.player_object_01_item_e == 3)
			{
				item_e_01.SetActive(false);
				item_e_02.SetActive(false);
				item_e_03.SetActive(true);
				item_e_04.SetActive(false);
				item_e_05.SetActive(false);
				item_e_06.SetActive(false);
				item_e_07.SetActive(false);
				item_e_08.SetActive(false);
			}
			
			if (Controller.player_object_01_item_e == 4)
			{
				item_e_01.SetActive(false);
				item_e_02.SetActive(false);
				item_e_03.SetActive(false);
				item_e_04.SetActive(true);
				item_e_05.SetActive(false);
				item_e_06.SetActive(false);
				item_e_07.SetActive(false);
				item_e_08.SetActive(false);
			}
			
			if (Controller.player_object_01_item_e == 5)
			{
				item_e_01.SetActive(false);
				item_e_02.SetActive(false);
				item_e_03.SetActive(false);
				item_e_04.SetActive(false);
				item_e_05.SetActive(true);
				item_e_06.SetActive(false);
				item_e_07.SetActive(false);
				item_e_08.SetActive(false);
			}
			
			if (Controller.player_object_01_item_e == 6)
			{
				item_e_01.SetActive(false);
				item_e_02.SetActive(false);
				item_e_03.SetActive(false);
				item_e_04.SetActive(false);
				item_e_05.SetActive(false);
				item_e_06.SetActive(true);
				item_e_07.SetActive(false);
				item_e_08.SetActive(false);
			}
			
			if (Controller.player_object_01_item_e == 7)
			{
				item_e_01.SetActive(false);
				item_e_02.SetActive(false);
				item_e_03.SetActive(false);
				item_e_04.SetActive(false);
				item_e_05.SetActive(false);
				item_e_06.SetActive(false);
				item_e_07.SetActive(true);
				item_e_08.SetActive(false);
			}
			
			if (Controller.player_object_01_item_e == 8)
			{
				item_e_01.SetActive(false);
				item_e_02.SetActive(false);
				item_e_03.SetActive(false);
				item_e_04.SetActive(false);
				item_e_05.SetActive(false);
				item_e_06.SetActive(false);
				item_e_07.SetActive(false);
				item_e_08.SetActive(true);
			}
			
			// Polling every 0.1 seconds bounds how long a new selection takes to appear.
			yield return new WaitForSeconds(0.1f);
		}
	}
	public virtual void Main () {}
}
