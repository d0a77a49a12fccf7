/*
 * On Android, loads the scene named in levelToLoad whenever the back button, which Unity reports
 * as Escape, is held down.
 */
using UnityEngine;

[System.Serializable]
public class BackBTNScript : MonoBehaviour {
	public string levelToLoad;
	public BackBTNScript ()
	{
	}
	public void Start ()
	{
	}
	public void Update ()
	{
		if (Application.platform == RuntimePlatform.Android && Input.GetKey (KeyCode.Escape)) {
			Application.LoadLevel (levelToLoad);
		}
	}
	public void Main ()
	{
	}
}
