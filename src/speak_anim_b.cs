using UnityEngine;

public class speak_anim_b : MonoBehaviour
{
   public Animator anim;
    public AudioSource speak_audio;
    public string speak_;
    public string idel_;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if(speak_audio.isPlaying)
        {
            // This is requested every frame while speak_audio plays. Nothing here switches away
            // when the audio stops.
            anim.Play(speak_);
        }

    }
}
