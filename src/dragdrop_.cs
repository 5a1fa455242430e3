/*
 * While the object is dragged, moves it to the mouse's world position through the main camera, and
 * plays sound_drop on press unless it is already playing.
 */
using UnityEngine;
using UnityEngine.UI;

public class dragdrop_ : MonoBehaviour
{
    public float distance;
    public AudioSource sound_drop;
    void Start()
    {
    }
    void OnMouseDrag()
    {
        Vector2 mou_pos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
        Vector2 object_pos = Camera.main.ScreenToWorldPoint(mou_pos);
        transform.position = object_pos;

    }
    void OnMouseUp()
    {
    }
    void OnMouseDown()
    {
        if (!sound_drop.isPlaying)
        {
            sound_drop.Play();

        }
    }
}
