/*
 * Tracks a dragged object rubbed over three groups of tagged trigger zones, fading the overlays
 * khalee, khalee_2 and khalee_3 one step at a time as each group's static counter rises. Each
 * trigger entry tagged mos, mostatil or circle lowers the matching overlay's alpha and advances
 * its counter. Update waits for all three counters to reach their caps, then hides the brush and
 * kaf and starts dely_dest. Mouse press and release save and restore the object's position, and
 * for name_ "ghachee" they switch its animation.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class clean_ : MonoBehaviour
{
    public AudioSource bubble_;
    public string lev_soal;
    public Animator anim_gh;
    public GameObject kaf;
    public GameObject lev_next;
    public GameObject soal;
  public string name_;
    public GameObject khalee;
    public GameObject khalee_2;
    public GameObject khalee_3;
 
    public GameObject brush_;
    public GameObject help;
    /// <summary>
    /// These working colours never get RGB values here, so those channels stay at the struct
    /// default of zero. Only alpha is set before each write to a material.
    /// </summary>
    Color temp_brush;
    Color temp_mos;
    Color temp_mostatil;
    Color temp_circle;
    /// <summary>
    /// Captured on Start and on each mouse press; dely moves the object back to this position after
    /// release.
    /// </summary>
    Vector2 oldPos;
    /// <summary>
    /// The counters are static, so every clean_ instance in the scene reads and advances the same
    /// values.
    /// </summary>
    public static int count_mos;
    public static int count_mostatil;
    public static int count_circle;
    /// <summary>
    /// A one-shot latch. The completion block raises it to 1, so later frames, and other instances
    /// in the same frame, skip that block until dely_dest returns it to 0.
    /// </summary>
    public static int cup;

    public GameObject efecttrue;
    public GameObject mony;
    public AudioSource tashvigh;
    public GameObject pashm_mos;
    public GameObject pashm_mostatil;
    public GameObject pashm_circle;
    void Update()
    {
        // The caps equal the number of steps in each fade chain in OnTriggerEnter2D: mos needs 7
        // entries, and mostatil and circle need 4 each.
        if(count_mos == 7 && count_mostatil == 4 && count_circle==4&&cup!=1)
        {
            // The reward effect, sound and mony object appear only when lev_soal is "end". The
            // cleanup below runs in every case.
            if (lev_soal == "end")
            {
                tashvigh.Play();
                Instantiate(efecttrue, soal.transform.position, Quaternion.identity);
                mony.SetActive(true);
            }
            cup++;
            // A fully transparent colour hides the brush while its object stays alive.
            temp_brush.a = 0;
            brush_.GetComponent<Renderer>().material.color = temp_brush;
            kaf.SetActive(false);

            // The reset waits 1.1 s. During that time the counters stay at their caps, and only
            // cup keeps this block from running again.
            StartCoroutine(dely_dest());



        }
    }
    private void OnTriggerEnter2D(Collider2D other)
    {

        // Any trigger entry, tagged or not, plays the bubble sound unless it is already playing,
        // so overlapping entries don't restart it.
        if (!bubble_.isPlaying)
        {
            bubble_.Play();
          
        }

      if(other.CompareTag("mos"))
        {
           

            // Once the counter reaches 7, further mos entries change nothing. Example: the first
            // three entries set alpha to 0.9, 0.8 and 0.6; the seventh sets 0 and leaves the
            // counter at 7.
            if (count_mos < 7)
            {
                if (count_mos == 0)
                {
                    temp_mos.a = 0.9f;
                    khalee.GetComponent<Renderer>().material.color = temp_mos;
                    count_mos++;
                }
                else if (count_mos == 1)
                {
                    temp_mos.a = 0.8f;
                    khalee.GetComponent<Renderer>().material.color = temp_mos;
                    count_mos++;
                }
                else if (count_mos == 2)
                {
                    temp_mos.a = 0.6f;
                    khalee.GetComponent<Renderer>().material.color = temp_mos;
                    count_mos++;
                }

                else if (count_mos == 3)
                {
                    temp_mos.a = 0.4f;
                    khalee.GetComponent<Renderer>().material.color = temp_mos;
                    count_mos++;
                }
                else if (count_mos == 4)
                {
                    temp_mos.a = 0.2f;
                    khalee.GetComponent<Renderer>().material.color = temp_mos;
                    count_mos++;
                }
         
                else if (count_mos == 5)
                {
                    temp_mos.a = 0.1f;
                    khalee.GetComponent<Renderer>().material.color = temp_mos;
                    count_mos++;
                }
                else if (count_mos == 6)
                {
                    temp_mos.a = 0;
                    khalee.GetComponent<Renderer>().material.color = temp_mos;
                    // For the "ghachee" tool, the last step also reveals pashm_mos. Other tools
                    // only leave the overlay transparent.
                    if(name_=="ghachee")
                    {
                        pashm_mos.SetActive(true);
                    }
               
                    count_mos++;
                }
            }
        }
      else if (other.CompareTag("mostatil"))
        {

            // Same pattern with four steps: alpha goes 0.8, 0.6, 0.4, then 0, after which
            // count_mostatil stays at 4.
            if (count_mostatil < 4)
            {
                if (count_mostatil == 0)
                {
                    temp_mostatil.a = 0.8f;
                    khalee_2.GetComponent<Renderer>().material.color = temp_mostatil;
                    count_mostatil++;
                }
                else if (count_mostatil == 1)
                {
                    temp_mostatil.a = 0.6f;
                    khalee_2.GetComponent<Renderer>().material.color = temp_mostatil;
                    count_mostatil++;
                }
                else if (count_mostatil == 2)
                {
                    temp_mostatil.a = 0.4f;
                    khalee_2.GetComponent<Renderer>().material.color = temp_mostatil;
                    count_mostatil++;
                }

                else if (count_mostatil == 3)
                {
                    temp_mostatil.a = 0;
                    khalee_2.GetComponent<Renderer>().material.color = temp_mostatil;
                    if (name_ == "ghachee")
                    {
                        pashm_mostatil.SetActive(true);
                    }
                    count_mostatil++;
                }
               
            }
        }
        else if (other.CompareTag("circle"))
        {

            // The same four-step fade as mostatil, applied to khalee_3.
            if (count_circle < 4)
            {
                if (count_circle == 0)
                {
                    temp_circle.a = 0.8f;
                    khalee_3.GetComponent<Renderer>().material.color = temp_circle;
                    count_circle++;
                }
                else if (count_circle == 1)
                {
                    temp_circle.a = 0.6f;
                    khalee_3.GetComponent<Renderer>().material.color = temp_circle;
                    count_circle++;
                }
                else if (count_circle == 2)
                {
                    temp_circle.a = 0.4f;
                    khalee_3.GetComponent<Renderer>().material.color = temp_circle;
                    count_circle++;
                }

                else if (count_circle == 3)
                {
                    temp_circle.a = 0;
                    khalee_3.GetComponent<Renderer>().material.color = temp_circle;
                    if (name_ == "ghachee")
                    {
                        pashm_circle.SetActive(true);
                    }
                    count_circle++;
                }
            }
        }


    }

    private void OnTriggerExit2D(Collider2D other)
    {
        
    }
    /// <summary>
    /// After a release, the object stays where it was dropped for 0.3 s, then jumps back to the
    /// position saved in OnMouseDown.
    /// </summary>
    IEnumerator dely()
    {




        yield return new WaitForSeconds(0.3f);

        transform.position = oldPos;

    }
    private void OnMouseUp()
    {

        StartCoroutine(dely());
        // kaf is visible only while the mouse is held; OnMouseDown shows it.
        kaf.SetActive(false);
        if (name_ == "ghachee")
        {
            anim_gh.Play("ghaychee_idel");
        }

    }
    // Start is called before the first frame update
    void Start()
    {
       
        // Every instance's Start zeroes the shared counters, so the scene begins with all overlays
        // at step 0.
        count_mos = 0;
        count_mostatil = 0;
        count_circle = 0;
        oldPos = transform.position;
    }

    private void OnMouseDown()
    {

        oldPos = transform.position;
     
        kaf.SetActive(true);
        // help is hidden on the first press, and nothing in this class shows it again.
        help.SetActive(false);
        if (name_ == "ghachee")
        {
            anim_gh.Play("ghaychee_chedan");
        }

    }
    IEnumerator dely_dest()
    {



        // The counters are cleared after 1.1 s; soal is destroyed 1.3 s after that, about 2.4 s
        // after completion.
        yield return new WaitForSeconds(1.1f);
        count_mos = 0;
        count_mostatil = 0;
        count_circle = 0;
        cup = 0;
     

        Destroy(soal  , 1.3f);
      
    }

}
