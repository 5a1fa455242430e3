/*
 * Component whose Start and Update are both empty.
 */
using UnityEngine;

public class Script_on : MonoBehaviour
{
    void Start()
    {

    }
    void Update()
    {

    }
}
