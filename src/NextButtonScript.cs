/*
 * Asks MainCamera's components to run MoveScreen, which CameraMoveScript uses to slide between
 * screens.
 */
using UnityEngine;

[System.Serializable]
public class NextButtonScript : MonoBehaviour {
	public GameObject MainCamera;
	public NextButtonScript ()
	{
	}
	public void Start ()
	{
	}
	public void Update ()
	{
	}
	public void MoveCamera ()
	{
		MainCamera.SendMessage("MoveScreen");
	}
	public void Main ()
	{
	}
}
