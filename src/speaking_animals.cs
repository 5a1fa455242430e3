/*
 * Plays an animal's voice on click and keeps its animation in step with it. Update shows the
 * speaking state while speak plays and the idle state otherwise, and it stops speak whenever
 * tashvigh is playing.
 */
using UnityEngine;
public class speaking_animals : MonoBehaviour
{
    public AudioSource speak;
    public AudioSource sound_game;
    public AudioSource tashvigh;
    public Animator anim;
    public string idel;
    public string speaking;
    int q_sound;

    private void OnMouseDown()
    {
        #region sound_animal

      
            if (q_sound == 1)
            {
                // A click while the voice is playing is ignored rather than restarting it.
                if (!speak.isPlaying)
                {
                    speak.Play();

                }
            }
        #endregion
    }
    // Start is called before the first frame update
    void Start()
    {
        
        q_sound = 1;
        anim = GetComponent<Animator>();
    }

    // Update is called once per frame
    void  Update()
    {
        
            if (!speak.isPlaying)
            {

                anim.Play(idel);

            }
            else if (speak.isPlaying)
            {
                anim.Play(speaking);
            }
             if(tashvigh.isPlaying)
        {
            speak.Stop();
        }
        

    }
}
