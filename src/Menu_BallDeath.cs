/*
 * Loads mainMenu02 once Soul reads as null, which Unity's equality check also reports after
 * destruction.
 */
using UnityEngine;

[System.Serializable]
public class Menu_BallDeath : MonoBehaviour {
	public GameObject Soul;
	public Menu_BallDeath ()
	{
	}
	public void Start ()
	{
	}
	public void Update ()
	{
		if (Soul == null )
		{
			Application.LoadLevel("mainMenu02");
		}
	}
	public void Main ()
	{
	}
}
