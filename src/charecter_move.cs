/*
 * Player controller. The walk methods are ignored while tashvigh plays; otherwise they set a
 * signed speed in speedd, flip the sprite to face the move, and record the direction in the static
 * jahat that camra_ctrl follows. Update pushes speedd into the Rigidbody2D's x velocity every
 * frame and sets the s and p animator bools from whether the player is moving. The static instance
 * lets StopWall and the backgrounds read and change speedx, and StopWall.stop chooses 5 instead of
 * 6.
 */
using UnityEngine;
/// <summary>
/// RequireComponent makes Unity add a Rigidbody2D and a BoxCollider2D; Start fetches the
/// Rigidbody2D into Rb.
/// </summary>
[RequireComponent(typeof(Rigidbody2D))]
[RequireComponent(typeof(BoxCollider2D))]
public class charecter_move : MonoBehaviour
{
    public static string jahat;
    public Animator anim;
    public Rigidbody2D Rb;
    public float speedx;
    public string idel;
    public string walk;
    public bool facingRight;
    float speedd;
    public AudioSource tashvigh;
    public static charecter_move instance;
    
    public void OnTriggerEnter2D(Collider2D other)
    {
        // Touching a mane-tagged trigger halts motion and switches the animator to the p pose
        // until the next walk call.
        if (other.CompareTag("mane"))
        {
            speedd = 0;
            anim.SetBool("s", false);
            anim.SetBool("p", true);

        }

    }

    void Start()
    {
        instance = this;
        jahat = "right";
        anim = GetComponent<Animator>();
        Rb = GetComponent<Rigidbody2D>();
        facingRight = true;
    }
  
    void Update()
    {
        Movplayer(speedd);
      
    }
    void Movplayer(float playerspeed)
    {
        // Uses the speedd passed in from Update: -6 gives s true and p false, and 0 gives the
        // reverse.
        if (playerspeed < 0 || playerspeed > 0)
        {
            
            anim.SetBool("s", true);
            anim.SetBool("p", false);

        }
        if (playerspeed == 0)
        {

            anim.SetBool("s", false);
            anim.SetBool("p", true);

        }
        Rb.velocity = new Vector3(speedd, Rb.velocity.y, 0);

    }
    void FlipFacing()
    {
        facingRight = !facingRight;
        Vector3 theScale = transform.localScale;
        // Negating the x scale mirrors the sprite together with its children.
        theScale.x *= -1;
        transform.localScale = theScale;

    }
    public void walkleft()
    {
        if (!tashvigh.isPlaying)
        {
            camra_ctrl.x = 0.001f;
            jahat = "left";
            anim.Play(walk);
            speedd = 0;
          
            if (facingRight)
            {
                facingRight = true;
                FlipFacing();

            }
            // speedx is rewritten here so StopWall and the backgrounds see the current speed; with
            // stop set, speedd becomes -5.
            if (StopWall.instance.stop)
            {
                speedx = 5;
                speedd = -speedx;
            }
            else
            {
                speedx = 6;
                speedd =- speedx;

            }
        }

    }
    public void walkleftup()
    {
        if (!tashvigh.isPlaying)
        {
            anim.Play(idel);
            speedd = 0;

            anim.SetBool("s", false);
            anim.SetBool("p", true);
        }
    }
    public void walkright()
    {

        if (!tashvigh.isPlaying)
        {
            camra_ctrl.x1 = 0.001f;
            jahat = "right";
            anim.Play(walk);
            speedd = 0;

            if (!facingRight)
            {
                facingRight = false;
                FlipFacing();

            }
            if (StopWall.instance.stop)
            {
                speedx = 5;
                speedd = speedx;
            }
            else
            {
                speedx = 6;
                speedd = speedx;

            }
        }


    }
    public void walkrightup()
    {
        if (!tashvigh.isPlaying)
        {
            anim.Play(idel);

            speedd = 0;

            anim.SetBool("s", false);
            anim.SetBool("p", true);
        }

    }
}
