/*
 * A draggable object that counts contacts with colliders tagged name_, but only while the mouse is
 * held on it. Pressing sets the shared coli flag to 1 and shows kaf. Releasing clears the flag and
 * snaps the object back to where the press began, 0.3 seconds later. The contact after the count
 * reaches tedad schedules soal for destruction, and it also plays a sound, spawns an effect and
 * shows mony when lev_soal is "end". count_ and coli are static, so all instances share them.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class abpash : MonoBehaviour
{
    public string lev_soal;
    public string name_;
    public GameObject soal;
    private Vector2 oldPos;
    public GameObject kaf;
    public GameObject help;
    /// <summary>
    /// Example with tedad 3: contacts one to three raise it from 0 to 3. The fourth contact meets
    /// count_==tedad, finishes the round and raises it to 4, so later contacts match neither
    /// branch.
    /// </summary>
    public static int count_=0;
    public static int coli;
    public int tedad;
    public AudioSource tashvigh;
    public GameObject efecttrue;
    public GameObject mony;
    // Start is called before the first frame update
    void Start()
    {
        oldPos = transform.position;
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.CompareTag(name_)&&coli==1&&count_<tedad)
        {
            count_++;

        }
        else if (other.CompareTag(name_)&&coli==1&&count_==tedad)
        {
            if (lev_soal == "end")
            {
                tashvigh.Play();
                Instantiate(efecttrue , soal.transform.position, Quaternion.identity);
                mony.SetActive(true);
            }
            count_++;
            
            
            Destroy(soal,1.3f);
        }
    }

    /// <summary>
    /// Resetting the shared statics here lets the next object using this script start counting from
    /// zero.
    /// </summary>
    private void OnDestroy()
    {
        count_ =0;
        coli = 0;
    }

    
    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnMouseDown()
    {
        coli = 1;
        // Refreshed on each press, so the snap-back returns to the start of this drag rather than
        // the first one.
        oldPos = transform.position;
        kaf.SetActive(true);
        help.SetActive(false);
    }

    private void OnMouseUp()
    {
        coli = 0;

        StartCoroutine(dely());
        kaf.SetActive(false);
    }

    /// <summary>
    /// Returns the object to oldPos 0.3 seconds after release rather than at once.
    /// </summary>
    IEnumerator dely()
    {
        yield return new WaitForSeconds(0.3f);
        

            transform.position = oldPos;
        
    }
}
