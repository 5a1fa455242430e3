/*
 * Randomly picks an animal, an item and a count for a round, activates the matching objects in
 * hayvan, kala and tedad, and stores the picks in ObscuredPrefs under "hayvan", "kala" and
 * "tedad". Start must call tabe_hayvan before its animal switch and tabe_kala before its item
 * switch, because each switch reads the random_h or random_k value those methods leave behind. The
 * item picked sets the upper bound for the count draw. The stored "tedad" is what q1_m and
 * q1_pashm read.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using CodeStage.AntiCheat.ObscuredTypes;
public class random_want : MonoBehaviour
{
    int random_h;
    int random_k;
    int random_n;
    /// <summary>
    /// Exclusive upper bounds for Random.Range: with count_hay 5, random_h falls in 1 to 4.
    /// </summary>
    public int count_hay;
    public int count_kala;
    int count_tedad;
    string h;
    string k;
    public GameObject[] hayvan = new GameObject[4];
    public GameObject[] kala = new GameObject[4];
    public GameObject[] tedad = new GameObject[4];
    public void tabe_hayvan()
    {
       
        // Random.Range with int arguments excludes the maximum, so case 6 can be picked only when
        // count_hay is at least 7.
        random_h = Random.Range(1, count_hay);
        switch (random_h)
        {

            case 1:
                h = "gorbe";
                break;
            case 2:
                h = "khargosh";
                break;
            case 3:
                h = "dog";
                break;
            case 4:
                h = "dasb";
                break;
            case 5:
                h = "gav";
                break;
            case 6:
                h = "khros";
                break;
        }

        // Draws again while the pick equals the animal stored by the previous round, so two rounds
        // in a row show different animals. If no case matched, h keeps its previous value.
        if (ObscuredPrefs.GetString("hayvan") == h)
        {
            tabe_hayvan();
        }
        

    }
    public void tabe_kala()
    {
     
        random_k = Random.Range(1, count_kala);
        switch (random_k)
        {

            case 1:
                k = "tokhm";
                break;
            case 2:
                k = "pashm";
                break;
            case 3:
                k = "shir";
                break;
            case 4:
                k = "sib";
                break;
            case 5:
                k = "mahee";
                break;

        }
        // The same redraw rule, against the last stored item.
        if (ObscuredPrefs.GetString("kala") == k)
        {
            tabe_kala();
        }
    }

    // Start is called before the first frame update
    void Start()
    {

        tabe_hayvan();
        // Each case activates hayvan[random_h - 1] and stores its name for the next round's
        // comparison.
        switch (random_h)
        {

            case 1:
                hayvan[0].SetActive(true);
                ObscuredPrefs.SetString("hayvan", "gorbe");
                break;
            case 2:
                hayvan[1].SetActive(true);
                ObscuredPrefs.SetString("hayvan", "khargosh");
                break;
            case 3:
                hayvan[2].SetActive(true);
                ObscuredPrefs.SetString("hayvan", "dog");
                break;
            case 4:
                hayvan[3].SetActive(true);
                ObscuredPrefs.SetString("hayvan", "dasb");
                break;
            case 5:
                hayvan[4].SetActive(true);
                ObscuredPrefs.SetString("hayvan", "gav");
                break;
            case 6:
                hayvan[5].SetActive(true);
                ObscuredPrefs.SetString("hayvan", "khros");
                break;

        }
        tabe_kala();
        switch (random_k)
        {

            case 1:
                kala[0].SetActive(true);
                ObscuredPrefs.SetString("kala", "tokhm");
                // count_tedad is the exclusive maximum for the count draw below: tokhm and pashm
                // allow 1 to 9, shir 1 to 4, and sib and mahee 1 to 7.
                count_tedad = 10; 
                break;
            case 2:
                kala[1].SetActive(true);
                ObscuredPrefs.SetString("kala", "pashm");
                count_tedad = 10;
                break;
            case 3:
                kala[2].SetActive(true);
                ObscuredPrefs.SetString("kala", "shir");
                count_tedad = 5;
                break;
            case 4:
                kala[3].SetActive(true);
                ObscuredPrefs.SetString("kala", "sib");
                count_tedad = 8;
                break;
            case 5:
                kala[4].SetActive(true);
                ObscuredPrefs.SetString("kala", "mahee");
                count_tedad =8;
                break;
            // Case 6 stores nothing and leaves count_tedad unchanged.
            case 6:
                kala[5].SetActive(true);
                break;

        }
        // Example: after shir, count_tedad is 5 and random_n falls in 1 to 4. A pick of 3
        // activates tedad[2] and stores 3.
        random_n = Random.Range(1, count_tedad);
        switch (random_n)
        {

            case 1:
                tedad[0].SetActive(true);
                ObscuredPrefs.SetInt("tedad", 1);
                break;
            case 2:
                tedad[1].SetActive(true);
                ObscuredPrefs.SetInt("tedad", 2);
                break;
            case 3:
                tedad[2].SetActive(true);
                ObscuredPrefs.SetInt("tedad", 3);
                break;
            case 4:
                tedad[3].SetActive(true);
                ObscuredPrefs.SetInt("tedad", 4);
                break;
            case 5:
                tedad[4].SetActive(true);
                ObscuredPrefs.SetInt("tedad", 5);
                break;
            case 6:
                tedad[5].SetActive(true);
                ObscuredPrefs.SetInt("tedad", 6);
                break;
            case 7:
                tedad[6].SetActive(true);
                ObscuredPrefs.SetInt("tedad", 7);
                break;
            case 8:
                tedad[7].SetActive(true);
                ObscuredPrefs.SetInt("tedad", 8);
                break;
            case 9:
                tedad[8].SetActive(true);
                ObscuredPrefs.SetInt("tedad", 9);
                break;
        }
    }

    // Update is called once per frame
    void Update()
    {
       
    }
}
