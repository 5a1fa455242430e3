using UnityEngine;
using UnityEngine.UI;

public class mefarsi : MonoBehaviour
{
    // Start is called before the first frame update
    Text me;
    void Start()
    {
        me = GetComponent<Text>();
        // Converts only the starting text; text set later isn't converted.
        me.text = System.Collections.Fa.faConvert(me.text);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
