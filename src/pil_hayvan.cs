using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class pil_hayvan : MonoBehaviour
{
    private int tedat_;

    public GameObject[] tedad = new GameObject[4];
    // Start is called before the first frame update
    void Start()
    {
        tedat_=ObscuredPrefs.GetInt("tedad");

        // Shows the first "tedad" entries; 0 shows none. The array needs at least that many
        // entries.
        for (int i = 0; i < tedat_; i++)
        {
            tedad[i].SetActive(true);
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
