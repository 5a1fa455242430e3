/*
 * Handles popping a colored balloon. A click while no checked color voice is playing pops it,
 * plays its color's voice and a pop sound, records the color in the static n_color, and spawns a
 * tinted copy of anim_. The static count_zarb counts pops across every instance and is reset by
 * des_badkonak. When count_zarb equals tedad_z at the click, the badkonaks group is also destroyed
 * a second later.
 */
using UnityEngine;
public class trakidan : MonoBehaviour
{
    public static int count_zarb;
    public GameObject pedar_;
    /// <summary>
    /// Shared by every instance; objects such as amal_rang read it in Start to take the last popped
    /// color.
    /// </summary>
    public static Color n_color;
    public string color_;
    public GameObject badkonaks;
    public AudioSource red;
    public AudioSource blue;
    public AudioSource green;
    public AudioSource yellow;
    public AudioSource orang;
    public AudioSource pink;
    public AudioSource purple;
    public AudioSource brown;
    public AudioSource white;
    public AudioSource black;
    public AudioSource tarkidan;
    public GameObject anim_;
    public int tedad_z;
    
    private void OnMouseDown()
    {
        // Example with tedad_z 3 and count_zarb starting at 0: the first three pops go through the
        // else branch, and the fourth, seen with count 3, also removes badkonaks.
        if (count_zarb == tedad_z
      && !red.isPlaying
&& !blue.isPlaying
&& !green.isPlaying
&& !yellow.isPlaying
&& !orang.isPlaying
&& !pink.isPlaying
&& !purple.isPlaying
&& !brown.isPlaying
&& !white.isPlaying
&& !white.isPlaying)
        {
           count_zarb += 1;
            tarkidan.Play();
            Destroy(pedar_);
            Destroy(badkonaks,1);
            sound_color(color_);
            // anim_ is tinted before Instantiate so the copy takes n_color, then set back to white
            // so the source stays white for later pops.
            anim_.GetComponent<SpriteRenderer>().color = n_color;
            Instantiate(anim_, transform.position, Quaternion.identity);
            anim_.GetComponent<SpriteRenderer>().color = Color.white;

            
        }
        else 
        {
            if (!red.isPlaying
&& !blue.isPlaying
&& !green.isPlaying
&& !yellow.isPlaying
&& !orang.isPlaying
&& !pink.isPlaying
&& !purple.isPlaying
&& !brown.isPlaying
&& !white.isPlaying
&& !white.isPlaying)
            {
                count_zarb += 1;
                tarkidan.Play();
                Destroy(pedar_);
                sound_color(color_);
                anim_.GetComponent<SpriteRenderer>().color = n_color;
                Instantiate(anim_, transform.position, Quaternion.identity);
                anim_.GetComponent<SpriteRenderer>().color = Color.white;
                
            }
            
        }
       
    }
    /// <summary>
    /// Red, blue, green and yellow map to built-in colors, while orang, purple, pink and brown take
    /// this object's own sprite color. Any other name plays nothing and leaves n_color as it was,
    /// so the spawned copy reuses the previous color.
    /// </summary>
    public void sound_color(string name_)
    {
        #region name_to_color
        
        
         switch (name_)
        {
            case "red":
                {
                    red.Play();
                    n_color =Color.red;
                    break;
                }
            case "blue":
                {
                    blue.Play();
                    n_color = Color.blue;
                    break;
                }
            case "green":
                {
                    green.Play();
                    n_color = Color.green;
                    break;
                }
            
            case "yellow":
                {
                    yellow.Play();
                    n_color = Color.yellow;
                    break;
                }
            case "orang":
                {
                    orang.Play();
                    n_color = GetComponent<SpriteRenderer>().color;
                    break;
                }
            case "purple":
                {
                    purple.Play();
                    n_color = GetComponent<SpriteRenderer>().color;
                    break;
                }
            case "pink":
                {
                    pink.Play();
                    n_color = GetComponent<SpriteRenderer>().color;
                    break;
                }
            case "brown":
                {
                    brown.Play();
                    n_color = GetComponent<SpriteRenderer>().color;
                    break;
                }
           


        }
        #endregion
    }
   
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
       
            
       
    }
   
}
