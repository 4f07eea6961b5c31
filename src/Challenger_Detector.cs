using System;
using UnityEngine;

[Serializable]
public class Challenger_Detector : MonoBehaviour
{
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
				// Detector 1 moves its own parent away from the vehicle at 4 units per second,
				// clamped to x between -6 and 6.
				if (other.transform.position.x < transform.parent.transform.position.x)
				{
					if (transform.parent.transform.position.x < 6f)
					{
						float x = transform.parent.transform.position.x + 4 * Time.deltaTime;
						Vector3 position = transform.parent.transform.position;
						float x2;
						position.x = x2 = x;
						Vector3 position2;
						transform.parent.transform.position = position2 = position;
					}
				}
				else if (transform.parent.transform.position.x > -6f)
				{
					float x = transform.parent.transform.position.x - 4 * Time.deltaTime;
					Vector3 position3 = transform.parent.transform.position;
					float x3;
					position3.x = x3 = x;
					Vector3 position4;
					transform.parent.transform.position = position4 = position3;
				}
			}
			// Detector 2 pushes the other vehicle's parent away instead, with no x limit.
			if (detector == 2)
			{
				if (other.transform.position.x < transform.parent.transform.position.x)
				{
					// The side test reads the other collider's x, but the move is applied to that
					// collider's parent.
					float x = other.transform.parent.transform.position.x - 4 * Time.deltaTime;
					Vector3 position5 = other.transform.parent.transform.position;
					float x4;
					position5.x = x4 = x;
					Vector3 position6;
					other.transform.parent.transform.position = position6 = position5;
				}
				else
				{
					float x5 = other.transform.parent.transform.position.x + 4 * Time.deltaTime;
					Vector3 position7 = other.transform.parent.transform.position;
					float x6;
					position7.x = x6 = x5;
					Vector3 position8;
					other.transform.parent.transform.position = position8 = position7;
				}
			}
		}
	}

	public virtual void Main()
	{
	}
}
