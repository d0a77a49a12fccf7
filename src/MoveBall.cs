/*
 * Drives the player ball: after a tap it moves left each physics step until a trigger stops,
 * resizes, turns or kills it. The gameStarted preference is the shared start flag: Start clears
 * it, the first tap sets it to 1, and ShowDeathPanel clears it again. Deaths hide the ball, wait,
 * run ShowDeathPanel and then destroy it.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class MoveBall : MonoBehaviour {
	public int speed;
	private int ObjectRotation;
	public string levelToLoad;
	private int gameStarted;
	public AudioClip bum;
	public Rigidbody2D DeathParticles;
	private Rigidbody2D DeathPrt;
	private bool isMoving;
	private bool SoulIncreased;
	private bool SoulDecreased;
	public GameObject UI_Death_Panel;
	public GameObject ShowBanners;
	private int BannerCounter;
	private GameObject HelpObjects;
	public MoveBall ()
	{
		speed = 10;
		isMoving = true;
	}
	public void Start ()
	{
		HelpObjects = GameObject.Find ("HelpObjects");
		PlayerPrefs.SetInt ("gameStarted", 0);
		BannerCounter = PlayerPrefs.GetInt ("BannerCounter");
	}
	public void FixedUpdate ()
	{
		gameStarted = PlayerPrefs.GetInt ("gameStarted");
		if (gameStarted != 0 && isMoving == true)
		{
			transform.Translate (Vector2.left * Time.deltaTime * speed);
		}
	}
	/// <summary>
	/// Unity runs this trigger handler as a coroutine; disabling the collider first stops further
	/// trigger calls during the wait and the panel.
	/// </summary>
	public IEnumerator OnTriggerEnter2D (Collider2D col)
	{
		if (col.gameObject.tag == "Obstacles") 
		{
			AudioSource.PlayClipAtPoint(bum, transform.position);
			DeathPrt = Instantiate (DeathParticles, transform.position, transform.rotation) as Rigidbody2D;
			gameObject.GetComponent<Renderer>().enabled = false;
			gameObject.GetComponent<Collider2D>().enabled = false;
			yield return new WaitForSeconds(1.0f);
			// The panel coroutine runs on this object, so the ball waits for it to end before
			// Destroy, which would end it.
			yield return StartCoroutine(ShowDeathPanel());
			Destroy(gameObject);	
		}
		if (col.gameObject.tag == "MovingObstacles") 
		{
			AudioSource.PlayClipAtPoint(bum, transform.position);
			DeathPrt = Instantiate (DeathParticles, transform.position, transform.rotation) as Rigidbody2D;
			gameObject.GetComponent<Renderer>().enabled = false;
			gameObject.GetComponent<Collider2D>().enabled = false;
			yield return new WaitForSeconds(1.0f);
			yield return StartCoroutine(ShowDeathPanel());
			Destroy(gameObject);
		}
		if (col.gameObject.tag == "Wall") 
		{
			AudioSource.PlayClipAtPoint(bum, transform.position);
			DeathPrt = Instantiate (DeathParticles, transform.position, transform.rotation) as Rigidbody2D;
			gameObject.GetComponent<Renderer>().enabled = false;
			gameObject.GetComponent<Collider2D>().enabled = false;
			yield return new WaitForSeconds(1.0f);
			yield return StartCoroutine(ShowDeathPanel());
			Destroy(gameObject);
		}
		if (col.gameObject.tag == "Bullets") 
		{
			AudioSource.PlayClipAtPoint(bum, transform.position);
			DeathPrt = Instantiate (DeathParticles, transform.position, transform.rotation) as Rigidbody2D;
			gameObject.GetComponent<Renderer>().enabled = false;
			gameObject.GetComponent<Collider2D>().enabled = false;
			yield return new WaitForSeconds(1.0f);
			yield return StartCoroutine(ShowDeathPanel());
			Destroy(gameObject);
		}
		if (col.gameObject.tag == "StopTheBall") 
		{
			Debug.Log(isMoving);
			isMoving = false;
			// The ball snaps onto the stopper, one unit lower on z, and stays there until a tap
			// sets isMoving again.
			transform.position = col.transform.position;
			Vector3 currentPos = transform.position;
			currentPos.z = currentPos.z - 1;                       
			transform.position = currentPos;
		}
		// The flags let each size change apply once until the opposite trigger: a scale of 1
		// becomes 0.5 at Decrease, and further Decreases do nothing until an Increase restores 1.
		if (col.gameObject.tag == "Decrease" && SoulDecreased == false)
		{
			transform.localScale = transform.localScale / 2;
			SoulDecreased = true;
			SoulIncreased = false;
		}
		if (col.gameObject.tag == "Increase" && SoulIncreased == false)
		{
			transform.localScale = transform.localScale * 2;
			SoulDecreased = false;
			SoulIncreased = true;
		}
		if (col.gameObject.tag == "Rotator")
		{
			Debug.Log("in rotator");
			transform.position = col.transform.position;
			// Translate works in local space, so once the ball takes the rotator's rotation it
			// moves along that facing.
			transform.rotation = col.transform.rotation;
		}
		if (col.gameObject.tag == "Exit")
		{
			Debug.Log("in Exit");
			// The exit only destroys the ball, with no panel and no change to gameStarted.
			Destroy(gameObject);
		}
	}
	public void OnMouseDown ()
	{
		if (HelpObjects != null)
		{
			HelpObjects.active = false;
		}
		// gameStarted holds the value last read in FixedUpdate, so the first tap starts the level
		// and later taps only restart a stopped ball.
		if (gameStarted == 0)
		{
			PlayerPrefs.SetInt ("gameStarted", 1);
		}
		else
		{
			if (isMoving == false)
			{
				isMoving = true;
			}
		}
	}
	public IEnumerator ShowDeathPanel ()
	{
		Debug.Log(BannerCounter);
		// From a stored 3, a death makes 4 and shows only the panel; the next makes 5, shows the
		// banners, resets to 0 and waits two seconds.
		BannerCounter = BannerCounter + 1;
		if (BannerCounter >= 5)
		{
			UI_Death_Panel.active = true;
			ShowBanners.active = true;
			BannerCounter = 0;
			yield return new WaitForSeconds (2);
		}
		else
		{
			UI_Death_Panel.active = true;
		}
		Debug.Log(BannerCounter);
		// Saving both values keeps the count across scene loads, and 0 halts the cannon and
		// obstacles that poll gameStarted.
		PlayerPrefs.SetInt("gameStarted", 0);
		PlayerPrefs.SetInt("BannerCounter", BannerCounter);
	}
	public void Main ()
	{
	}
}
