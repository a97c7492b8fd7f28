/*
 * Plays a one-off hit effect. Start scales its sound volume by the SE option. Once timeAnimation
 * has passed, the renderer is made transparent, and the object is destroyed once the elapsed time
 * also exceeds timeSE.
 */
using UnityEngine;

public class EfcHitCtrl : MonoBehaviour
{
    /// <summary>
    /// アニメーション時間
    /// </summary>
    public float timeAnimation;
    /// <summary>
    /// SE設定時間
    /// </summary>
    public float timeSE;

    private float upTimer;
    private bool flagAnmEnd;

    void Start()
    {
        // A timeAnimation of zero counts as already finished, so the renderer is never made
        // transparent.
        if(timeAnimation == 0.0f)
        {
            flagAnmEnd = true;
        }
        GetComponent<AudioSource>().volume *= Option.GetNumVolumeSE();
    }

    void Update()
    {
        if (upTimer > timeAnimation)
        {
            if (!flagAnmEnd)
            {
                flagAnmEnd = true;
                GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, 0.0f);
            }
            // Destruction is only checked inside the timeAnimation branch, so the object lives
            // until both times are exceeded.
            if (upTimer > timeSE)
            {
                DestroyImmediate(this.gameObject);
            }
        }
        upTimer += Time.deltaTime;
    }
}
