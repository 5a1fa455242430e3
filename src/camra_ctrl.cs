/*
 * Keeps the camera 6 units to the side of boobee on x, following the direction stored in
 * charecter_move.jahat. Each frame it also starts a coroutine that, after 2 seconds, adds 0.1 to
 * the static x (facing right) or x1 (facing left) while that value is at most 4. charecter_move
 * resets x on a left walk and x1 on a right walk.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class camra_ctrl : MonoBehaviour
{
    public Transform boobee;
    string noe;
    public static float x;
    public static float x1;
    void Start()
    {

    }

    void Update()
    {
        try
        {
            // Any exception, such as a null boobee, is swallowed by the empty catch.
            if (charecter_move.jahat == "right")
            {
                transform.position = new Vector3(boobee.position.x + 6, transform.position.y, transform.position.z);
                StartCoroutine(dely_R());
 
            }
            else if (charecter_move.jahat == "left")
            {
                transform.position = new Vector3(boobee.position.x - 6, transform.position.y, transform.position.z);

                StartCoroutine(dely());

            }

        }
        catch
        {
        }
    }
    IEnumerator dely()
    {
        yield return new WaitForSeconds(2);
        if (x1 <= 4)
        {
            x1 += 0.1f;

        }
    }
    IEnumerator dely_R()
    {
        yield return new WaitForSeconds(2);
        if (x <= 4)
        {
            x += 0.1f;

        }
    }
}
