/*
 * Stores the value "khodesh" under the obscured preference key "koja".
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class set_khodesh : MonoBehaviour
{
   
 public void khodesh()
    {
        ObscuredPrefs.SetString("koja", "khodesh");
    }
}
