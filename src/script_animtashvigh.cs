using UnityEngine;

public class script_animtashvigh : MonoBehaviour
{
    public AudioSource tashvigh;
   public  Animator boobee;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (tashvigh.isPlaying)
        {
            // Raise, play and lower all happen within one frame. The two moves cancel, so the
            // position is unchanged.
            boobee.transform.position = new Vector2(boobee.transform.position.x, boobee.transform.position.y + 5.5f);
            boobee.Play("boobihapy");
            boobee.transform.position= new Vector2(boobee.transform.position.x, boobee.transform.position.y - 5.5f);
        }
    }
}
