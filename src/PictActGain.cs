/*
 * Once PictData is initialised, shrinks the object linearly from the scale PictData recorded down
 * to zero over TimeActInit seconds, then destroys it. That recorded ScaleInit is the scale
 * PictData.Init actually applied, so a mirrored x scale stays mirrored while shrinking.
 */
using UnityEngine;

public class PictActGain : MonoBehaviour
{
    private PictData scPictData;
    private float timerAct;
    private bool flagInitTimer;
    // Use this for initialization
    void Start()
    {
        scPictData = GetComponent<PictData>();
    }

    // Update is called once per frame
    void Update()
    {
        if (scPictData.FlagInit)
        {
            if (!flagInitTimer)
            {
                timerAct = scPictData.myPictInfo.TimeActInit;
                flagInitTimer = true;
            }
            //拡大・縮小の比率
            float rate = timerAct / scPictData.myPictInfo.TimeActInit;
            // The rate runs from 1 to 0. With TimeActInit 1.0, the scale 0.25 s after init is 0.75
            // of ScaleInit. The first frame uses rate 1.
            float posX = scPictData.myPictInfo.ScaleInit.x * rate;
            float posY = scPictData.myPictInfo.ScaleInit.y * rate;
            transform.localScale = new Vector3(posX, posY, 1.0f);

            //時間減少
            if (timerAct > 0.0f)
            {
                timerAct -= Time.deltaTime;
                if (timerAct <= 0.0f)
                {
                    Destroy(this.gameObject);
                }
            }
        }
    }
}
