/*
 * Opens the configured insta or tel address through Application.OpenURL when a button calls it.
 */
using UnityEngine;

public class insta_tel : MonoBehaviour
{
    public string insta;
    public string tel;

    public void loadinsta()
    {
        Application.OpenURL(insta);
    }
    public void loadtel()
    {
        Application.OpenURL(tel);
    }
}
