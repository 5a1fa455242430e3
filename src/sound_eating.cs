/*
 * Plays the eating sound each time the object is enabled.
 */
using UnityEngine;

public class sound_eating : MonoBehaviour
{
    public AudioSource eating;

    private void OnEnable()
    {
        eating.Play();
    }
}
