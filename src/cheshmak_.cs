using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class cheshmak_ : MonoBehaviour
{
    
    public GameObject chesh_;
    
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(dely_show_());
    }

    /// <summary>
    /// The two coroutines call each other, toggling chesh_ every second until this GameObject is
    /// deactivated.
    /// </summary>
    IEnumerator dely_show_()
    {
        yield return new WaitForSeconds(1f);
        chesh_.SetActive(false);
        StartCoroutine(dely_show_1());
    }

    private void OnDisable()
    {
        
    }

    IEnumerator dely_show_1()
    {
        yield return new WaitForSeconds(1f);
        chesh_.SetActive(true);
        StartCoroutine(dely_show_());

    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
