/*
 * Plays the Smash clip at this object whenever a moving obstacle enters its trigger, for the first
 * five such hits only.
 */
using UnityEngine;

[System.Serializable]
public class MenuFallingScript : MonoBehaviour {
	public AudioClip Smash;
	private int counter;
	public MenuFallingScript ()
	{
	}
	public void Start ()
	{
	}
	public void Update ()
	{
	}
	public void OnTriggerEnter2D (Collider2D col)
	{
		if (col.gameObject.tag == "MovingObstacles" && counter < 5)
		{
			AudioSource.PlayClipAtPoint(Smash, transform.position);
			counter++;
		}
	}
	public void Main ()
	{
	}
}
