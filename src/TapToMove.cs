/*
 * Moves the object one leg along an axis per tap, alternating direction each tap. OnMouseUp arms
 * the click flag, and Update starts a MoveOn coroutine every frame. Each coroutine started while
 * click is set moves one frame's step, then after patrolTime clears click and inMove and sets the
 * next direction.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

[System.Serializable]
public class TapToMove : MonoBehaviour
{
    public int patrolSpeed;
    public float patrolTime;
    public bool isLeft = true;
    public bool isUp;
    public bool MoveRight_Left = true;
    bool inMove;
    /// <summary>
    /// inMove stops a new tap from re-arming click until the current leg's coroutines have reset
    /// it.
    /// </summary>
    bool click;
    float timeSpend;
    GameObject HelpObjects;

    void Start()
    {
        HelpObjects = GameObject.Find("HelpObjects");
    }
    
    void Update()
    {
        StartCoroutine(MoveOn());      
    }

    /// <summary>
    /// Unity runs OnMouseUp as a coroutine because it returns IEnumerator; the zero-second wait
    /// defers arming to a later frame.
    /// </summary>
    IEnumerator OnMouseUp()
    {
        if (HelpObjects != null) { HelpObjects.active = false; }

        if (inMove == false)
        {
            yield return new WaitForSeconds(0);
            inMove = true;
            click = true;
        }     
    }

    IEnumerator MoveOn()
    {
        if (MoveRight_Left == true)
        {
            if (click == true)
            {
                if (isLeft)
                {
                    transform.Translate(Vector2.left * Time.deltaTime * patrolSpeed);
                    yield return new WaitForSeconds(patrolTime);
                    isLeft = false;
                    // Movement lasts about patrolTime, because coroutines started after the first
                    // reset see click false and do nothing. With patrolSpeed 4 and patrolTime 0.5,
                    // a tap moves roughly 2 units.
                    inMove = false;
                    click = false;
                }
                else
                {
                    if (!isLeft)
                    {
                        transform.Translate(Vector2.right * Time.deltaTime * patrolSpeed);
                        yield return new WaitForSeconds(patrolTime);
                        isLeft = true;
                        inMove = false;
                        click = false;
                    }
                }
            }
        }
        else
        {
            if (MoveRight_Left == false)
            {
                if (click == true) 
                {
                    // isUp defaults to false, so a vertical mover's first tap goes down.
                    if (isUp)
                    {
                        transform.Translate(Vector2.up * Time.deltaTime * patrolSpeed);
                        yield return new WaitForSeconds(patrolTime);
                        isUp = false;
                        inMove = false;
                        click = false;
                    }
                    else
                    {
                        transform.Translate(Vector2.down * Time.deltaTime * patrolSpeed);
                        yield return new WaitForSeconds(patrolTime);
                        isUp = true;
                        inMove = false;
                        click = false;
                    }
                }
            }
        }
    }

}
