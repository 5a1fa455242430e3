/*
 * A drag-and-count item with no spoken numbers. Each correct drop onto a collider tagged name_
 * after release raises the shared count_, and the drop that finds count_ equal to tedad ends the
 * question. The ending shows mony at once, while gol and tashvigh wait 1.1 s inside dely_dest.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using CodeStage.AntiCheat.ObscuredTypes;

public class q1_pashm : MonoBehaviour
{

    public GameObject panel_next;

    public string count_soal;

    public string name_;
    Color temp;
    public GameObject animlasl;
    public GameObject khalee;
    public static int count_;
    public static int coli;
    static int count_drop;
    Vector2 oldPos;


    public GameObject b1;
    public GameObject soal;
    public GameObject mane;
    public AudioSource ok_;
 
   

    public AudioSource tashvigh;
    public GameObject efecttrue;
    public GameObject gol;
    public GameObject mony;
    /// <summary>
    /// Private and set only in Start from the stored count minus 1. A stored 5 gives 4, so the
    /// fifth drop is the final one.
    /// </summary>
    int tedad;
    void OnTriggerEnter2D(Collider2D other)
    {

        if (other.CompareTag(name_) && coli == 1 && count_ < tedad)
        {

            ok_.Play();
            Instantiate(efecttrue, transform.position, Quaternion.identity);
            Destroy(this.gameObject);

            count_++;

         
            animlasl.SetActive(true);
            khalee.SetActive(false);


        }

        else if (other.CompareTag(name_) && coli == 1 && count_ == tedad)
        {
    
            ok_.Play();
            Instantiate(efecttrue, transform.position, Quaternion.identity);

           

           
            count_++;
       
            animlasl.SetActive(true);
            // The last item is faded out, not destroyed, so dely_dest keeps running on it.
            temp.a = 0;
            GetComponent<Renderer>().material.color = temp;
            StartCoroutine(dely_dest());
            count_ = 0;
            coli = 0;
            mony.SetActive(true);

           
           

        }

    }



    IEnumerator endanimation()
    {


        yield return new WaitForSeconds(1f);


    }

    IEnumerator dely_dest()
    {

        yield return new WaitForSeconds(1.1f);
        // gol spawns at soal's position; soal is kept for 3 s, against mane's 1.3 s.
        Instantiate(gol, soal.transform.position, Quaternion.identity);
        tashvigh.Play();
        Destroy(soal, 3);
        Destroy(mane, 1.3f);
        count_ = 0;
        coli = 0;
        count_drop = 0;
        yield return new WaitForSeconds(1.1f);

    }
    IEnumerator dely()
    {




        yield return new WaitForSeconds(0.3f);

        transform.position = oldPos;

    }
    private void OnMouseUp()
    {
        coli = 1;
        b1.SetActive(true);
        StartCoroutine(dely());


    }

    private void OnMouseDown()
    {
        b1.SetActive(false);
        coli = 0;

        oldPos = transform.position;
    }

    // Start is called before the first frame update
    void Start()
    {
        count_ = 0;
        oldPos = transform.position;
        tedad = ObscuredPrefs.GetInt("tedad")-1;
    }

    // Update is called once per frame
    void Update()
    {



    }
}
