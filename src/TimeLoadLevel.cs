/*
 * loadLevel waits one second of scaled game time, then loads the named scene; it must be run
 * through StartCoroutine.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

[System.Serializable]
public class TimeLoadLevel : MonoBehaviour
{
    void Start()
    {
    }
    void Update()
    {
    }

    IEnumerator loadLevel(string Level)
    {

        yield return new WaitForSeconds(1);
        Application.LoadLevel(Level);
    }
}
