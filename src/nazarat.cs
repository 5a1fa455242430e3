using UnityEngine;

public class nazarat : MonoBehaviour
{
    public string url_;
    public void Rate()
    {
        // Opens url_ exactly as it is set in the inspector.
        Application.OpenURL(url_);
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
