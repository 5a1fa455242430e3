using UnityEngine;

public class anim_hellp : MonoBehaviour
{
    public float time_s;
    public GameObject maghsad;
    /// <summary>
    /// This is stored as a Vector2, so returning here sets z to zero.
    /// </summary>
    Vector2 oldPos;

    // Start is called before the first frame update
    void Start()
    {
        oldPos = transform.position;

    }

    // Update is called once per frame
    void Update()
    {
        // Unity compares vectors approximately, so coming within a tiny distance of the target
        // counts as arriving.
        if (gameObject.transform.position != maghsad.transform.position)
        {
            iTween.MoveTo(gameObject, iTween.Hash("position",
                 maghsad.transform.position,
                 "time", time_s, "easetype", iTween.EaseType.easeInOutSine));
        }
        else
        {
            // On arrival it jumps back to the start, so the move repeats without end.
            transform.position = oldPos;
        }
    }
}
