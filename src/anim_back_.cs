/*
 * Recycles a scrolling background strip. Each frame it moves back_anim_ left by speed, and once
 * the strip falls more than 8 units left of kaj it jumps to 12 units right of the camera.
 * Depending on name_, it shows a random number of bird or abr children at start and reshuffles
 * them on every wrap. walkright pushes the strip one speed step right.
 */
using UnityEngine;

public class anim_back_ : MonoBehaviour
{
    public GameObject[] bird = new GameObject[6];
    public GameObject[] abr = new GameObject[5];

    public string name_;
    int r;

    public GameObject back_anim_;
    public GameObject kaj;
    public float speed;
    Vector2 oldPos;

    public Camera camer1;
    void Start()
    {
        if (name_ == "bird")
        {
            // Random.Range with ints excludes the max, so r is 1 to 5, and that many birds are
            // activated starting from index 0.
            r = Random.Range(1, 6);
            for (int i = 0; i < r; i++)
            {
                bird[i].SetActive(true);
            }
        }
        else if (name_=="abr")
        {
            r = Random.Range(1, 5);

            for (int i = 0; i < r; i++)
            {
                abr[i].SetActive(true);
            }
        }
        oldPos = transform.position;
    }

    void Update()
    {
        // Wrap check: with kaj at x 10, the strip wraps once its x drops below 2.
        if (back_anim_.transform.position.x < kaj.transform.position.x - 8)
        {
            if (name_ == "bird")
            {
                // All of the first five children are hidden before a new random count is shown, so
                // none stay on from the previous pass.
                for (int i = 0; i < 5; i++)
                {
                    bird[i].SetActive(false);
                }
                r = Random.Range(1, 6);
                for (int i = 0; i < r; i++)
                {
                    bird[i].SetActive(true);
                }
            }
            else if (name_ == "abr")
            {
                for (int i = 0; i < 5; i++)
                {
                    abr[i].SetActive(false);
                }
                r = Random.Range(1, 6);
                for (int i = 0; i < r; i++)
                {
                    abr[i].SetActive(true);
                }
            }
            // Only x is moved; the strip keeps its y.
            back_anim_.transform.position = new Vector2(camer1.transform.position.x + 12, back_anim_.transform.position.y);
        }
        else
        {
            back_anim_.transform.position = new Vector2(back_anim_.transform.position.x - speed, back_anim_.transform.position.y);


        }

    }
    void Movplayer(float playerspeed)
    {
     
    }
    public void walkleft()
    {
      
    }
    public void walkleftup()
    {
        
    }
    public void walkright()
    {
        back_anim_.transform.position = new Vector2(back_anim_.transform.position.x + speed, back_anim_.transform.position.y);

    }
    public void walkrightup()
    {
      

    }
}
