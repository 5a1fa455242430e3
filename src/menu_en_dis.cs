/*
 * Drives a small button group with iTween. enablbtn hides this object, shows the back and like
 * buttons and slides like to likemaghsad over half a second. disbtn slides like back to this
 * object's position without hiding anything. enabel_btnforward swaps this object for the forward
 * button.
 */
using UnityEngine;

public class menu_en_dis : MonoBehaviour
{
    public GameObject likemaghsad;
    public GameObject btnlike;
    public GameObject btnback;
    public GameObject btnforwar;

    public void enablbtn()
    {
        gameObject.SetActive(false);
        btnback.SetActive(true);
        btnlike.SetActive(true);
        iTween.MoveTo(btnlike, iTween.Hash("position", likemaghsad.transform.position,
                 "time", 0.5f, "easetype", iTween.EaseType.easeInOutSine));
    }
    
    public void disbtn()
    {
         iTween.MoveTo(btnlike, iTween.Hash("position", gameObject.transform.position,
                   "time", 0.5f, "easetype", iTween.EaseType.easeInOutSine));
    }
    public void enabel_btnforward()
    {
        btnforwar.SetActive(true);
        gameObject.SetActive(false);
  
    }


    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
