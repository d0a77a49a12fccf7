/*
 * A behaviour whose constructor, Update and Main all do nothing.
 */
using UnityEngine;

[System.Serializable]
public class Always_Locked : MonoBehaviour {
	public Always_Locked ()
	{
	}
	public void Update ()
	{
	}
	public void Main ()
	{
	}
}
