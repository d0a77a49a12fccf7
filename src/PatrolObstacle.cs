/*
 * Once gameStarted is nonzero, Update starts a Patrol coroutine every frame. Each coroutine moves
 * the obstacle one frame's step in the current direction and flips isLeft after patrolTime
 * seconds. A moving obstacle destroys it, with two effects.
 */
using UnityEngine;
using System.Collections;

[RequireComponent(typeof(AudioSource))]
[System.Serializable]
public class PatrolObstacle : MonoBehaviour {
	public int patrolSpeed;
	public float patrolTime;
	public bool isLeft;
	private int gameStarted;
	public AudioClip bum;
	public GameObject DestroyParticle_01;
	public GameObject DestroyParticle_02;
	public GameObject DestroyParticle_03;
	public GameObject DestroyParticle_04;
	public bool isRotateOff;
	public PatrolObstacle ()
	{
		isLeft = true;
	}
	public void Start ()
	{
	}
	public void Update ()
	{
		gameStarted = PlayerPrefs.GetInt ("gameStarted");
		if (gameStarted != 0)
		{
			StartCoroutine (Patrol ());
		}
	}
	/// <summary>
	/// The translation happens once, at the start; the coroutine's only later effect is the flip
	/// after the wait, so each step is patrolSpeed times that frame's deltaTime.
	/// </summary>
	public IEnumerator Patrol ()
	{
		if (isLeft == true)
		{
			transform.Translate (Vector2.left * Time.deltaTime * patrolSpeed);
			yield return new WaitForSeconds (patrolTime);
			isLeft = false;
		}
		else
		{
			transform.Translate (Vector2.right * Time.deltaTime * patrolSpeed);
			yield return new WaitForSeconds (patrolTime);
			isLeft = true;
		}
	}
	public void OnTriggerEnter2D (Collider2D col)
	{
		if (col.gameObject.tag == "MovingObstacles")
		{
			AudioSource.PlayClipAtPoint(bum, transform.position);
			// isRotateOff chooses effect prefabs 01 and 02 when true and 03 and 04 otherwise, as
			// in the passive obstacle.
			if(isRotateOff == true)
			{
				Instantiate(DestroyParticle_01, transform.position, transform.rotation);
				Instantiate(DestroyParticle_02, transform.position, transform.rotation);
			}
			else if (isRotateOff == false)
			{
				Instantiate(DestroyParticle_03, transform.position, transform.rotation);
				Instantiate(DestroyParticle_04, transform.position, transform.rotation);
			}
			Destroy (gameObject);
		}
	}
	public void Main ()
	{
	}
}
