/*
 * Opens the address in AdressUrl when the object's collider is clicked or tapped.
 */
using UnityEngine;

[System.Serializable]
public class Links : MonoBehaviour {
	public string AdressUrl;
	public Links ()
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
		Application.OpenURL (AdressUrl);
	}
	public void Main ()
	{
	}
}
