/*
 * Trigger zone that publishes itself as a static instance. While an object whose name contains
 * Player stays inside, it sets stop and lowers the character's speedx to 5; when that object
 * leaves, it clears stop and restores speedx to 6.
 */
using UnityEngine;

public class StopWall : MonoBehaviour
{
    public static StopWall instance;
    public bool stop;
    void Start()
    {
        instance = this;
    }
    private void OnTriggerStay2D(Collider2D other)
    {
        if (other.name.Contains("Player"))
        {
            stop = true;
            charecter_move.instance.speedx = 5;
        }
    }
    private void OnTriggerExit2D(Collider2D other)
    {
        if (other.name.Contains("Player"))
        {
            stop = false;
            charecter_move.instance.speedx = 6;
        }
    }
}
