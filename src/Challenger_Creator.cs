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
		// Start looks the player up by name, so an object named "Player" must exist before Create
		// runs.
		player = GameObject.Find("Player");
		Create();
	}

	public virtual void Create()
	{
		GameObject val = (GameObject)Instantiate(challenger);
		// Spawns the rival 300 units ahead of the player on z, keeping the prefab's own x and y.
		float num = player.transform.position.z + 300;
		Vector3 position = val.transform.position;
		float z;
		position.z = z = num;
		Vector3 position2;
		val.transform.position = position2 = position;
		// The player reads the rival's z each frame to know its place.
		player.GetComponent<Player>().challenger = val;
	}

	public virtual void Main()
	{
	}
}
