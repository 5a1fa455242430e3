using UnityEngine;

public class show_want : MonoBehaviour
{
    public GameObject hobab;
    // Start is called before the first frame update
    void Start()
    {
        
    }
    /// <summary>
    /// Runs on every enable, so hobab shows again each time this object is re-enabled.
    /// </summary>
    private void OnEnable()
    {
        hobab.SetActive(true);
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
