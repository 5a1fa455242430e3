/*
 * At start, zeroes the static counters and flags of the other game scripts and clears
 * adad_show.UsedObjects. Static fields keep their values across scene loads, so without this,
 * counts from earlier play would carry into this scene.
 */
using UnityEngine;

public class empty_mazre : MonoBehaviour
{
   
    
    
    // Start is called before the first frame update
    void Start()
    {
        mazre_khone.coli = 0;
        mazre_khone.count_ = 0;

        clean_.count_circle = 0;
        clean_.count_mos = 0;
        clean_.count_mostatil = 0;
        clean_.cup = 0;

        khorak_.coli = 0;
        khorak_.count_ = 0;
        khorak_.cup = 0;

        q1_pashm.coli = 0;
        q1_pashm.count_ = 0;
        move_pashm.count_ = 0;

        enabel_mahee.count_ = 0;
        enabel_mahee.tedead_ = 0;
        enabel_mahee.tekrar = 0;

        gholab_.lev_ = 0;

        shiradd.countshir = 0;
        // z is set to 2 rather than 0, the same value shiradd.Start uses. Only its parity matters,
        // and an even value shows l first.
        shiradd.z = 2;

        abpash.coli = 0;
        abpash.count_ = 0;

        q1_m.coli = 0;
        q1_m.count_ = 0;

        adad_show.count_ = 0;

        adad_show.harf_ = "";

        adad_show.UsedObjects.Clear();



    }

    
    // Update is called once per frame
    void Update()
    {
        
    }
}
