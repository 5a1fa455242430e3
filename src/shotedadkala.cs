/*
 * Shows a count of objects and its numeral. The count is the stored "tedad" when "koja" is
 * "mzrea", or a fresh draw that gets stored when "koja" is "khodesh". It then activates the first
 * count entries of tedad and the entry number_[count - 1].
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class shotedadkala : MonoBehaviour
{
    public GameObject[] tedad = new GameObject[4];
    public GameObject[] number_ = new GameObject[9];
    public int count_random;
    int tedat_;

    // Start is called before the first frame update
    void Start()
    {
        // If "koja" matches neither value, tedat_ stays 0 and nothing is activated.
        if(ObscuredPrefs.GetString("koja")=="mzrea")
        {
            tedat_ = ObscuredPrefs.GetInt("tedad");
        }
        else if(ObscuredPrefs.GetString("koja")=="khodesh")
        {
            // Random.Range excludes count_random, so a count_random of 10 gives 1 to 9, matching
            // the nine number_ entries.
            tedat_ = Random.Range(1, count_random);
            ObscuredPrefs.SetInt("tedad", tedat_);
        }
       // Example: tedat_ 3 activates tedad[0] to tedad[2], and the switch below activates
       // number_[2].
       for(int a = 0;a < tedat_;a++)
        {
            tedad[a].SetActive(true);
        }
        switch (tedat_)
        {

            case 1:
                number_[0].SetActive(true);
                break;
            case 2:
                number_[1].SetActive(true);
                break;
            case 3:
                number_[2].SetActive(true);
                break;
            case 4:
                number_[3].SetActive(true);
                break;
            case 5:
                number_[4].SetActive(true);
                break;
            case 6:
                number_[5].SetActive(true);
                break;
            case 7:
                number_[6].SetActive(true);
                break;
            case 8:
                number_[7].SetActive(true);
                break;
            case 9:
                number_[8].SetActive(true);
                break;
        }

    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
