/*
 * Places this object according to the shared Button_item_d settings: height 1 to 8 picks one of
 * eight local Y positions, and angle 1 to 8 picks one of eight X rotations, all set in the
 * Inspector. Start reloads both settings from PlayerPrefs, waits 0.1 seconds and applies them.
 * Update then reapplies them every frame, so a Button_item_d press shows at once. Any value
 * outside 1 to 8 leaves that part of the transform unchanged.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class item_d_update : MonoBehaviour 
{
    /// <summary>
    /// Local Y position used for each height value, in order.
    /// </summary>
    public float position_01 = 1f;
    public float position_02 = 1f;
    public float position_03 = 1f;
    public float position_04 = 1f;
    public float position_05 = 1f;
    public float position_06 = 1f;
    public float position_07 = 1f;
    public float position_08 = 1f;

    /// <summary>
    /// X euler angle in degrees used for each angle value, in order.
    /// </summary>
    public float angle_01 = 1f;
    public float angle_02 = 1f;
    public float angle_03 = 1f;
    public float angle_04 = 1f;
    public float angle_05 = 1f;
    public float angle_06 = 1f;
    public float angle_07 = 1f;
    public float angle_08 = 1f;

    public virtual IEnumerator Start () 
	{
		// These raw reads skip Button_item_d's fallback to 3, so with no saved keys both settings
		// read as 0 here, and no position or angle applies until another script sets them.
		Button_item_d.height = PlayerPrefs.GetInt("item_d_height");
		Button_item_d.angle = PlayerPrefs.GetInt("item_d_angle");

		yield return new WaitForSeconds(0.1f);
		
		// For example, height 5 sets local Y to position_05.
		if (Button_item_d.height == 1) Set_Position_Y(position_01);
		if (Button_item_d.height == 2) Set_Position_Y(position_02);
		if (Button_item_d.height == 3) Set_Position_Y(position_03);
		if (Button_item_d.height == 4) Set_Position_Y(position_04);
		if (Button_item_d.height == 5) Set_Position_Y(position_05);
		if (Button_item_d.height == 6) Set_Position_Y(position_06);
		if (Button_item_d.height == 7) Set_Position_Y(position_07);
        if (Button_item_d.height == 8) Set_Position_Y(position_08);

        if (Button_item_d.angle == 1) Set_Angle_X(angle_01);
		if (Button_item_d.angle == 2) Set_Angle_X(angle_02);
		if (Button_item_d.angle == 3) Set_Angle_X(angle_03);
		if (Button_item_d.angle == 4) Set_Angle_X(angle_04);
		if (Button_item_d.angle == 5) Set_Angle_X(angle_05);
		if (Button_item_d.angle == 6) Set_Angle_X(angle_06);
		if (Button_item_d.angle == 7) Set_Angle_X(angle_07);
        if (Button_item_d.angle == 8) Set_Angle_X(angle_08);
    }
    
    public virtual void Update () 
	{
		// The same mapping runs every frame, so the transform follows the static settings as soon
		// as they change.
		if (Button_item_d.height == 1) Set_Position_Y(position_01);
		if (Button_item_d.height == 2) Set_Position_Y(position_02);
		if (Button_item_d.height == 3) Set_Position_Y(position_03);
		if (Button_item_d.height == 4) Set_Position_Y(position_04);
		if (Button_item_d.height == 5) Set_Position_Y(position_05);
		if (Button_item_d.height == 6) Set_Position_Y(position_06);
		if (Button_item_d.height == 7) Set_Position_Y(position_07);
        if (Button_item_d.height == 8) Set_Position_Y(position_08);

        if (Button_item_d.angle == 1) Set_Angle_X(angle_01);
		if (Button_item_d.angle == 2) Set_Angle_X(angle_02);
		if (Button_item_d.angle == 3) Set_Angle_X(angle_03);
		if (Button_item_d.angle == 4) Set_Angle_X(angle_04);
		if (Button_item_d.angle == 5) Set_Angle_X(angle_05);
		if (Button_item_d.angle == 6) Set_Angle_X(angle_06);
		if (Button_item_d.angle == 7) Set_Angle_X(angle_07);
        if (Button_item_d.angle == 8) Set_Angle_X(angle_08);
    }

    void Set_Position_Y (float y)
	{
		// Only Y changes; X and Z stay as they are, relative to the parent.
		Vector3 position = GetComponent<Transform>().localPosition;
		position.y = y;
		GetComponent<Transform>().localPosition = position;
	}

    void Set_Angle_X (float x)
	{
		// Uses world-space rotation; only X is replaced, and the Y and Z angles are kept.
		Vector3 euler = GetComponent<Transform>().eulerAngles;
		euler.x = x;
		GetComponent<Transform>().eulerAngles = euler;
	}
	public virtual void Main () {}
}
