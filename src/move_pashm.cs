/*
 * Tweens the object to maghsad over time_s seconds whenever it is enabled. On arrival it raises
 * the shared count_, announces that number with a sound and an effect at posatino_efnum, activates
 * maghsad and destroys itself. count_ is static, so successive objects count 1, 2, 3 and so on
 * until empty_mazre sets it back to 0.
 */
using UnityEngine;

public class move_pashm : MonoBehaviour
{
    public GameObject maghsad;
    public float time_s;



    public GameObject posatino_efnum;
    public GameObject efn_1;
    public GameObject efn_2;
    public GameObject efn_3;
    public GameObject efn_4;
    public GameObject efn_5;
    public GameObject efn_6;
    public GameObject efn_7;
    public GameObject efn_8;
    public GameObject efn_9;
    public AudioSource n1,n2,n3,n4,n5,n6,n7,n8,n9;
    /// <summary>
    /// Shared by every instance. Example: the third object to arrive raises it to 3 and triggers
    /// case 3 of sound_number.
    /// </summary>
    public static int count_;
    // Start is called before the first frame update
    void Start()
    {
     

    }

    private void OnEnable()
    {
        // Started in OnEnable, so the move begins again each time the object is re-enabled. iTween
        // eases in and out over time_s.
        iTween.MoveTo(gameObject, iTween.Hash("position", maghsad.transform.position, "time", time_s, "easetype", iTween.EaseType.easeInOutSine));
        
       
    }

    // Update is called once per frame
    void Update()
    {
        // Unity's Vector3 equality is approximate, so the tween's end position counts as arrival.
        if (gameObject.transform.position==maghsad.transform.position)
        {
            count_++;

            sound_number(count_);
            maghsad.SetActive(true);
            // Destroy is deferred to the end of the frame, and the object is gone before the next
            // Update, so this block runs only once per object.
            Destroy(gameObject);
        }
    }

    /// <summary>
    /// Plays the number sound for c and spawns its effect, after stopping some other number sounds
    /// so announcements don't overlap. A value outside 1 to 9 does nothing. Example: a tenth
    /// arrival still raises count_ but plays no sound and spawns no effect.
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
                
                Instantiate(efn_1,posatino_efnum.transform.position, Quaternion.identity);
                
                break;
            case 2:
                n4.Stop();
                n1.Stop();
                n3.Stop();
                n2.Play();
                
                Instantiate(efn_2,posatino_efnum.transform.position, Quaternion.identity);

                break;
            case 3:
                n3.Stop();
                n2.Stop();
                n1.Stop();
                n3.Play();
                
                Instantiate(efn_3,posatino_efnum.transform.position, Quaternion.identity);

                break;
            case 4:
                n2.Stop();
                n1.Stop();
                n3.Stop();
                n4.Play();
                
                Instantiate(efn_4,posatino_efnum.transform.position, Quaternion.identity);

                break;
            case 5:
                n2.Stop();
                n1.Stop();
                n3.Stop();
                n4.Stop();
                n5.Play();
                
                Instantiate(efn_5,posatino_efnum.transform.position, Quaternion.identity);

                break;
            case 6:
                n2.Stop();
                n1.Stop();
                n3.Stop();
                n4.Stop();
                n5.Stop();
                n6.Play();
                
                Instantiate(efn_6,posatino_efnum.transform.position, Quaternion.identity);

                break;
            case 7:
                n2.Stop();
                n1.Stop();
                n3.Stop();
                n4.Stop();
                n5.Stop();
                n6.Stop();
                n7.Play();
                
                Instantiate(efn_7,posatino_efnum.transform.position, Quaternion.identity);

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
                
                Instantiate(efn_8,posatino_efnum.transform.position, Quaternion.identity);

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
                
                Instantiate(efn_9,posatino_efnum.transform.position, Quaternion.identity);
                break;
        }
    }
}
