/*
 * Shows the help objects only on the first run. If the obscured pref under name_hellp is 1 they
 * are hidden; otherwise the pref is set to 1 for later runs.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

public class hellp_game : MonoBehaviour
{
    public GameObject[] hellp_ = new GameObject[2];

    public string name_hellp;
    void Start()
    {
       if(ObscuredPrefs.GetString(name_hellp)=="1")
        {
            for(int i=0;i<hellp_.Length;i++)
            {
                hellp_[i].SetActive(false);
            }
        }
       else
        {
            ObscuredPrefs.SetString(name_hellp, "1");


        }
    }

    void Update()
    {
        
    }
}
