/*
 * Moves objects sideways while a vehicle-tagged collider stays in this trigger, at 4 units per
 * second, with the mode set by detector.
 */
using System;
using UnityEngine;

[Serializable]
public class Challenger_Detector : MonoBehaviour
{
	/// <summary>
	/// 1 shifts this object's parent away from the vehicle; 2 pushes the vehicle's parent away and
	/// has no x limit.
	/// </summary>
	public int detector;

	public Challenger_Detector()
	{
		detector = 1;
	}

	public virtual void Start()
	{
	}

	public virtual void OnTriggerStay(Collider other)
	{
		if (other.transform.tag == "vehicle")
		{
			if (detector == 1)
			{
				if (other.transform.position.x < transform.parent.transform.position.x)
				{
					// Limits are checked before the step, so the parent can pass 6 or -6 by at
					// most one frame's 4 * deltaTime.
					if (transform.parent.transform.position.x < 6f)
					{
						Vector3 position = transform.parent.transform.position;
						position.x += 4 * Time.deltaTime;
						transform.parent.transform.position = position;
					}
				}
				else if (transform.parent.transform.position.x > -6f)
				{
					Vector3 position = transform.parent.transform.position;
					position.x -= 4 * Time.deltaTime;
					transform.parent.transform.position = position;
				}
			}
			if (detector == 2)
			{
				if (other.transform.position.x < transform.parent.transform.position.x)
				{
					Vector3 position = other.transform.parent.transform.position;
					position.x -= 4 * Time.deltaTime;
					other.transform.parent.transform.position = position;
				}
				else
				{
					Vector3 position = other.transform.parent.transform.position;
					position.x += 4 * Time.deltaTime;
					other.transform.parent.transform.position = position;
				}
			}
		}
	}

	public virtual void Main()
	{
	}
}
