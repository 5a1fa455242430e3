/*
 * On start, plays the audio and tweens this object to maghsad's position over time_s seconds with
 * a sine ease. Once the positions match exactly, both objects are hidden.
 */
using UnityEngine;

public class animation_start : MonoBehaviour
{
    public GameObject maghsad;
    public float time_s;
    public AudioSource anim;
    void Start()
    {
        anim.Play();
        iTween.MoveTo(gameObject, iTween.Hash("position", maghsad.transform.position, "time", time_s, "easetype", iTween.EaseType.easeInOutSine));
    }
    void Update()
    {
        if (gameObject.transform.position == maghsad.transform.position)
        {
            gameObject.SetActive(false);
            maghsad.SetActive(false);
        }
    }
}
