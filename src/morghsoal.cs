/*
 * Handles one draggable item in a counting round. When it is released over a collider tagged
 * name_, it adds to a shared tally and plays the spoken number for that tally. Items before the
 * last are destroyed on a correct drop. The drop that finds count_ equal to tedad plays the
 * reward, hides this item and runs dely_dest, which destroys soal and mane after delays and, when
 * count_soal is "akhar", shows panel_next.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using CodeStage.AntiCheat.ObscuredTypes;

public class morghsoal : MonoBehaviour
{
    public GameObject panel_next;

    public string count_soal;

    public string name_;
    Color temp;
    public GameObject animlasl;
    public GameObject khalee;
    /// <summary>
    /// Static and shared by every morghsoal instance, so all items add to one tally.
    /// </summary>
    public static int count_;
    /// <summary>
    /// coli is 1 only between a release and the next press, so trigger entries made while the mouse
    /// is held don't count.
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
       

    public AudioSource tashvigh;
    public GameObject efecttrue;
   
    public GameObject gol;
    public GameObject mony;
    public int tedad;

    void OnTriggerEnter2D(Collider2D other)
    {

        // Example with tedad 3: the first three drops land here and raise count_ to 1, 2 and 3.
        // The fourth finds count_ equal to 3 and takes the branch below, so tedad + 1 items are
        // placed in all.
        if (other.CompareTag(name_) && coli == 1 && count_ < tedad)
        {

            ok_.Play();
            Instantiate(efecttrue, transform.position, Quaternion.identity);
            // Destroy takes effect at the end of the frame, so the lines below still run on this
            // instance.
            Destroy(this.gameObject);

            count_++;

            sound_number(count_);
            animlasl.SetActive(true);
            khalee.SetActive(false);


        }

        else if (other.CompareTag(name_) && coli == 1 && count_ == tedad)
        {
    
            ok_.Play();
            Instantiate(efecttrue, transform.position, Quaternion.identity);


            Instantiate(gol, soal.transform.position, Quaternion.identity);
            tashvigh.Play();


            count_++;
            sound_number(count_);
            animlasl.SetActive(true);
            // The final item is hidden by zero alpha instead of being destroyed, so the coroutine
            // started below keeps running on it.
            temp.a = 0;
            GetComponent<Renderer>().material.color = temp;
            StartCoroutine(dely_dest());
            // count_ and coli are cleared now and again inside dely_dest 1.1 s later.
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
    /// <summary>
    /// Releasing sets coli to 1, reactivates b1 and starts the snap back to oldPos.
    /// </summary>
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

        // Each instance writes 10 to the "tedad" preference. The tedad compared above is the
        // inspector field, not this value.
        ObscuredPrefs.SetInt("tedad",10);
        count_ = 0;
        oldPos = transform.position;
    }

    // Update is called once per frame
    void Update()
    {



    }
    /// <summary>
    /// Only totals 1 to 4 have a case; any other value plays nothing. Each case stops other clips
    /// before playing its own, and case 3 stops n3 itself first, so it restarts.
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
                break;
            case 2:
                n4.Stop();
            
               n1.Stop();
             
                n3.Stop();
               n2.Play();
               
                break;
            case 3:
                n3.Stop();
           
                n2.Stop();
                n1.Stop();
              
             n3.Play();
                
                break;
            case 4:
                n2.Stop();
            
                n1.Stop();
               n3.Stop();
             
                n4.Play();
              
                break;
 

        }
    }
}
