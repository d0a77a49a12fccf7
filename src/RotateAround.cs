/*
 * Spins the object about its renderer's bounds center while gameStarted is nonzero, and spawns a
 * pair of particle prefabs when two MovingObstacles-tagged objects touch.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class RotateAround : MonoBehaviour
{
    public int rotationSpeed;
    int gameStarted;
    public GameObject DestroyParticle_01;
    public GameObject DestroyParticle_02;
    public GameObject DestroyParticle_03;
    public GameObject DestroyParticle_04;
    public bool isRotateOff;
    public bool particleOn = true;
    void Start()
    {
    }

    void Update()
    {
        gameStarted = PlayerPrefs.GetInt("gameStarted");
        if (gameStarted != 0)
            transform.RotateAround(gameObject.transform.GetComponent<Renderer>().bounds.center, Vector3.forward, rotationSpeed * Time.deltaTime); 
    }
    void OnTriggerEnter2D(Collider2D col)
    {
        if (gameObject.tag == "MovingObstacles")
        {
            if (col.gameObject.tag == "MovingObstacles")
            {
                if (particleOn)
                {
                    // isRotateOff picks the prefab pair: 01 and 02 when set, otherwise 03 and 04,
                    // all at this object's position and rotation. When particleOn is false,
                    // nothing spawns.
                    if (isRotateOff)
                        {
                            Instantiate(DestroyParticle_01, transform.position, transform.rotation);
                            Instantiate(DestroyParticle_02, transform.position, transform.rotation);
                        }
                        else
                        {
                            if (!isRotateOff)
                            {
                                Instantiate(DestroyParticle_03, transform.position, transform.rotation);
                                Instantiate(DestroyParticle_04, transform.position, transform.rotation);
                            }
                        }
                }
            }
        }
    }
}
