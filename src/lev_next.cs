/*
 * start_lev loads the scene named lev and then plays the click sound.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class lev_next : MonoBehaviour
{
    public string lev;

    public AudioSource klick_;
    public void start_lev()
    {
        SceneManager.LoadScene(lev);
        klick_.Play();

    }
    void Start()
    {

    }

    void Update()
    {
        
    }
}
