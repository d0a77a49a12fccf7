/*
 * A placeholder component whose Start and Update do nothing.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Wall : MonoBehaviour
{
    void Start()
    {

    }
    void Update()
    {

    }
}
