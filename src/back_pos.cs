using UnityEngine;
using UnityEngine.SceneManagement;

public class back_pos : MonoBehaviour
{
    public string lev;
    // Start is called before the first frame update
    void Start()
    {
        // Loads lev straight away, so a scene holding this only redirects.
        SceneManager.LoadScene(lev);
    }

    private void OnEnable()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
