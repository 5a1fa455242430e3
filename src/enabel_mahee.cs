/*
 * When enabled, plays gholabsound and tweens gholab_m back to start_. On arrival it counts one
 * catch in the shared count_ and announces that number with a sound and an effect, then destroys
 * itself and shows mahee_biroon. The target total tedead_ is read from the "tedad" key only the
 * first time an instance starts, guarded by the static tekrar. When count_ reaches tedead_,
 * efn_gol is shown, tashvigh plays and lev_nex is removed after 3 seconds.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class enabel_mahee : MonoBehaviour
{
    public GameObject mahee_biroon;
    public GameObject gholab_m;
    public GameObject start_;
    /// <summary>
    /// These are static, so the count, total and read guard persist across instances and scene
    /// loads until empty_mazre zeroes them.
    /// </summary>
    public static int tedead_,count_,tekrar;
    public AudioSource gholabsound,ok_,n1,tashvigh,n2,n3,n4,n5,n6,n7,n8;
    public GameObject efn_gol,efn_1,efn_2,efn_3,efn_4,efn_5,efn_6,efn_7,efn_8;
    public GameObject posatino_efnum;
    public GameObject posatino_efgol;
    public GameObject lev_nex;

    void OnEnable()
    {
        gholabsound.Play();
        // iTween eases the move over 2 seconds, and Update detects arrival by comparing positions.
        iTween.MoveTo(gholab_m, iTween.Hash("position", start_.transform.position, "time", 2f, "easetype", iTween.EaseType.easeInOutSine));
    }


    // Start is called before the first frame update
    void Start()
    {
        if (tekrar==0)
        {
            tedead_ = ObscuredPrefs.GetInt("tedad");
            tekrar++;
        }
    }

    void Update()
    {
        // Unity's Vector3 equality is approximate, so the tween's end position counts as arrival.
        if (gholab_m.transform.position==start_.transform.position)
        {
            gholabsound.Stop();
            count_++;
            // Resetting gholab_.lev_ to 0 lets gholab_ accept its next tap.
            gholab_.lev_ = 0;
            // Destroy takes effect at the end of the frame, so the lines below still run.
            Destroy(gameObject);
            mahee_biroon.SetActive(true);
            sound_number(count_);

        }

        // Example with tedead_ 3: the third arrival raises count_ to 3, and this block runs in
        // that same frame.
        if (tedead_ == count_)
        {
            efn_gol.SetActive(true);
            tashvigh.Play();
            Destroy(lev_nex,3f);
        }
    }

    /// <summary>
    /// Plays the sound for c and spawns its number effect at posatino_efnum, after first stopping
    /// some other number sounds. A value outside 1 to 8 does nothing.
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
        }
    }
}
