using UnityEngine;

/// <summary>
/// Opens lev_next when this object is destroyed.
/// </summary>
public class destroy_ : MonoBehaviour
{
    public GameObject lev_next;
    private void OnDestroy()
    {
        // Any exception from SetActive is dropped so it does not interrupt the destroy.
        try
        {
            lev_next.SetActive(true);
        }
        catch
        {
            
        }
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
