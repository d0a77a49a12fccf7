/*
 * While the saved gameStarted flag is nonzero, moves the object back and forth along one axis,
 * each leg lasting about patrolTime seconds. Update starts a new Patrol coroutine every frame, and
 * each one moves a single frame's step and later fixes the direction flag.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

[System.Serializable]
public class PatrolRotators : MonoBehaviour
{
    public int patrolSpeed;
    public float patrolTime;
    public bool isLeft = true;
    public bool isUp = true;
    public bool MoveRight_Left = true;
    int gameStarted;
    public AudioClip bum;

    void Start()
    {
    }

    void Update()
    {
        gameStarted = PlayerPrefs.GetInt("gameStarted");
        if (gameStarted != 0)
            StartCoroutine(Patrol());
    }

    IEnumerator Patrol()
    {
        if (MoveRight_Left == true)
        {
            if (isLeft)
            {
                transform.Translate(Vector2.left * Time.deltaTime * patrolSpeed);
                yield return new WaitForSeconds(patrolTime);
                // The flag is assigned rather than toggled, so every coroutine started during one
                // leg agrees. Those started in the first patrolTime seconds all set false, and the
                // next leg goes right. With patrolSpeed 2 and patrolTime 1.5, each leg covers
                // about 3 units.
                isLeft = false;
            }
            else
            {
                transform.Translate(Vector2.right * Time.deltaTime * patrolSpeed);
                yield return new WaitForSeconds(patrolTime);
                isLeft = true;
            }
        }
        else
        { 
            if (isUp)
            {
                transform.Translate(Vector2.up * Time.deltaTime * patrolSpeed);
                yield return new WaitForSeconds(patrolTime);
                isUp = false;
            }
            else
            {
                transform.Translate(Vector2.down * Time.deltaTime * patrolSpeed);
                yield return new WaitForSeconds(patrolTime);
                isUp = true;
            }
        }

    }
}
