/*
 * Each click hides the HelpObjects hint if it was found at start, turns the object clockwise by
 * RotateAngle about its bounds center, and plays Tap.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
[RequireComponent(typeof(AudioSource))]
public class RotateObject : MonoBehaviour
{
    public int counter = 0;
    public AudioClip Tap;
    public int RotateAngle = 45;
    GameObject HelpObjects;

    void Start()
    {
        HelpObjects = GameObject.Find("HelpObjects");
    }

    void Update()
    {

    }


    void OnMouseDown()
    {
        if (HelpObjects != null) { HelpObjects.active = false; }
        transform.RotateAround(gameObject.transform.GetComponent<Renderer>().bounds.center, Vector3.forward, -RotateAngle);
        GetComponent<AudioSource>().PlayOneShot(Tap);

        counter += 1;
        // counter counts taps modulo 8, so with the default 45 degrees it returns to 0 after one
        // full turn.
        if (counter == 8) counter = 0;
    }
}
