/*
 * Destroys the object TimeActInit seconds after its PictData has been initialised. It waits for
 * PictData.FlagInit and then reads the time once. A TimeActInit of zero or less leaves the object
 * alive.
 */
using UnityEngine;

public class PictAct1Shot : MonoBehaviour
{
    private PictData scPictData;
    private float timerAct;
    private bool flagInitTimer;
	// Use this for initialization
	void Start () {
        scPictData = GetComponent<PictData>();
	}
	
	// Update is called once per frame
	void Update () {
        if (scPictData.FlagInit)
        {
            // The time is read here rather than in Start because PictData.Init may run after
            // Start.
            if (!flagInitTimer)
            {
                timerAct = scPictData.myPictInfo.TimeActInit;
                flagInitTimer = true;
            }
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
