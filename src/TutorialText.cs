/*
 * Shows one tutorial object per step while showTutorial is set, hiding the previous one, and hides
 * TutorialPanel once NextStep has moved past StepsAmount.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class TutorialText : MonoBehaviour
{
    public bool showTutorial;
    int tutorialStep;
    public int StepsAmount;
    public GameObject[] TutorialObjects;
    public GameObject TutorialPanel;

    void Start()
    {
        tutorialStep = 0;
    }

    void Update()
    {
        // Only steps 0 to 4 switch objects, so TutorialObjects needs an entry for each step shown.
        // With StepsAmount 2, steps 0 to 2 show objects 0 to 2, and the third NextStep makes step
        // 3 and hides the panel.
        if (showTutorial == true && tutorialStep <= StepsAmount)
        {
            if (tutorialStep == 0) TutorialObjects[0].active = true;
            if (tutorialStep == 1)
            {
                TutorialObjects[0].active = false;
                TutorialObjects[1].active = true;
            }
            if (tutorialStep == 2)
            {
                TutorialObjects[1].active = false;
                TutorialObjects[2].active = true;
            }
            if (tutorialStep == 3)
            {
                TutorialObjects[2].active = false;
                TutorialObjects[3].active = true;
            }
            if (tutorialStep == 4)
            {
                TutorialObjects[3].active = false;
                TutorialObjects[4].active = true;
            }
            
        }
        else if(showTutorial == true && tutorialStep > StepsAmount) TutorialPanel.active = false;


    }

    void NextStep()
    {
        tutorialStep += 1;
    }
}
