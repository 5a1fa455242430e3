using UnityEngine;

public class hobab_move : MonoBehaviour
{
    public GameObject gholab_;
    public GameObject start_,end_;

    public LineRenderer line_;
    public Material material;
    // Start is called before the first frame update
    void Start()
    {
        // Order 20 on layer "forground" draws the line above the scene; the name must match a
        // sorting layer exactly.
        line_.sortingOrder = 20;
        line_.sortingLayerName = "forground";
      

        line_.material = material;

        
    }

    // Update is called once per frame
    void Update()
    {
        Vector2 start = start_.transform.position;
        Vector2 end = gholab_.transform.position;
        line_.SetVertexCount(2);
        line_.SetPosition(0, start);
        line_.SetPosition(1, end);
        
        // end was read before this move, so the line lags gholab_ by one frame.
        gholab_.transform.position = end_.transform.position;


    }
}
