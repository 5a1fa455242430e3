/*
 * While the network is up and no offer has been shown, it polls the server for the product's offer
 * every frame; c stays 0 until a usable reply arrives. getvaludata parses the first reply field
 * into amount, amountnew, codt and description, which are shown on the panel and stored in the
 * statics amounsend and codt. paymahsool opens a payment URL and counts its calls in r. When the
 * app regains focus after more than one such call, maret asks the server whether the purchase went
 * through and shows one of the sucsess objects.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class chektakhfif : MonoBehaviour
{
    string url = "http://www.game-studio.example/request.php";
    string iddevice;
    string numberus;
    public string[] items;
    public string[] items0;
    public Text codtakhfif;
    public string mahsool;
    public GameObject[] sucsess;
    public GameObject paneltkhfif;
    public Text amount;
    public Text amountnew;
    public Text descript;
    public GameObject[] gtakhfif;
    public GameObject btnpay;
    public static int amounsend;
    public static string codt;
    
    int c;
    int r;
    void Start()
    {
        Screen.orientation = ScreenOrientation.LandscapeLeft;

        numberus = PlayerPrefs.GetString("number");
        iddevice = SystemInfo.deviceUniqueIdentifier;
    }

    void Update()
    {
        // c only rises once a reply is parsed, so every frame before that starts another request.
        if (Application.internetReachability != NetworkReachability.NotReachable && c == 0)
        {
            StartCoroutine(checktakhfif_(mahsool));
            print(c);
        }

    }
    IEnumerator checktakhfif_(string name)
    {
        string urlb = "https://www.game-studio.example/user/userdowoom/showtkhfif.php?mahsool=";
        WWW www = new WWW(urlb + name);
        yield return www;
        if (!string.IsNullOrEmpty(www.text))
        {
            print(www.text);
        }
        items = www.text.Split(';');
        if (items[0] == "nanertesh")
        {
            yield break;
        }
        else if (items[0] == "")
        {
            yield break;
        }
        else if (items[0] != "")
        {
            // Incrementing c stops Update from starting further offer requests.
            c++;
            paneltkhfif.SetActive(true);

            // An amountnew of 0 means no discount: only the full amount is shown and charged.
            // Otherwise the three discount objects appear and amountnew is charged.
            if (getvaludata(items[0], "amountnew") == "0")
            {
                amount.text = getvaludata(items[0], "amount");
                codt = getvaludata(items[0], "codt");
                // Convert.ToInt32 throws on non-numeric text, which ends the coroutine at this
                // step.
                amounsend = System.Convert.ToInt32(getvaludata(items[0], "amount"));
                btnpay.SetActive(true);
            }
            else
            {
                gtakhfif[0].SetActive(true);
                gtakhfif[1].SetActive(true);
                gtakhfif[2].SetActive(true);
                amount.text = getvaludata(items[0], "amount");
                amountnew.text = getvaludata(items[0], "amountnew");
                codt = getvaludata(items[0], "codt");
                descript.text = System.Collections.Fa.faConvert(getvaludata(items[0], "description"));
                amounsend = System.Convert.ToInt32(getvaludata(items[0], "amountnew"));
                btnpay.SetActive(true);

            }
        
            yield break;
        }

    }
    public void paymahsool()
    {
        numberus = PlayerPrefs.GetString("number");

        string urlb = "https://www.game-studio.example/request.php?information=";
        // The four values are joined with semicolons into a single query parameter, matching the
        // format maret sends.
        Application.OpenURL(urlb + mahsool + ";" + numberus + ";" + codtakhfif.text + ";" + iddevice);
        r = r + 1;
    }
    void OnApplicationFocus()
    {

        if (ObscuredPrefs.GetString("mareteshpish") != "kehareteshpish")
        {
            // r > 1 needs at least two paymahsool calls before a focus change checks the result.
            if (r > 1)
            {

                StartCoroutine(maret(mahsool, numberus, iddevice));
            }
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
        items = www.text.Split(';');
        // The nanertesh and empty replies both show sucsess[2]; any other reply sets the flag and
        // shows sucsess[0].
        if (items[0] == "nanertesh")
        {
            print("nanertesh");
            sucsess[2].SetActive(true);
        }
        else if (items[0] == "")
        {
            print("empty");
            sucsess[2].SetActive(true);
            yield break;
        }
        else if (items[0] != "")
        {
            ObscuredPrefs.SetString("mareteshpish", "kehareteshpish");
            sucsess[0].SetActive(true);
            sucsess[1].SetActive(false);

            print("yes");
        }

    }
    string getvaludata(string data, string key)
    {
        // Takes the text right after the first occurrence of key, up to the next slash. For
        // example, data amount500/amountnew0/ with key amount gives 500. The first match wins, so
        // a key contained in another, like amount inside amountnew, depends on the field order.
        string value = data.Substring(data.IndexOf(key) + key.Length);
        if (value.Contains("/"))
        {
            value = value.Remove(value.IndexOf("/"));

        }
        return value;
    }
}
