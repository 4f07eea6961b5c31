/*
 * At startup, spawns one copy of the coins_set prefab at this object's current position, without
 * parenting it.
 */
using System;
using UnityEngine;

[Serializable]
public class Coins_Creator : MonoBehaviour
{
	public GameObject coins_set;

	public Coins_Creator()
	{
	}

	public virtual void Start()
	{
		GameObject coins_set_obj = Instantiate(coins_set);
		coins_set_obj.transform.position = transform.position;
	}

	public virtual void Main()
	{
	}
}
