using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class ScreenOriSL : MonoBehaviour
{
    
    void Start()
    {
        Main();
    }
    void Update()
    {
    }

	/// <summary>
	/// Start calls Main when the object loads; Unity itself never calls Main.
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
