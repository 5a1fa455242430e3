/*
 * Spins the object about the down axis at speed_ degrees per second.
 */
using UnityEngine;

public class rotat_coin : MonoBehaviour
{
  public float speed_;
    void Start()
    {
        
    }

    void Update()
    {
        transform.Rotate(Vector3.down * speed_ * Time.deltaTime);
    }
}
