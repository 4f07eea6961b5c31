/*
 * Spawns one rival from the challenger prefab at startup and links it to the Player object's
 * Player component.
 */
using System;
using UnityEngine;

[Serializable]
public class Challenger_Creator : MonoBehaviour
{
	public GameObject challenger;

	public GameObject player;

	public Challenger_Creator()
	{
	}

	public virtual void Start()
	{
		player = GameObject.Find("Player");
		Create();
	}

	public virtual void Create()
	{
		GameObject challenger_obj = Instantiate(challenger);
		Vector3 position = challenger_obj.transform.position;
		// Keeps the prefab's own x and y; only z is set, 300 ahead of the player.
		position.z = player.transform.position.z + 300;
		challenger_obj.transform.position = position;
		// The player reads the rival's z each frame to know its place.
		player.GetComponent<Player>().challenger = challenger_obj;
	}

	public virtual void Main()
	{
	}
}
