/*
 * A placeholder component: Start and Update have no effect.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class StopTheBall : MonoBehaviour
{
    void Start()
    {
    }
    void Update()
    {
    }
}
