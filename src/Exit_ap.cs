/*
 * Plays the click sound, then asks the application to quit.
 */
using UnityEngine;

public class Exit_ap : MonoBehaviour
{
    public AudioSource click_;

    public void exit_app()
    {
        click_.Play();
        Application.Quit();
    }
}
