/*
 * Each frame, picks one of the first two materials at random for the particle system's renderer.
 */
using UnityEngine;

[System.Serializable]
public class ExplosionParticles : MonoBehaviour {
	public Material[] materialArray;
	public ExplosionParticles ()
	{
	}
	public void Start ()
	{
	}
	public void Update ()
	{
		// Integer Range excludes 10, so 6 to 9 (40%) choose the first material.
		if (Random.Range(0, 10) > 5) 
		{
			this.GetComponent<ParticleSystem> ().GetComponent<Renderer> ().material = materialArray [0];
		}
		else
		{
			this.GetComponent<ParticleSystem> ().GetComponent<Renderer> ().material = materialArray [1];
		}
	}
	public void Main ()
	{
	}
}
