/*
 * Reads the stored "hayvan" string from ObscuredPrefs once at start and activates the hayvan array
 * entry that matches it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using CodeStage.AntiCheat.ObscuredTypes;
public class back_hayvoon : MonoBehaviour
{
    // Start is called before the first frame update

    public GameObject[] hayvan = new GameObject[4];
    private string hayvan_;
    void Start()
    {
        hayvan_ = ObscuredPrefs.GetString("hayvan");

      

        // Each recognised value maps to a fixed array index. The array is filled in the Inspector,
        // so it needs an entry at every index used below. A value not listed here activates
        // nothing.
        switch (hayvan_)
        {
            case "gorbe":
                hayvan[0].SetActive(true);
                break;
            case "khargosh":
                hayvan[1].SetActive(true);
                break;
            case "dog":
                hayvan[2].SetActive(true);
                break;
            case "dasb":
                hayvan[3].SetActive(true);
                break;
            case "gav":
                hayvan[4].SetActive(true);
                break;
            case "khros":
                hayvan[5].SetActive(true);
                break;
        }
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
