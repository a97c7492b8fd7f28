/*
 * Moves the object by move20ms for every 0.02 s of accumulated frame time. The x step is mirrored
 * when flagScaleXLR is set and the object starts with a negative x scale.
 */
using UnityEngine;

/// <summary>
/// エフェクト移動CLASS
/// </summary>
public class EfcMove : MonoBehaviour
{
    /// <summary>
    /// 20ms當たりの移動距離
    /// </summary>
    public Vector2 move20ms;
    /// <summary>
    /// true:x軸反転値設定
    /// </summary>
    public bool flagScaleXLR;
    private float timer20ms;

    /// <summary>
    /// x軸反転値
    /// </summary>
    private float moveXLR = 1.0f;

    private void Start()
    {
        // Facing is read only once, at Start, so later scale flips do not change the direction.
        if ( flagScaleXLR && (transform.localScale.x < 0) )
        {
            moveXLR = -1.0f;
        }
    }

    private void Update()
    {
        timer20ms += Time.deltaTime;
        // Catches up in whole 0.02 s steps. A 0.05 s frame runs two steps and carries 0.01 s over
        // to the next frame.
        while (timer20ms >= 0.02f)
        {
            SetNewPos();
            timer20ms -= 0.02f;
        }
    }

    private void SetNewPos()
    {
        Vector3 oldPos = transform.position;
        float    newX  = oldPos.x + move20ms.x * moveXLR;
        transform.position = new Vector3(newX
                                       , oldPos.y + move20ms.y
                                       , oldPos.z);
    }
}
