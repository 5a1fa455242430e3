/*
 * While the object is enabled, two coroutines hand off to each other without end, toggling the
 * collider width between 0.5 and 1 after 0.1 and then 0.2 seconds. Each one changes the width only
 * if it currently holds the expected value.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class box_colidr : MonoBehaviour
{

    public BoxCollider2D bx;
    private void OnEnable()
    {
        StartCoroutine(dely());
    }
    void Start()
    {
    }

    IEnumerator dely()
    {
        yield return new WaitForSeconds(0.1f);
        if (bx.size == new Vector2(0.5f, bx.size.y))
        {
            bx.size = new Vector2(1, bx.size.y);
        }
        StartCoroutine(dely1());
    }
    IEnumerator dely1()
    {
        yield return new WaitForSeconds(0.2f);

        if (bx.size == new Vector2(1, bx.size.y))
        {
            bx.size = new Vector2(0.5f, bx.size.y);
        }
        StartCoroutine(dely());

    }
    void Update()
    {

    }
}
