/*
 * Provides a public pay_load method whose body is empty, so calling it does nothing.
 */
using UnityEngine;

public class open_level : MonoBehaviour
{
    public void pay_load()
    {
        
    }
}
