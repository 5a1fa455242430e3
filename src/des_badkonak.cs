/*
 * On destruction, resets trakidan's shared pop counter to zero and destroys mane.
 */
using UnityEngine;

public class des_badkonak : MonoBehaviour
{
    public GameObject mane;

    void OnDestroy()
    {
       trakidan.count_zarb = 0;
        Destroy(mane);
}
}
