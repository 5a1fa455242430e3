/*
 * Spins the object about its z axis while one of two audio sources plays. It turns one way while
 * gholab_g plays and the other while gholab_b plays, and gholab_g takes priority when both play.
 */
using UnityEngine;

public class anim_rotat : MonoBehaviour
{
    public int a;
    public AudioSource gholab_g;
    public AudioSource gholab_b;
    public void spin_g()
    {
        // The rate is a degrees per second, and multiplying by Time.deltaTime keeps the speed
        // independent of frame rate.
        transform.Rotate(0,0,-a * Time.deltaTime);
    }
    
    public void spin_b()
    {
        transform.Rotate(0,0,a * Time.deltaTime);
    }

    private void Update()
    {
        if (gholab_g.isPlaying)
        {
            spin_g();
        }
        
        else if (gholab_b.isPlaying)
        {
            spin_b();
        }
    }

    // Start is called before the first frame update
    void Start()
    {
        
    }
   
}
