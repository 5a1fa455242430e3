using UnityEngine;

public class rotation_obj : MonoBehaviour
{
    public int a;
   public void spin()
    {
        // a is in degrees per second around z, so 90 gives a quarter turn each second.
        transform.Rotate(0, 0, a * Time.deltaTime);
    }
    // Update is called once per frame
    void Update()
    {
        spin();
    }
}
