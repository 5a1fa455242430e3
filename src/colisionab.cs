using UnityEngine;

public class colisionab : MonoBehaviour
{
    public AudioSource ab_;

    public GameObject gholab_m;
    public GameObject posatino_ab;

    public string name_;
    // Start is called before the first frame update
    void Start()
    {
        
    }
    /// <summary>
    /// Plays on every entry of a name_-tagged collider, with no count or once-only guard.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.CompareTag(name_))
        {
            ab_.Play();
        }
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
