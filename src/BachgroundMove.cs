/*
 * Shifts this backdrop along x by the player's x velocity times speed each frame, but only while
 * the stop wall is clear and speedx is 6.
 */
using UnityEngine;

public class BachgroundMove : MonoBehaviour
{
    public float speed;

    void Start()
    {

    }
    void Update()
    {
        try
        {
            // The empty catch swallows exceptions, such as a null static instance before its Start
            // has run.
            if (!StopWall.instance.stop && charecter_move.instance.speedx == 6)
            {
                this.transform.position += new Vector3(charecter_move.instance.Rb.velocity.x * speed, 0, 0);
            }
        }
        catch { }
    }
}
