/*
 * While the shared gameStarted preference is nonzero, fires a copy of the bullet prefab from its
 * own position and rotation every attackSpeed seconds.
 */
using UnityEngine;

[System.Serializable]
public class Cannon : MonoBehaviour {
	public float attackSpeed;
	private float lastAttack;
	public Rigidbody2D bullet;
	public float throwSpeed;
	private int gameStarted;
	public Cannon () {
		attackSpeed = 5;
		throwSpeed = 500;
	}
	public void Start () {
	}
	public void Update () {
		gameStarted = PlayerPrefs.GetInt ("gameStarted");
		if (gameStarted != 0)
		{
			if (Time.time > lastAttack)
			{
				Debug.Log(lastAttack);
				// lastAttack starts at 0, so the first shot comes on the first started frame; with
				// attackSpeed 5, a shot at time 12 holds the next until after 17.
				lastAttack = Time.time + attackSpeed;
				Rigidbody2D newBullet = Instantiate (bullet, transform.position, transform.rotation) as Rigidbody2D;
				newBullet.name = "bullet";
			}
		}
	}
	public void Main ()
	{
	}
}
