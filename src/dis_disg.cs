/*
 * When this object is disabled, every object in hellp_ is deactivated too.
 */
using UnityEngine;

public class dis_disg : MonoBehaviour
{
    public GameObject[] hellp_ = new GameObject[2];

    private void OnDisable()
    {
        for(int i=0;i<hellp_.Length;i++)
        {
            hellp_[i].SetActive(false);
        }
    }

    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
