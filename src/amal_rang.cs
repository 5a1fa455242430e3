using UnityEngine;

public class amal_rang : MonoBehaviour
{
    
    
   
    // Start is called before the first frame update
    void Start()
    {
       
       
            // Reads the static color left by the latest trakidan pop. Accessing .material gives
            // this renderer its own material copy.
            GetComponent<Renderer>().material.color = trakidan.n_color;

        
    }

    
    // Update is called once per frame
    void Update()
    {
        
    }
}
