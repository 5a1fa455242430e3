/*
 * Feeding puzzle piece. While it is dragged the three target colliders are off; on release they
 * come back on, coli becomes 1, and the piece snaps back to its start after 0.3 seconds. If it
 * touches a mos, mostatil or circle target in that window, the matching empty shape is destroyed,
 * the filled ones are shown, that target's collider is destroyed, and the shared static count_
 * rises. When count_ reaches 3, Update plays the reward once, guarded by cup, and dely_dest clears
 * the statics and destroys the question.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class khorak_ : MonoBehaviour
{
    public GameObject lev_next;
    public GameObject soal;
    public GameObject kh_mos;
    public GameObject kh_mostatil;
    public GameObject kh_circle;
    public GameObject khale_mor_mos;
    public GameObject khale_mor_mostatil;
    public GameObject khale_mor_circle;
    public GameObject asl_mor_mos;
    public GameObject asl_mor_mostatil;
    public GameObject asl_mor_circle;
    public GameObject help;
    Color temp_khorak;
    Vector2 oldPos;
    public static int count_;
    public static int cup;
    public GameObject efecttrue;
    public GameObject efectgol;
    public GameObject mony;
    public AudioSource tashvigh;
    public AudioSource ok_;
    public GameObject colis_mos;
    public GameObject colis_mostatil;
    public GameObject colis_circle;
    static public int coli;


    void Update()
    {
        // cup != 1 lets the reward run once; cup goes back to 0 only in dely_dest.
        if (count_ == 3 && cup != 1)
        {
            cup = cup + 1;
            tashvigh.Play();
            Instantiate(efectgol, soal.transform.position, Quaternion.identity);
            mony.SetActive(true);
            StartCoroutine(dely_dest());

        }
    }
    void OnTriggerEnter2D(Collider2D other)
    {
        // The mos and mostatil branches need coli 1, which is set on mouse up; the circle branch
        // has no such check.
        if (other.CompareTag("mos") && coli == 1)
        {
            ok_.Play();
            Instantiate(efecttrue, transform.position, Quaternion.identity);
            // temp_khorak only has its alpha set, to 0, in Start, so the piece becomes fully
            // transparent black.
            GetComponent<Renderer>().material.color = temp_khorak;
            Destroy(khale_mor_mos);
            kh_mos.SetActive(true);
            asl_mor_mos.SetActive(true);
            Destroy(colis_mos);
            count_++;
        }
        else if (other.CompareTag("mostatil") && coli == 1)
        {
            ok_.Play();
            Instantiate(efecttrue, transform.position, Quaternion.identity);
            GetComponent<Renderer>().material.color = temp_khorak;
            Destroy(khale_mor_mostatil);
            kh_mostatil.SetActive(true);
            asl_mor_mostatil.SetActive(true);
            Destroy(colis_mostatil);
            count_++;
        }
        else if (other.CompareTag("circle") )
        {
            ok_.Play();
            Instantiate(efecttrue, transform.position, Quaternion.identity);
            GetComponent<Renderer>().material.color = temp_khorak;
            Destroy(khale_mor_circle);
            kh_circle.SetActive(true);
            asl_mor_circle.SetActive(true);
            Destroy(colis_circle);
            count_++;

        }

    }
    void OnTriggerExit2D(Collider2D other)
    {
    }
    IEnumerator dely()
    {
        yield return new WaitForSeconds(0.3f);
        transform.position = oldPos;
    }
    void OnMouseUp()
    {
        // coli is static, so all pieces share it.
        coli = 1;
        try
        {
            if (colis_mos != null) colis_mos.SetActive(true);
            if (colis_mostatil != null) colis_mostatil.SetActive(true);
            if (colis_circle != null) colis_circle.SetActive(true);
        }
        catch
        {
        }
        StartCoroutine(dely());
    }
    void Start()
    {
        count_ = 0;
        oldPos = transform.position;
        temp_khorak.a = 0;
    }
    void OnMouseDown()
    {
        try
        {
            // A fed mouth's collider is gone; the others are still switched.
            if (colis_mos != null) colis_mos.SetActive(false);
            if (colis_mostatil != null) colis_mostatil.SetActive(false);
            if (colis_circle != null) colis_circle.SetActive(false);
        }
        catch
        {
        }
        // oldPos is taken at press time, so the piece returns to where it was picked up.
        oldPos = transform.position;
        help.SetActive(false);
    }
    IEnumerator dely_dest()
    {
        yield return new WaitForSeconds(1.1f);
        // Resetting count_ and cup lets a new question start counting; soal is destroyed 1.3
        // seconds later.
        count_ = 0;
        cup = 0;
        Destroy(soal, 1.3f);
    }
}
