using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class lev_next_start : MonoBehaviour
{

    public float time_;
    public string lev;
    IEnumerator dely_next()
    {
              
        yield return new WaitForSeconds(time_); 

        SceneManager.LoadScene(lev);
    }

    /// <summary>
    /// Every enable waits time_ seconds and then loads lev. Enabling twice starts two timers.
    /// </summary>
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
