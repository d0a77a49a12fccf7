/*
 * Loads levelToLoad, after saving 1 under its name as an unlock flag, when the required objects
 * enter this trigger.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class TapToLoadLevel : MonoBehaviour
{
    public string levelToLoad;
    public int SoulAmount;
    int counter = 0;

    void Start()
    {
    }
    void Update()
    {
    }


    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "Player")
        {
           
            PlayerPrefs.SetInt(levelToLoad, 1);
            Application.LoadLevel(levelToLoad);
        }
        if (col.gameObject.tag == "2Players")
        {
            counter += 1;
            // The test is equality, not at-least: with SoulAmount 2, the second 2Players entry
            // loads, and an object that re-enters counts again.
            if (SoulAmount == counter)
            {
                PlayerPrefs.SetInt(levelToLoad, 1);
                Application.LoadLevel(levelToLoad);
            }
        }
    }
}
