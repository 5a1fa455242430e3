/*
 * Swaps two sets of buttons once the obscured preference "mareteshpish" holds "kehareteshpish",
 * the value regtakh stores after a full-unlock code. When it does, Update hides each btn_g object
 * and shows each btn_b object, and regaining focus shows btn_b again.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class chek_ret : MonoBehaviour
{
    public GameObject[] btn_g = new GameObject[2];
    public GameObject[] btn_b = new GameObject[2];
    // Start is called before the first frame update
    void Start()
    {
                
    }

    // Update is called once per frame
    void Update()
    {
        
        // This check runs every frame, so the swap appears as soon as the value is written.
        if (ObscuredPrefs.GetString("mareteshpish") == "kehareteshpish")
        {
            
            for (int i = 0; i < btn_g.Length; i++)
            {
                btn_g[i].SetActive(false);
            }
            for (int i = 0; i < btn_b.Length; i++)
            {
                
                btn_b[i].SetActive(true);
            }
        }
    }
   
    void OnApplicationFocus(  )
    {
        if (ObscuredPrefs.GetString("mareteshpish") == "kehareteshpish")
        {
            for (int i = 0; i < btn_b.Length; i++)
            {
                btn_b[i].SetActive(true);
            }
        }

    }
 
    
}
