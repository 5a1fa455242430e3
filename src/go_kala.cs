/*
 * Tapping while hobab_ is active waits half a second, stores "mzrea" under "koja" and loads the
 * scene named by the stored "kala" string. back_koja later reads "koja" to pick its return scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using CodeStage.AntiCheat.ObscuredTypes;

public class go_kala : MonoBehaviour
{
    string lev;

    public GameObject hobab_;
    

    private void OnMouseDown()
    {
        if (hobab_.activeInHierarchy)

        {
            
            StartCoroutine(dely_show_());
        }
    }
    IEnumerator dely_show_()
    {
        yield return new WaitForSeconds(0.5f);
        // The key is read after the delay, so the scene name used is the one stored at load time.
        lev= ObscuredPrefs.GetString("kala");

        ObscuredPrefs.SetString("koja", "mzrea");

        SceneManager.LoadScene(lev);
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
