/*
 * When an object tagged name_tag enters this trigger, spawns a backdrop copy five units to the
 * left, then destroys itself. The static c, shared by all instances, blocks a second spawn until
 * any instance is destroyed, which resets it to 0.
 */
using UnityEngine;

public class show_back : MonoBehaviour
{
   public string  name_tag;
   public GameObject prefabback_;
    Vector3 v;
   public static  int c=0;
   
    void OnTriggerEnter2D(Collider2D other)
    {
        
        if (other.CompareTag(name_tag))
        {
           
                if (c == 0)
                {
                    // Example: at x 12, the copy appears at x 7 with the same y and z.
                    v = new Vector3(transform.position.x - 5f, transform.position.y, transform.position.z);

                    Instantiate(prefabback_, v, Quaternion.identity);
                    
                    c = c + 1;

                }
                Destroy(gameObject);
           
        }
    }
    private void OnDestroy()
    {
        c =0 ;
    }
}
