/*
 * Drifts this object right by speedx every frame and tracks arrow-key presses and the walk calls
 * in speedd, which is set to +speedx, -speedx or 0. Movplayer is the only method that copies
 * speedd into Rb's x velocity, and it is private and not called in this script. A trigger with a
 * mane-tagged collider only zeroes speedd.
 */
using UnityEngine;

public class anim_slowback : MonoBehaviour
{
    public Rigidbody2D Rb;

    public float speedx;
    float speedd;
    public Rigidbody2D rbc;
    public void OnTriggerEnter2D(Collider2D other)
    {
        if (other.CompareTag("mane"))
        {

            speedd = 0;
        }

    }

    void Start()
    {

    }
    void Update()
    {
        transform.position += Vector3.right * speedx;
            // A left-arrow press only counts while rbc is moving along x.
            if (Input.GetKeyDown(KeyCode.LeftArrow) &&rbc.velocity.x!=0)
            {
        
                speedd = 0;
                speedd = speedx;
            
            }
            if (Input.GetKeyUp(KeyCode.LeftArrow))
            {
                speedd = 0;
            }
            if (Input.GetKeyDown(KeyCode.RightArrow))
            {
       
                speedd = 0;
                speedd = -speedx;
        
            }

            if (Input.GetKeyUp(KeyCode.RightArrow))
            {
                speedd = 0;
         
            }
    }
    void Movplayer(float playerspeed)
    {
        // The y velocity is kept, so gravity and jumps are not disturbed.
        Rb.velocity = new Vector3(speedd, Rb.velocity.y, 0);

    }
    public void walkleft()
    {
       

            speedd = 0;
            speedd = speedx;
        
        

    }
    public void walkleftup()
    {

             speedd = 0;
          

    }
    public void walkright()
    {
     
        speedd = 0;
        speedd = -speedx;
    

    }
    public void walkrightup()
    {   

        speedd = 0;
        
    }
}
