/*
 * Slides its object between two horizontal stops to switch between a left and a right screen.
 * MoveScreen hides the objects of the side being left and starts the slide. Update then moves at
 * 400 units per second until the far stop is passed, shows the other side's objects and stops.
 * LeftScreen keeps the resting side between calls, and isLeftSide keeps the slide direction.
 */
using UnityEngine;

[System.Serializable]
public class CameraMoveScript : MonoBehaviour {
	private bool LeftScreen;
	private bool canMoveScreen;
	public bool isLeftSide;
	public GameObject[] leftSideObjects;
	public GameObject[] rightSideObjects;
	public int sizeOfLeftArray;
	public int sizeOfRightArray;
	private int counter;
	public CameraMoveScript ()
	{
		LeftScreen = true;
	}
	public void Start ()
	{
	}
	public void Update ()
	{
		if (isLeftSide && canMoveScreen == true)
		{
			// 1220 and 376 are the stop positions, tested with >= and <= because one frame's step
			// can overshoot the exact value.
			if (gameObject.transform.position.x >= 1220)
			{
				TurnOnRightSide ();
				canMoveScreen = false;
				LeftScreen = false;
			}
			else
			{
				transform.Translate(new Vector3(400, 0, 0) * Time.deltaTime);
			}
		}
		if (isLeftSide == false && canMoveScreen == true)
		{
			Debug.Log ("back");
			if (gameObject.transform.position.x <= 376)
			{
				TurnOnLeftSide ();
				canMoveScreen = false;
				LeftScreen = true;
			}
			else
			{
				transform.Translate(new Vector3(-400, 0, 0) * Time.deltaTime);
			}
		}
	}
	public void MoveScreen ()
	{
		Debug.Log ("InMoveScreen");
		if (LeftScreen == true)
		{
			TurnOffLeftSide ();
			canMoveScreen = true;
			isLeftSide = true;
		}
		if (LeftScreen == false)
		{
			Debug.Log ("LeftScreen = false;");
			TurnOffRightSide ();
			canMoveScreen = true;
			isLeftSide = false;
		}
	}
	public void TurnOffLeftSide ()
	{
		counter = 0;
		// Only the first sizeOfLeftArray entries are toggled, so that count must not exceed the
		// array length.
		while (counter < sizeOfLeftArray)
		{
			leftSideObjects[counter].active = false;
			counter++;
		}
	}
	public void TurnOnLeftSide ()
	{
		counter = 0;
		while (counter < sizeOfLeftArray)
		{
			leftSideObjects[counter].active = true;
			counter++;
		}
	}
	public void TurnOffRightSide ()
	{
		counter = 0;
		while (counter < sizeOfRightArray)
		{
			rightSideObjects[counter].active = false;
			counter++;
		}
	}
	public void TurnOnRightSide ()
	{
		counter = 0;
		while (counter < sizeOfRightArray)
		{
			rightSideObjects[counter].active = true;
			counter++;
		}
	}
	public void Main ()
	{
	}
}
