/*
 * Lets the player toggle between two character objects, then saves the shown one under the
 * "charechter" preference before loading scene lev.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class select_char : MonoBehaviour
{
    public GameObject boayr;
    public GameObject boobee;
    public string lev;
    public void rightbtn()
    {
       // If neither character is active, the toggle does nothing.
       if(boobee.activeInHierarchy)
        {
            boobee.SetActive(false);
            boayr.SetActive(true);
        }
       else if(boayr.activeInHierarchy)
        {
            boobee.SetActive(true);
            boayr.SetActive(false);
        }
    }
    public void selectbtn()
    {
        // With neither active, no preference is written, but the scene still loads.
        if(boobee.activeInHierarchy)
        {
            PlayerPrefs.SetString("charechter", "boobee");

        }
        else if(boayr.activeInHierarchy)
        {
            PlayerPrefs.SetString("charechter", "boayr");

        }
        SceneManager.LoadScene(lev);
    }

    

    

   
}
