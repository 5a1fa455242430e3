/*
 * Destroys the angosht object when this object's collider is clicked.
 */
using UnityEngine;

public class dis_angosht : MonoBehaviour
{
    public GameObject angosht;
    private void OnMouseDown()
    {
        try
        {
            Destroy(angosht);
        }
        catch
        {

        }
    }
}
