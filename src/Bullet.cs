/*
 * A projectile that flies along its local right axis and removes itself when it hits certain
 * tagged objects, spawning effects for some of them.
 */
using UnityEngine;

[System.Serializable]
public class Bullet : MonoBehaviour {
	public int speed;
	public GameObject DestroyParticle;
	public GameObject BulletDestroyParticle;
	public AudioClip Bum;
	/// <summary>
	/// Update scales speed by frame time, so this default of 100 means units per second unless the
	/// inspector sets another value.
	/// </summary>
	public Bullet () {
		speed = 100;
	}
	public void Start () {
	}
	public void Update () {
		transform.Translate (Vector2.right * Time.deltaTime * speed);
	}
	public void OnTriggerEnter2D (Collider2D col) {
		if (col.gameObject.tag == "MovingObstacles") {
			AudioSource.PlayClipAtPoint (Bum, transform.position);
			Instantiate (BulletDestroyParticle, transform.position, transform.rotation);
			Destroy (gameObject);
		}
		if (col.gameObject.tag == "Wall") {
			AudioSource.PlayClipAtPoint (Bum, transform.position);
			Instantiate (BulletDestroyParticle, transform.position, transform.rotation);
			Destroy (gameObject);
		}
		// Plain obstacles get DestroyParticle and no sound, unlike walls and moving obstacles.
		if (col.gameObject.tag == "Obstacles") {
			Instantiate (DestroyParticle, transform.position, transform.rotation);
			Destroy (gameObject);
		}
		if (col.gameObject.tag == "Player") {
			Destroy (gameObject);
		}
	}
	public void Main ()
	{
	}
}
