using UnityEngine;

public class animat_number : MonoBehaviour
{
    private Color tempcolor;

    private void OnEnable()
    {
        
    }

    // Start is called before the first frame update  
    void Start()
    {
        tempcolor = GetComponent<Renderer>().material.color;
        tempcolor.a = 1;

    }

    // Update is called once per frame
    void Update()
    {
        // Alpha starts at 1 and drops 0.01 per frame, so the number rises 0.1 per frame for about
        // 100 frames before it is destroyed.
        if (tempcolor.a>0)
        {
            transform.position = new Vector2(transform.position.x,transform.position.y+.1f);
            tempcolor.a -= .01f;
            GetComponent<Renderer>().material.color = tempcolor;
        }

        else
        {
            Destroy(gameObject);
        }
    }
}
