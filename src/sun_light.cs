using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Removes its own object time_ seconds after Start. time_ is set per instance.
/// </summary>
public class sun_light : MonoBehaviour
{
    public float time_;
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(del_destory());
    }

    IEnumerator del_destory()
    {
       
        yield return new WaitForSeconds(time_);
        Destroy(this.gameObject);
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
