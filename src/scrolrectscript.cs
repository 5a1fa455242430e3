/*
 * Scrolls a horizontal ScrollRect while an arrow button is held and toggles the two arrows by
 * position. scrolmove calls butondownispresed or butonupispresed on press. Update then moves the
 * view by 0.01 each frame until the mouse button is released, which clears the flags.
 */
using UnityEngine;
using UnityEngine.UI;

public class scrolrectscript : MonoBehaviour
{
    public ScrollRect scrolrect;
    private bool mousdown;
    private bool butondown;
    private bool butonup;
    public GameObject btnr;
    public GameObject btnl;

    // Start is called before the first frame update
    
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if(mousdown)
        {
            // butondown is checked first, so if both flags are set the view scrolls left.
            if(butondown)
            { scrolleft(); }
            else if(butonup)
            { scrolright(); }
        }
        // Below 0 only btnr shows, above 1 only btnl shows, and anywhere in between both show.
        if(scrolrect.horizontalNormalizedPosition < 0)
        {
            btnr.SetActive(true);
            btnl.SetActive(false);
        }
        else if(scrolrect.horizontalNormalizedPosition > 1)
        {
            btnr.SetActive(false);
            btnl.SetActive(true);
        }
        else
        {
            btnr.SetActive(true);
            btnl.SetActive(true);
        }
    }

    public void butondownispresed()
    {
        mousdown = true;
        butondown = true;
    }
    public void butonupispresed()
    {
        mousdown = true;
        butonup = true;
    }

    private void scrolleft()
    {
        if(Input.GetMouseButtonUp(0))
        {
            mousdown = false;
            butondown = false;
            return;
        }
        // At 60 frames per second this moves 0.6 of the normalized range per second.
        scrolrect.horizontalNormalizedPosition -= 0.01f;
    }
    private void scrolright()
    {
        if(Input.GetMouseButtonUp(0))
        {
            mousdown = false;
            butonup = false;
            return;
        }
        scrolrect.horizontalNormalizedPosition += 0.01f;
    }
}
