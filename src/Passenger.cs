/*
 * Each frame turns this object toward the Door object found at start and moves it there at 5 units
 * per second without overshooting; any Player-tagged contact destroys it.
 */
using System;
using UnityEngine;

[Serializable]
public class Passenger : MonoBehaviour
{
	public Transform target;

	private float speed;

	public Passenger()
	{
		speed = 5f;
	}

	public virtual void Start()
	{
		target = GameObject.Find("Door").transform;
	}

	public virtual void OnTriggerStay(Collider other)
	{
		if (other.transform.tag == "Player")
		{
			Destroy(gameObject);
		}
	}

	public virtual void Update()
	{
		transform.LookAt(target);
		float step = speed * Time.deltaTime;
		transform.position = Vector3.MoveTowards(transform.position, target.position, step);
	}

	public virtual void Main()
	{
	}
}
