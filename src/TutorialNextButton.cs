/*
 * NextTutorial sends NextStep to every script on TutorialPanel, advancing a step counter such as
 * TutorialText's.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class TutorialNextButton : MonoBehaviour
{
    public GameObject TutorialPanel;

    void Start()
    {
    }
    void Update()
    {
    }

    void NextTutorial()
    {
        TutorialPanel.SendMessage("NextStep");
    }

}
