using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class ScreenOriSL : MonoBehaviour
{
    
    void Start()
    {
    }
    void Update()
    {
    }

	/// <summary>
	/// Unity calls Main, not Start, when the object loads.
	/// </summary>
	void Main ()
	{
        // This keeps the screen awake and holds the display in landscape.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        Screen.orientation = ScreenOrientation.Landscape;
        Screen.autorotateToLandscapeLeft = true;
        Screen.autorotateToLandscapeRight = true;
        Screen.autorotateToPortrait = false;
        Screen.autorotateToPortraitUpsideDown = false;
    }
}
