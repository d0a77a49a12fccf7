/*
 * Swaps in UnlockedTexture once the level's saved flag is nonzero. LoadLevel always opens the two
 * menu scenes, and opens others only when unlocked.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class UI_Level_Buttons : MonoBehaviour
{
    public string LevelToLoad;
    int isUnlocked;
    public Texture UnlockedTexture;

    void Update()
    {
        isUnlocked = PlayerPrefs.GetInt(LevelToLoad);
        if (isUnlocked != 0) GetComponent<Renderer>().material.mainTexture = UnlockedTexture;
    }

    void LoadLevel()
    {
        // isUnlocked is the value read by the latest Update.
        if (LevelToLoad == "mainMenu02" || LevelToLoad == "LVL menu") Application.LoadLevel(LevelToLoad);
        else if (isUnlocked != 0) Application.LoadLevel(LevelToLoad);
        
       
        else Debug.Log("cant be loaded");
    }

}
