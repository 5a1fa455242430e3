/*
 * Slides back_anim_ left by speed every frame and, once its x passes below kaj's x, snaps it back
 * to oldPos. oldPos comes from this script's own transform in Start, not from back_anim_.
 */
using UnityEngine;

public class anim_back_1 : MonoBehaviour
{


    public GameObject back_anim_;
    public GameObject kaj;
    public float speed;
    Vector2 oldPos;
    void Start()
    {
        oldPos = transform.position;
    }

    void Update()
    {
        if (back_anim_.transform.position.x < kaj.transform.position.x)
        {
       
            back_anim_.transform.position = oldPos;
        }
        else
        {
          back_anim_.transform.position = new Vector2(back_anim_.transform.position.x - speed, back_anim_.transform.position.y);

        }

    }
    void Movplayer(float playerspeed)
    {
      
    }
    public void walkleft()
    {
   
    }
    public void walkleftup()
    {

    }
    public void walkright()
    {
        // Moves the strip right by one speed step per call, opposite to the per-frame drift.
        back_anim_.transform.position = new Vector2(back_anim_.transform.position.x + speed, back_anim_.transform.position.y);

    }
    public void walkrightup()
    {

    }
}
