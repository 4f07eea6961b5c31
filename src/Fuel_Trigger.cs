/*
 * Moves along its local z at 40 units per second; a Player touch sends Fuel_Add to Fuel_Bar,
 * spawns an effect and destroys the root object.
 */
using System;
using UnityEngine;

[Serializable]
public class Fuel_Trigger : MonoBehaviour
{
	public GameObject effect_fuel;

	public GameObject fuel_controller;

	public GameObject player;

	private float speed;

	public Fuel_Trigger()
	{
		speed = 40f;
	}

	public virtual void Start()
	{
		fuel_controller = GameObject.Find("Fuel_Bar");
		player = GameObject.Find("Player");
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.transform.tag == "Player")
		{
			fuel_controller.SendMessage("Fuel_Add", SendMessageOptions.DontRequireReceiver);
			Instantiate(effect_fuel);
			Destroy(transform.root.gameObject);
		}
	}

	public virtual void Update()
	{
		transform.Translate(0f, 0f, speed * Time.deltaTime);
		// Falling 40 units behind the player removes only this object, not its root.
		if (transform.position.z < player.transform.position.z - 40f)
		{
			Destroy(gameObject);
		}
	}

	public virtual void Main()
	{
	}
}
