/*
 * When enabled, waits time_ seconds and then loads a scene chosen by the stored "koja" string: lev
 * for "mzrea" and lev_main for "khodesh". Any other value leaves the current scene in place.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using CodeStage.AntiCheat.ObscuredTypes;

public class back_koja : MonoBehaviour
{

    
    public float time_;
    public string lev;

    public string lev_main;

    IEnumerator dely_next()
    {
              
        yield return new WaitForSeconds(time_); 

        // The key is read after the wait, so a value stored during the delay is the one used.
        if (ObscuredPrefs.GetString("koja")== "mzrea")
        {
            SceneManager.LoadScene(lev);
        }
        
        else if (ObscuredPrefs.GetString("koja")== "khodesh")
        {
            SceneManager.LoadScene(lev_main);
        }
    }


    private void OnEnable()
    {
 

        StartCoroutine(dely_next());  
        
    }

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
