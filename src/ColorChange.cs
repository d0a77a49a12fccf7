/*
 * Holds three colour-set methods with empty bodies; ColorSet_01 branches on the Wall, Obstacles
 * and MovingObstacles tags.
 */
using UnityEngine;

[System.Serializable]
public class ColorChange : MonoBehaviour {
	public ColorChange ()
	{
	}
	public void Start ()
	{
	}
	public void Update ()
	{
	}
	public void ColorSet_01 ()
	{
		if (gameObject.tag == "Wall")
		{
		}
		if (gameObject.tag == "Obstacles")
		{
		}
		if (gameObject.tag == "MovingObstacles")
		{
		}
	}
	public void ColorSet_02 ()
	{
	}
	public void ColorSet_03 ()
	{
	}
	public void Main ()
	{
	}
}
