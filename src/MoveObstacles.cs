/*
 * An obstacle that slides along its local left axis while gameStarted is nonzero; a tap reverses
 * it, and a bullet or another moving obstacle destroys it.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
[System.Serializable]
public class MoveObstacles : MonoBehaviour {
	public int speed;
	private int gameStarted;
	public bool tapOff;
	public AudioClip bum;
	public AudioClip Tap;
	public bool bulletproof;
	public MoveObstacles ()
	{
		speed = 10;
	}
	public void Start ()
	{
	}
	public void FixedUpdate ()
	{
		gameStarted = PlayerPrefs.GetInt ("gameStarted");
		if (gameStarted != 0)
		{
			transform.Translate (Vector2.left * Time.deltaTime * speed);
		}
	}
	public void OnMouseDown ()
	{
		if (tapOff == false)
		{
			// Negating speed flips the direction: 10 becomes -10, so the same left translation
			// moves it right. tapOff turns this off.
			speed = speed * -1;
			GetComponent<AudioSource>().PlayOneShot(Tap);
		}
	}
	public void OnTriggerEnter2D (Collider2D col)
	{
		if (bulletproof == false && col.gameObject.tag == "Bullets")
		{
			AudioSource.PlayClipAtPoint(bum, transform.position);
			Destroy (gameObject);
		}
		if (col.gameObject.tag == "MovingObstacles")
		{
			AudioSource.PlayClipAtPoint(bum, transform.position);
			Destroy (gameObject);
		}
	}
	public void Main ()
	{
	}
}
