/*
 * A stationary obstacle that a bullet destroys, playing the bum clip and leaving two particle
 * effects behind.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
[System.Serializable]
public class ObstaclesPassive : MonoBehaviour {
	public AudioClip bum;
	public GameObject DestroyParticle_01;
	public GameObject DestroyParticle_02;
	public GameObject DestroyParticle_03;
	public GameObject DestroyParticle_04;
	public bool isRotateOff;
	public ObstaclesPassive ()
	{
	}
	public void Start ()
	{
	}
	public void Update ()
	{
	}
	public void OnTriggerEnter2D (Collider2D col)
	{
		if (col.gameObject.tag == "Bullets")
		{
			AudioSource.PlayClipAtPoint(bum, transform.position);
			// isRotateOff selects which pair of effect prefabs spawns: 01 and 02 when set, 03 and
			// 04 when clear.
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
			// Destroy comes after the sound and effects, which are separate objects and outlive
			// this one.
			Destroy (gameObject);
		}
	}
	public void Main ()
	{
	}
}
