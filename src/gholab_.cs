/*
 * A tap accepted while the shared lev_ is 0 plays gholabsound and tweens gholab_m to this object's
 * position over 2 seconds. Setting lev_ to 1 blocks further taps until enabel_mahee resets it.
 * Once gholab_m arrives, the sound stops, this object deactivates and mahee_ is shown.
 */
using UnityEngine;

public class gholab_ : MonoBehaviour
{
    public GameObject gholab_m;
    public GameObject start_;
    public static int lev_;
    public GameObject mahee_;

    public AudioSource gholabsound; 

    
    // Start is called before the first frame update
    void Start()
    {
        // lev_ is static and keeps its value between scene loads, so it is reset here.
        lev_ = 0;

    }

    private void OnMouseDown()
    {
        if (lev_==0)
        {
            gholabsound.Play();
            
            lev_ = 1;
            iTween.MoveTo(gholab_m, iTween.Hash("position", transform.position, "time", 2f, "easetype", iTween.EaseType.easeInOutSine));
        }
           
      

    }

    // Update is called once per frame
    void Update()
    {
       
        // Unity's Vector3 equality is approximate, so the tween's end position satisfies this
        // check.
        if (transform.position==gholab_m.transform.position)
        {

            gholabsound.Stop();
            
            gameObject.SetActive(false);

            mahee_.SetActive(true);
        }

    }
}
