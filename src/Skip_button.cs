/*
 * Clicking stores the Day and Hour fields in PlayerPrefs, marks levelToLoad unlocked, then loads
 * it.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Skip_button : MonoBehaviour
{
    float Day;
    float Hour;
    float OldDay;
    float OldHour;
    float DayDifference;
    float HourDifference;
    public string levelToLoad;

    void Update()
    {
    }

    void OnMouseDown()
    {
        PlayerPrefs.SetFloat("Day", Day);
        PlayerPrefs.SetFloat("Hour", Hour);
        // The unlock flag is keyed by the scene name itself.
        PlayerPrefs.SetInt(levelToLoad, 1);
        Application.LoadLevel(levelToLoad);
    }
}
