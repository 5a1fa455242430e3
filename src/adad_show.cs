using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The shared number-display state that empty_mazre sets back when the farm is entered.
/// </summary>
public class adad_show : MonoBehaviour
{
    public static int count_;
    public static string harf_;
    public static List<GameObject> UsedObjects = new List<GameObject>();
}
