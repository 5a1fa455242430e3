/*
 * Phone login. Start draws a four-digit code once per run into the static numrnd, using a
 * cryptographic generator. loginuser checks the network and the input, adds a leading 0 if
 * missing, and sends the number and code to the SMS endpoint. A reply of exactly 0 saves the
 * number under number, shows the code entry object, and schedules a request 180 seconds later that
 * asks the server to delete the code. Failures show a message through msg_.
 */
using System.Collections;
using System.Collections.Generic;
using System.Security.Cryptography;
using UnityEngine;
using UnityEngine.UI;

public class login : MonoBehaviour
{
    string url = "https://www.game-studio.example/sms/SMS.php?information=";


    public string[] items;
    public InputField number_;
    string phon;
    static int numrnd;
    public GameObject entercod;
    public GameObject loading;
    public Animation msg_;
    public Text txtmsg;

    void Start()
    {
        // numrnd is static, so reloading the scene keeps the same code.
        if (numrnd == 0)
        {
            numrnd = secure_range(1000, 9999);
        }
    }

    static int secure_range(int min, int max)
    {
        byte[] buf = new byte[4];
        using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
        {
            rng.GetBytes(buf);
        }
        uint value = System.BitConverter.ToUInt32(buf, 0);
        // value % (max - min) ranges from 0 to 8998, so the result ranges from 1000 to 9998; for
        // example, value 10000 gives 1000 + 1001 = 2001.
        return min + (int)(value % (uint)(max - min));
    }

    public void loginuser()
    {
   
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            msg_.Play();
            txtmsg.text = System.Collections.Fa.faConvert("اینترنت متصل نیست");
        }
        else if (number_.text != "")
        {

            phon = number_.text;
            // IndexOf('0') != 0 means the text does not start with 0, so 9123 becomes 09123.
            if (phon.IndexOf('0') != 0)
            {
                phon = "0" + number_.text;
            }
            loading.SetActive(true);

            StartCoroutine(send_information(phon, numrnd));
        }
        else
        {
            txtmsg.text = System.Collections.Fa.faConvert("اطلاعات درست وارد کنید");
            msg_.Play();
        }
    }
    IEnumerator send_information(string number, int numrnd)
    {

        WWW wwwb = new WWW(url + number + ";" + numrnd + ";");
        yield return wwwb;


        // Any reply other than exactly 0, including an empty one, takes the retry-message branch.
        if (wwwb.text == "0")
        {
            PlayerPrefs.SetString("number", phon);
            entercod.SetActive(true);
            StartCoroutine(yeld_del());
            loading.SetActive(false);
        }
        else
        {
            loading.SetActive(false);
            txtmsg.text = System.Collections.Fa.faConvert("دوباره سعی کن");
            msg_.Play();

        }
    }
    IEnumerator yeld()
    {
        yield return new WaitForSeconds(1f);

    }
    IEnumerator yeld_del()
    {
        yield return new WaitForSeconds(180);
        StartCoroutine(del_information(phon));

    }
    IEnumerator del_information(string number)
    {
        WWW wwwb = new WWW("https://www.game-studio.example/sms/delcod.php?information=" + number + ";");
        yield return wwwb;

    }
    IEnumerator del_nosend()
    {

        yield return new WaitForSeconds(3);


    }
}
