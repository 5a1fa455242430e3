using UnityEngine;

public class anim_move : MonoBehaviour
{
    public Animator anim;
    public string animation_;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Requests animation_ every frame, keeping the animator in that state.
        anim.Play(animation_);
    }
}
