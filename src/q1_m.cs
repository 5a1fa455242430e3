/*
 * A drag-and-count item like morghsoal, with nine spoken numbers and a matching number effect
 * spawned at posatino_efnum. A correct drop onto a collider tagged name_ after release bumps the
 * shared count_, and earlier items are destroyed. The drop that finds count_ equal to tedad ends
 * the question, and whether it gets a reward depends on name_soal and lev_soal. For name_soal
 * "mazre", tedad comes from the "tedad" preference written by random_want or shotedadkala, so the
 * number of items to place follows the count chosen there.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using CodeStage.AntiCheat.ObscuredTypes;

public class q1_m : MonoBehaviour {
    public string name_soal;
    public string lev_soal;
    public GameObject panel_next;
  
    public string count_soal ;
   
    public string name_;
    Color temp;
    public GameObject animlasl;
    public GameObject khalee;
    /// <summary>
    /// Shared drop count for the current question. It is reset to 0 when a question starts and
    /// when it ends.
    /// </summary>
    public static int count_;
    /// <summary>
    /// Static and shared. A release sets it to 1, and a press or the end of a question sets it to
    /// 0, deciding which trigger entries count.
    /// </summary>
    public static int coli;
    static int count_drop;
    Vector2 oldPos;


    public GameObject b1;
    public GameObject soal;
    public GameObject mane;
    public AudioSource ok_;
    public AudioSource n1;
    public AudioSource n2;
    public AudioSource n3;
    public AudioSource n4;
    public AudioSource n5;
    public AudioSource n6;
    public AudioSource n7;
    public AudioSource n8;
    public AudioSource n9;

    public AudioSource tashvigh;
    public GameObject efecttrue;
    public GameObject efn_1;
    public GameObject efn_2;
    public GameObject efn_3;
    public GameObject efn_4;
    public GameObject efn_5;
    public GameObject efn_6;
    public GameObject efn_7;
    public GameObject efn_8;
    public GameObject efn_9;
    public GameObject posatino_efnum;
    public GameObject gol;
    public GameObject mony;

    /// <summary>
    /// The number of drops handled by the first branch before the final one; total drops per
    /// question are tedad + 1.
    /// </summary>
    public int tedad;

    void OnTriggerEnter2D(Collider2D other)
    {  

            // Drops before the last: this item is removed at the end of the frame, the tally
            // rises, and its number is spoken and shown.
            if (other.CompareTag(name_) && coli == 1 && count_<tedad)
        {
              
               ok_.Play();
            Instantiate(efecttrue, transform.position, Quaternion.identity);
            Destroy(this.gameObject);
     
                count_++;

                sound_number(count_);
                animlasl.SetActive(true);
                khalee.SetActive(false);


        }

          else if (other.CompareTag(name_)&& coli == 1 && count_ == tedad)
        {
           
            ok_.Play();
            Instantiate(efecttrue, transform.position, Quaternion.identity);

                // With name_soal "mazre", the reward appears only when lev_soal is "end"; any
                // other name_soal always gets it. A "mazre" question that is not "end" still
                // completes below, without the reward.
                if (name_soal == "mazre" && lev_soal=="end")
                {
                    Instantiate(gol, soal.transform.position, Quaternion.identity);
                    tashvigh.Play();
                    mony.SetActive(true);

                }
                else if (name_soal != "mazre")
                {
                    Instantiate(gol, soal.transform.position, Quaternion.identity);
                     tashvigh.Play();
                     mony.SetActive(true);

                }


          
                count_++;
                sound_number(count_);
                animlasl.SetActive(true);
            // Hidden by alpha rather than destroyed, so dely_dest, started on this object, can
            // finish.
            temp.a = 0;
            GetComponent<Renderer>().material.color = temp;
               StartCoroutine(dely_dest());
            // count_ and coli are cleared right away and again in dely_dest 1.1 s later.
            count_ = 0;
            coli = 0;





        }

    }



    IEnumerator endanimation()
    {
      
  
        yield return new WaitForSeconds(1f);


    }

    /// <summary>
    /// After 1.1 s, it schedules soal and mane for destruction 1.3 s later and resets the shared
    /// state. After another 1.1 s, it shows panel_next only when count_soal is "akhar".
    /// </summary>
    IEnumerator dely_dest()
    {



        yield return new WaitForSeconds(1.1f);
            Destroy(soal, 1.3f);
            Destroy(mane, 1.3f);
            count_ = 0;
            coli = 0;
            count_drop = 0;
            yield return new WaitForSeconds(1.1f);
            if (count_soal == "akhar")
            {
                panel_next.SetActive(true);
            }
       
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
        if (name_soal == "mazre")
        {
            // Subtracting 1 makes the total drops equal the stored count. Example: a stored 4
            // gives tedad 3, so drops 1 to 3 take the first branch, and the fourth ends the
            // question with count_ 4 and speaks n4.
            tedad = ObscuredPrefs.GetInt("tedad")-1;
        }
        
        oldPos = transform.position;
        
    }

    // Update is called once per frame
    void Update()
    {
      
       
       
    }

    /// <summary>
    /// c is the tally after the increment; values outside 1 to 9 do nothing. From case 5 on, each
    /// case stops every lower-numbered clip before playing its own. Case 3 stops n3 itself first,
    /// so it restarts. Every case also spawns that number's efn prefab at posatino_efnum.
    /// </summary>
    public void sound_number(int c)
    {
        switch (c)
        {
            case 1:
                n4.Stop();
              
                n2.Stop();
                n3.Stop();
                n1.Play();
                Instantiate(efn_1, posatino_efnum.transform.position, Quaternion.identity);
                break;
            case 2:
                n4.Stop();
                n1.Stop();
             
                n3.Stop();
               n2.Play();
                Instantiate(efn_2, posatino_efnum.transform.position, Quaternion.identity);
                break;
            case 3:
                n3.Stop();
                n2.Stop();
                n1.Stop();
               n3.Play();
                Instantiate(efn_3, posatino_efnum.transform.position, Quaternion.identity);
                break;
            case 4:
                n2.Stop();
                n1.Stop();
               n3.Stop();
                n4.Play();
                Instantiate(efn_4, posatino_efnum.transform.position, Quaternion.identity);
                break;
            case 5:
                n2.Stop();
                n1.Stop();
             n3.Stop();
             n4.Stop();
                n5.Play();
                Instantiate(efn_5, posatino_efnum.transform.position, Quaternion.identity);
                break;
            case 6:
                n2.Stop();
                n1.Stop();
               n3.Stop();
             n4.Stop();
             n5.Stop();
                n6.Play();
                Instantiate(efn_6, posatino_efnum.transform.position, Quaternion.identity);
                break;
            case 7:
                n2.Stop();
                n1.Stop();
            n3.Stop();
             n4.Stop();
             n5.Stop();
               n6.Stop();
                n7.Play();
                Instantiate(efn_7, posatino_efnum.transform.position, Quaternion.identity);
                break;
            case 8:
                n2.Stop();
                n1.Stop();
              n3.Stop();
             n4.Stop();
             n5.Stop();
               n6.Stop();
             n7.Stop();
                n8.Play();
                Instantiate(efn_8, posatino_efnum.transform.position, Quaternion.identity);
                break;
            case 9:
                n2.Stop();
                n1.Stop();
               n3.Stop();
             n4.Stop();
             n5.Stop();
               n6.Stop();
             n7.Stop();
             n8.Stop();
                n9.Play();
                Instantiate(efn_9, posatino_efnum.transform.position, Quaternion.identity);
                break;
        }
    }
}
