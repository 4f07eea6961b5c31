/*
 * Turns a Player touch into 100 score points, a score effect and removal of this coin.
 */
using System;
using UnityEngine;

[Serializable]
public class Coins_Trigger : MonoBehaviour
{
	public GameObject effect_score;

	public Coins_Trigger()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		// Outside play the coin stays and scores nothing.
		if (Controller.can_play && other.transform.tag == "Player")
		{
			Score_Controller.score += 100;
			Instantiate(effect_score);
			Destroy(gameObject);
		}
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
