/*
 * Drop target that counts correct drops in shared statics. Pressing clears coli; releasing sets it
 * to 1 and returns the piece to its press position after 0.3 seconds. A trigger with tag name_
 * while coli is 1 handles the drop in one of two ways. Below tedad hits, it destroys this piece
 * and bumps count_. At exactly tedad, it finishes the question: it plays effects, plays the reward
 * on an end level, hides this piece, resets count_ and coli, and shows gosfand. dely_dest then
 * destroys soal and opens panel_next on the last question.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class mazre_khone : MonoBehaviour
{
    public string lev_soal;
    public GameObject panel_next;
    public string count_soal;
    public string name_;
    Color temp;
    public GameObject animlasl;
    public GameObject khalee;
    static public int count_;
    static public int coli;
    static int count_drop;
    Vector2 oldPos;
    public GameObject b1;
    public GameObject soal;
    public AudioSource ok_;
    public AudioSource tashvigh;
    public GameObject efecttrue;
    public GameObject gol;
    public GameObject mony;
    public int tedad;
    public GameObject help_;
    public GameObject gosfand;
    void OnTriggerEnter2D(Collider2D other)
    {
        // With tedad 2, the first two drops take this branch; the third sees count_ at 2 and takes
        // the finishing branch.
        if (other.CompareTag(name_) && coli == 1 && count_ < tedad)
        {
            help_.SetActive(false);
            ok_.Play();
            Instantiate(efecttrue, transform.position, Quaternion.identity);
            Destroy(gameObject);
            count_++;
          
            animlasl.SetActive(true);
            khalee.SetActive(false);

        }
        else if (other.CompareTag(name_) && coli == 1 && count_ == tedad)
        {
            ok_.Play();
            Instantiate(efecttrue, transform.position, Quaternion.identity);
            if (lev_soal == "end")
            {
                Instantiate(gol, soal.transform.position, Quaternion.identity);
                tashvigh.Play();
                mony.SetActive(true);

            }
            // count_ is raised here and set to 0 a few lines later, so only the reset remains.
            count_++;

            animlasl.SetActive(true);
            temp.a = 0;
            GetComponent<Renderer>().material.color = temp;
            StartCoroutine(dely_dest());
            count_ = 0;
            coli = 0;
   
            gosfand.SetActive(true);

        }
    }
    IEnumerator endanimation()
    {
        yield return new WaitForSeconds(1);
    }
    IEnumerator dely_dest()
    {
        yield return new WaitForSeconds(1.1f);
        Destroy(soal, 3);
        // The statics are cleared again after the wait, so pieces dropped meanwhile start from
        // zero.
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
    void OnMouseUp()
    {
        coli = 1;
        b1.SetActive(true);
        StartCoroutine(dely());
    }
    void OnMouseDown()
    {
        help_.SetActive(false);
        b1.SetActive(false);
        coli = 0;
        oldPos = transform.position;
    }
    void Start()
    {
        count_ = 0;
        oldPos = transform.position;
    }
    void Update()
    {
    }
}
