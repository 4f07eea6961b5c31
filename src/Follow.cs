/*
 * Each frame, eases this object's z toward 4 units behind the Player object, keeping x and y.
 */
using System;
using UnityEngine;

[Serializable]
public class Follow : MonoBehaviour
{
	public GameObject player;

	public float distance;

	/// <summary>
	/// Z speed SmoothDamp rewrites by ref each call; starts at 0.3, not at rest.
	/// </summary>
	public float yVelocity;

	public float smoothTime;

	public Follow()
	{
		distance = 4f;
		yVelocity = 0.3f;
		smoothTime = 0.3f;
	}

	public virtual void Start()
	{
		player = GameObject.Find("Player");
	}

	public virtual void Update()
	{
		float z = Mathf.SmoothDamp(transform.position.z, player.transform.position.z - distance, ref yVelocity, smoothTime);
		transform.position = new Vector3(transform.position.x, transform.position.y, z);
	}

	public virtual void Main()
	{
	}
}
