/*
 * Animates a pickup toward a target and rewards the player when it is gone. Start waits 0.3
 * seconds, then tweens the object to maghsad. OnEnable schedules its destruction two seconds
 * later. OnDestroy plays the success sound, adds one to the saved "pil" count and spawns efecttrue
 * where the object was.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class anim_mony : MonoBehaviour
{
    public AudioSource sucsess_;
    public float time_s;
    public GameObject maghsad;
    public GameObject efecttrue;
        int pil;
    public Text pil_txt;
  
    // Start is called before the first frame update
    void Start()
    {
       
        StartCoroutine(dely());
    }

    private void OnEnable()
    {
         Destroy(gameObject, 2);
    }
    void OnDestroy()
    {
        // Stop before Play restarts the sound from its beginning if it is still playing.
        sucsess_.Stop();
        sucsess_.Play();
        pil = PlayerPrefs.GetInt("pil");
        PlayerPrefs.SetInt("pil", pil + 1);
        Instantiate(efecttrue, transform.position, Quaternion.identity);
    }

    void Update()
    {

    }
    IEnumerator dely()
    {
        yield return new WaitForSeconds(.3f);
        iTween.MoveTo(gameObject, iTween.Hash("position", maghsad.transform.position,
               "time", time_s, "easetype", iTween.EaseType.easeInOutSine));
        
    }
   
}
