/*
 * Shows or hides every object in menu together, restarting the click sound first.
 */
using UnityEngine;

public class en_menu : MonoBehaviour
{
    public GameObject[] menu = new GameObject[1];
    public AudioSource click_;
    public void enabelmenu()
    {
        // Stop then Play restarts the click from its start on rapid presses.
        click_.Stop();
        click_.Play();
        for (int i = 0; i < menu.Length; i++)
        {
            menu[i].SetActive(true);
        }
    }
    public void dismenu()
    {
        click_.Stop();
        click_.Play();
        for (int i = 0; i < menu.Length; i++)
        {
            menu[i].SetActive(false);
        }
    }
    
}
