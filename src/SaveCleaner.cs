/*
 * On start, resets two saved integer PlayerPrefs entries to zero.
 */
using UnityEngine;

[System.Serializable]
public class SaveCleaner : MonoBehaviour
{
    void Start()
    {
        PlayerPrefs.SetInt("43", 0);
        PlayerPrefs.SetInt("40", 0);
    }

    void Update()
    {
    }
}
