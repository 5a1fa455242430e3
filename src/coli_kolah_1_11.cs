/*
 * A piece the player drops onto a target tagged name_. Each counted contact plays a colour sound,
 * spawns efect_true and shows animlasl. Releasing the mouse sets the shared coli flag to 1 and
 * shows b1 to b3, and pressing clears the flag and hides them, so contacts count only after a
 * release. The piece returns to its start position 0.3 seconds after each release. count_ and coli
 * are static and shared by every piece.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class coli_kolah_1_11 : MonoBehaviour
{
    public int    tedad;
    public string name_;
    public string colors_;
    Color         temp;
    public GameObject soal2;
    public GameObject mane;
    public GameObject animlasl;
    public GameObject khalee;
    /// <summary>
    /// Shared by every piece. Example with tedad 2: the first two counted drops take it from 0 to
    /// 2, and the third meets count_==tedad and ends the round.
    /// </summary>
    public static int count_ = 0;

    public GameObject efect_true;
    public static int coli=0;
    private Vector2 oldPos;

    public GameObject b1;
    public GameObject b2;
    public GameObject b3;

    public AudioSource red_;
    public AudioSource soratee;
    public AudioSource blue_;
    public AudioSource green_;
    public AudioSource yellow_;
    public AudioSource orange_;
    public AudioSource black_;
    public AudioSource white_;

    private void OnTriggerEnter2D(Collider2D other)
    {
        // coli is set to 1 in OnMouseUp, not OnMouseDown, so a contact counts only after the
        // player lets go.
        if (other.CompareTag(name_)&&coli==1&&count_<tedad)
        {
            Instantiate(efect_true, transform.position, Quaternion.identity);
            sound_colors(colors_);
            Destroy(gameObject);
            count_++;
            animlasl.SetActive(true);
            khalee.SetActive(false);
        }
        
        else if (other.CompareTag(name_)&&coli==1&&count_==tedad)
        {
            sound_colors(colors_);
            Instantiate(efect_true, transform.position, Quaternion.identity);
            animlasl.SetActive(true);
            // temp is never assigned elsewhere, so this sets a fully transparent colour. It hides
            // the last piece while keeping the object alive to run dely_dest.
            temp.a=0;
            GetComponent<Renderer>().material.color = temp;
            StartCoroutine(dely_dest());
            // Zeroing the shared count and flag at once stops further contacts from ending the
            // round again.
            count_=0;
            coli=0;
        }
    }
    /// <summary>
    /// Waits 1.1 seconds, then schedules soal2 and mane for removal 1.3 seconds later, about 2.4
    /// seconds after the final drop.
    /// </summary>
    IEnumerator dely_dest()
    {
        yield return new WaitForSeconds(1.1f);
        count_=0;
        Destroy(soal2,1.3f);
        Destroy(mane,1.3f);
    }
    
    IEnumerator dely()
    {
        yield return new WaitForSeconds(0.3f);
      
            transform.position = oldPos;
        
        
    }

    private void OnMouseUp()
    {
        coli=1;
        b1.SetActive(true);
        b2.SetActive(true);
        b3.SetActive(true);
        StartCoroutine(dely());
    }

    private void OnMouseDown()
    {
        b1.SetActive(false);
        b2.SetActive(false);
        b3.SetActive(false);
        coli =0;
    }

    /// <summary>
    /// A name not listed plays nothing. The orange sound is keyed by "orang", so colors_ must use
    /// that spelling to be heard.
    /// </summary>
    void sound_colors(string color_)
    {
        switch (color_)
        {
            case "red":
                red_.Play();
                break;
            case "soratee":
                soratee.Play();
                break;
            case "blue":
                blue_.Play();
                break;
            case "green":
                green_.Play();
                break;
            case "yellow":
                yellow_.Play();

                break;
            case "orang":
                orange_.Play();

                break;
            case "black":
                black_.Play();
                break;
            case "white":
                white_.Play();
                break;
        }
    }
    
    
    
    // Start is called before the first frame update
    void Start()
    {
        // count_ is static, so each piece that starts zeroes the shared count again.
        oldPos = transform.position;
        count_ = 0;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
