using System;
using UnityEngine;
using UnityEngine.UI;

public class pil_script : MonoBehaviour
{
    public Text pil_txt;
    int pil;
    // Start is called before the first frame update
    void Start()
    {
        // levpil 0 means this amount has not been added yet. It is added once, and then the flag
        // is set to 1.
        if(PlayerPrefs.GetInt("levpil",0) == 0)
        {
           
            pil = PlayerPrefs.GetInt("pil");
            // pil_txt must hold an integer here, or Convert throws. Start runs before the first
            // Update overwrites the text.
            PlayerPrefs.SetInt("pil", pil + Convert.ToInt32( pil_txt.text));
            PlayerPrefs.SetInt("levpil", 1);
        }
        else if (PlayerPrefs.GetInt("levpil",0) == 1)
        {
            
            PlayerPrefs.SetInt("levpil", 1);
        }
    }
    // Update is called once per frame
    void Update()
    {
        
       
        // Shows the stored total every frame, which replaces the starting amount.
        pil_txt.text = PlayerPrefs.GetInt("pil",0).ToString();    
    }
}
