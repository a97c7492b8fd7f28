/*
 * Animates one star of the burst. Over timeDel seconds it moves from the parent's origin out to
 * 2.5 units along posCoef, grows to full scale and fades out. After that it stays still until the
 * parent destroys it.
 */
using UnityEngine;

public class EfcDnfStarCtrl : MonoBehaviour
{
    private const float DISTANCE_LAST = 2.5f;
    private const float SCALE_LAST = 1.0f;
    
    private Renderer myRend;
    private Vector2 posCoef;
    private float timeDel;
    private float timer = 0.0f;
	// Use this for initialization
	public void Init(Vector2 coef, float _timeDel)
    {
        myRend = GetComponent<Renderer>();
        posCoef = coef;
        timeDel = _timeDel;
	}
	
	// Update is called once per frame
	void Update ()
    {
        // MoveRate runs from 0 to 1. With timeDel 0.75 at timer 0.375, MoveRate is 0.5, so the
        // position is 1.25 times posCoef, the scale 0.5 and the alpha 0.5. When timeDel is zero
        // this block never runs, so nothing divides by zero.
        if (timer < timeDel)
        {
            float MoveCoef = (timeDel - timer) / timeDel;
            float MoveRate = 1.0f - MoveCoef;
            float posX = MoveRate * DISTANCE_LAST * posCoef.x;
            float posY = MoveRate * DISTANCE_LAST * posCoef.y;
            transform.localPosition = new Vector3(posX
                                                , posY
                                                , transform.localPosition.z);
            float scale = MoveRate * SCALE_LAST;
            // Scale is floored at 0.1, so at timer 0 the star starts at scale 0.1 rather than 0.
            if (scale < 0.1f)
            {
                scale = 0.1f;
            }
            transform.localScale = new Vector3(scale, scale, 1.0f);
            myRend.material.color = new Color(1.0f, 1.0f, 1.0f, MoveCoef);
            timer += Time.deltaTime;
        }
	}
}
