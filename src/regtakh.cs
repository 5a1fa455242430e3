/*
 * Validates a discount code against a web service and applies the result. sendtakhfif copies the
 * typed code and starts checktakhfif_, which splits the reply on ';' and reads the codt, count and
 * how fields through getvaludata. Depending on those fields it shows a discounted price, a
 * not-available message, or, for a 100 percent code, unlocks everything.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Linq;
using System;
using CodeStage.AntiCheat.ObscuredTypes;

public class regtakh : MonoBehaviour
{
    public string[] items;
    public string codt;
   public  Text codtakh;
   public Text showtakhfif;
   public GameObject[] sucses;
    public void sendtakhfif()
    {
        try
        {
            codt = codtakh.text;
            
            StartCoroutine(checktakhfif_(codtakh.text));
          
            
        }
        catch (Exception ex)
        {
            // An exception caught here is shown in full in showtakhfif.
            showtakhfif.text = ex.ToString();
        }
    }

    IEnumerator checktakhfif_(string codt)
    {
        string Url = "https://www.kidsquiz.example/user/userdowoom/checktakhfif.php?takhfif=";
    
        WWW www = new WWW(Url+ codt);
      
        yield return www;
        // An empty reply leaves the display unchanged; of the split parts only items[0] is read.
        if (!string.IsNullOrEmpty(www.text))
        {
          
            print(www.text);
            items = www.text.Split(';');
          
            if (codt != "")
            {
                // Example: how 20 with chektakhfif.amounsend at 50000 gives a reduction of 10000
                // and a final price of 40000, both shown with the percentage.
                if (getvaludata(items[0], "codt") != "" && (Convert.ToInt32(getvaludata(items[0], "count"))> 0&&Convert.ToInt32(getvaludata(items[0], "how"))!=100))
                {
                    double persent_ = Convert.ToDouble(getvaludata(items[0], "how"));
                    double pric = chektakhfif.amounsend;
                    string per = ((persent_ / 100) * pric).ToString();
                    double _price= pric - Convert.ToDouble(per);
                    
                    showtakhfif.text = Fa.faConvert("تخفیف"+persent_.ToString()+"درصدقیمت نهایی  "+_price.ToString()+"تومان");
                }
                else if (getvaludata(items[0], "codt")=="" && Convert.ToInt32(getvaludata(items[0], "count")) <= 0&&Convert.ToInt32(getvaludata(items[0], "how") )!= 100)
                {
                    showtakhfif.text = Fa.faConvert("کد تخفیف موجود نیست");
                }
                else if (getvaludata(items[0], "codt") != "" && (Convert.ToInt32(getvaludata(items[0], "count")) > 0 && Convert.ToInt32(getvaludata(items[0], "how")) == 100))
                {

                    // A how value of 100 with a positive count counts as a full purchase: the code
                    // is reported to a second endpoint, the three sucses objects are hidden, and
                    // the flag that chek_ret polls is stored.
                    showtakhfif.text = Fa.faConvert("خرید انجام شد کل مراحل باز است");
                    StartCoroutine( updtakhfif(codt));
                    sucses[0].SetActive(false);
                    sucses[1].SetActive(false);
                    sucses[2].SetActive(false);
                    ObscuredPrefs.SetString("mareteshpish", "kehareteshpish");
                }
            }
            
    }
}
    IEnumerator updtakhfif(string codt)
    {
        // Sends the used code to a second endpoint; the reply is not read.
        WWW www = new WWW("https://www.kidsquiz.example/user/userdowoom/utkhfif.php?cod=" + codt);
        yield return www;

    }

    void Start()
    {
        
    }
    void Update()
    {
        
    }
    /// <summary>
    /// Returns the text after the first occurrence of key, up to the next '/' or to the end; for
    /// example, key "count" in "codtA1/count5/how20" yields "5".
    /// </summary>
    string getvaludata(string data, string key)
    {
        string value = data.Substring(data.IndexOf(key)+key.Length);

        if (value.Contains("/"))
        {
            value = value.Remove(value.IndexOf("/"));
        }
        return value;
    }
}
