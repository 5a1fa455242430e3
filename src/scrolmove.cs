using UnityEngine;


public class scrolmove : MonoBehaviour
{
    [SerializeField] scrolrectscript scrolrectscript;
    [SerializeField] bool isdownbuton;
    
    /// <summary>
    /// isdownbuton picks the direction and is set per button in the inspector. scrolrectscript must
    /// be assigned.
    /// </summary>
    public void presed()
    {
        if (isdownbuton)
        {
            scrolrectscript.butondownispresed();
        }
        else { scrolrectscript.butonupispresed(); }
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
