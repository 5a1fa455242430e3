/*
 * Activates one randomly chosen question object from soal when the scene starts.
 */
using UnityEngine;

public class random_soal : MonoBehaviour
{
   public GameObject[] soal = new GameObject[4];
   
    int randomsoal;
    public int count;
    // Start is called before the first frame update
    void Start()
    {
        // The integer Random.Range excludes its upper bound, so the result runs from 1 to count-1;
        // for example, count 5 picks 1 to 4 and so one of soal[0] to soal[3].
        randomsoal = Random.Range(1,count);
        // Case n activates soal[n-1]; a value outside 1 to 8 activates nothing, and soal must hold
        // at least count-1 entries for the chosen index to exist.
        switch (randomsoal)
        {
            case 1:
                {
                    soal[0].SetActive(true);
                    break;
                }
            case 2:
                {
                    soal[1].SetActive(true);
                    break;
                }
            case 3:
                {
                    soal[2].SetActive(true);
                    break;
                }
            case 4:
                {
                   soal[3].SetActive(true);
                    break;
                }
            case 5:
                {
                    soal[4].SetActive(true);
                    break;
                }
            case 6:
                {
                    soal[5].SetActive(true);
                    break;
                }
            case 7:
                {
                    soal[6].SetActive(true);
                    break;
                }
            case 8:
                {
                    soal[7].SetActive(true);
                    break;
                }

        }
    }

    // Update is called once per frame
    void Update()
    {
        
        
    }
       

}
