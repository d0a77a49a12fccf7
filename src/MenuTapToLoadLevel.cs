/*
 * Loads the scene named in levelToLoad when the object's collider is clicked or tapped.
 */
using UnityEngine;

[System.Serializable]
public class MenuTapToLoadLevel : MonoBehaviour {
	public string levelToLoad;
	public MenuTapToLoadLevel ()
	{
	}
	public void Start ()
	{
	}
	public void Update ()
	{
	}
	public void OnMouseDown ()
	{
		Application.LoadLevel (levelToLoad);
	}
	public void Main ()
	{
	}
}
