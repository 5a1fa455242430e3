/*
 * A tap-driven milking routine. While shir is below shirm, each tap raises it by 0.1 units, plays
 * doshidan and shows l or r by the parity of z. Once shir is above shirm, a tap counts one portion
 * in the static countshir, announces it, shows the matching d object and returns shir to its
 * start. The portion that reaches the "tedad" total instead spawns efn_gol, hides satl_, plays
 * tashvigh and removes lev_ after 3 seconds. Releasing the mouse hides both l and r.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class shiradd : MonoBehaviour
{
    private Vector2 oldPos;
    public AudioSource tashvigh;
    public AudioSource s1,s2,s3,s4;
    public AudioSource doshidan;
    public GameObject shir,shirm,r,l;
    /// <summary>
    /// Parity of z picks the side: even shows l and odd shows r. It restarts at 2 for each portion,
    /// so every portion begins on l.
    /// </summary>
    public static int z,countshir;
    public GameObject d1,d2,d3,d4;
    public GameObject satl_;
    int tedadshir;
    public GameObject lev_,efn_gol,efn_1,efn_2,efn_3,efn_4;

    // Start is called before the first frame update
    public void Start()
    {
        z = 2;
        countshir = 0;
        tedadshir = ObscuredPrefs.GetInt("tedad");
        oldPos = shir.transform.position;
    }
  private void OnMouseDown()
    {
        
        
        // If the two heights are exactly equal, neither branch runs and the tap does nothing.
        if (shir.transform.position.y<shirm.transform.position.y)
        {
            if (z%2==0)
            {
                doshidan.Play();
                l.SetActive(true);
                r.SetActive(false);
                z++;
            }

            else if (z%2!=0)
            {
                doshidan.Play();
                l.SetActive(false);
                r.SetActive(true);
                z++;    
            }
            
            shir.transform.position=new Vector2(shir.transform.position.x,shir.transform.position.y+.1f);

        }
        
        else if (shir.transform.position.y>shirm.transform.position.y)
        {
            // Example with tedadshir 3: the first two full rises take countshir to 1 and 2 and
            // reset shir. The third meets countshir==2 and finishes.
            if (countshir<(tedadshir-1))
            {
                doshidan.Play();
                countshir++;
                sound_number(countshir);
                shir.transform.position = oldPos;
                z = 2;
            }
            
            else if (countshir==(tedadshir-1))
            {
                Instantiate(efn_gol, lev_.transform.position, Quaternion.identity);
                doshidan.Play();
                satl_.SetActive(false);
                countshir++;
                sound_number(countshir);
                tashvigh.Play();
                // shir is not reset here, and countshir now equals tedadshir, so later taps above
                // shirm match neither branch.
                Destroy(lev_,3f);
            }
        }

    }

    private void OnMouseUp()
    {
        l.SetActive(false);
        r.SetActive(false);
    }

    /// <summary>
    /// Handles c from 1 to 4. A larger total still counts, but plays no sound and shows no d
    /// object.
    /// </summary>
    public void sound_number(int c)
    {
      switch (c)
      {
          case 1:
              s4.Stop();
              s2.Stop();

              s3.Stop();
              s1.Play();
              Instantiate(efn_1,transform.position, Quaternion.identity);
              d1.SetActive(true);
              break;
          case 2:
              s4.Stop();
              s1.Stop();
              s3.Stop();
              s2.Play();
              Instantiate(efn_2,transform.position, Quaternion.identity);

              d2.SetActive(true);
              break;
          case 3:
              s3.Stop();
              s2.Stop();
              s1.Stop();
              s3.Play();
              Instantiate(efn_3,transform.position, Quaternion.identity);

              d3.SetActive(true);
              break;
          case 4:
              s2.Stop();
              s1.Stop();
              s3.Stop();
              s4.Play();
              s4.Play();
              Instantiate(efn_4,transform.position, Quaternion.identity);

              d4.SetActive(true);
              break;
      }
    }
}
