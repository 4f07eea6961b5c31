/*
 * Keeps the race score in a single static field, which the example prints; Main does nothing.
 */
using UnityEngine;

[System.Serializable]
public class Score_Controller : MonoBehaviour {
	[System.NonSerialized]
	public static int score;
	
	public virtual void  Main (){}
}
