/*
 * Checks an entered login code with a web service. logincod shows the loading object and starts
 * send_information with the code and the saved "number" preference. A reply of exactly "ha" loads
 * scene lev; any other reply hides loading and stays in the current scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Text;
using System.Security.Cryptography;
public class login_cod : MonoBehaviour
{
    public InputField cod;
    public  string  lev;
    string url="https://www.kidsquiz.example/sms/logincod.php?information=";
    string number_;
    public GameObject  loading;
    
    // Start is called before the first frame update
    void Start()
    {
        
    }
   public  void logincod()
    {
        loading.SetActive(true);
        number_ = PlayerPrefs.GetString("number");
        StartCoroutine(send_information(cod.text, number_));

    }
    IEnumerator send_information(string  cod,string  number)
    {
        // Both values are appended after the query key, each followed by ';'; for example, code
        // 1234 and number N give "1234;N;".
        WWW www = new WWW(url + cod+";"+number+";");
        yield return www;
        if (www.text == "ha")
        {
            SceneManager.LoadScene(lev);
            loading.SetActive(false);
        }
        else
        {
            
            StartCoroutine(del_nosend());
          loading.SetActive(false);
        }

        
    }
    IEnumerator del_nosend()
    {
        yield return new WaitForSeconds(3);
       
    }
   
    

}
