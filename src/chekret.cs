/*
 * On start, if the network is reachable and the stored mareteshpish flag is not yet set, it sends
 * mahsool, the saved phone number and the device id to the server in one semicolon-joined query. A
 * reply whose first semicolon field is neither empty nor nanertesh sets the flag, so the request
 * is not sent on later starts. copycod puts the device id on the clipboard.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class chekret : MonoBehaviour
{
    string url = "http://www.game-studio.example/request.php";
    string iddevice;
    string numberus;
    public string[] items;
    public string mahsool;
    void Update()
    {

    }
    public void copycod()
    {
        GUIUtility.systemCopyBuffer = SystemInfo.deviceUniqueIdentifier;
    }
    void Start()
    {
        // The loginpish key is written on every start, whatever the network state.
        ObscuredPrefs.SetString("loginpish", "keha");
        numberus = PlayerPrefs.GetString("number");
        iddevice = SystemInfo.deviceUniqueIdentifier;
        print(numberus);
        if (Application.internetReachability != NetworkReachability.NotReachable && ObscuredPrefs.GetString("mareteshpish") != "kehareteshpish")
        {
            StartCoroutine(maret(mahsool, numberus, iddevice));

        }
    }
    IEnumerator maret(string name, string number, string iddevice)
    {
        string urlb = "https://www.game-studio.example/boobi/ret.php?namepos=";
        WWW www = new WWW(urlb + name + ";" + number + ";" + iddevice);
        yield return www;
        if (!string.IsNullOrEmpty(www.text))
        {
            print(www.text);
        }
        // Split yields at least one element, so items[0] exists even when the reply is empty.
        items = www.text.Split(';');
        if (items[0] == "nanertesh")
        {
            print("nanertesh");

            yield break;
        }
        else if (items[0] == "")
        {
            print("empty");
            yield break;
        }
        else if (items[0] != "")
        {
            ObscuredPrefs.SetString("mareteshpish", "kehareteshpish");

        }

    }
}
