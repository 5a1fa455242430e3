/*
 * Tweens this object to maghsad from Start, and once it arrives, hides itself and activates
 * maghsad in its place.
 */
using UnityEngine;

public class move_star : MonoBehaviour
{
    public float time_s;
    public GameObject maghsad;

    void Start()
    {
        iTween.MoveTo(gameObject, iTween.Hash("position", maghsad.transform.position,
            "time", time_s, "easetype", iTween.EaseType.easeInOutSine));
    }

    // Update is called once per frame
    void Update()
    {
        // Unity's Vector3 equality tolerates tiny differences, so the check passes when the tween
        // lands.
        if(gameObject.transform.position == maghsad.transform.position)
        {
            gameObject.SetActive(false);
            maghsad.SetActive(true);
        }
    }
}
