/*
 * Shakes the attached object by random offsets for a set time after DamegeShake. A coroutine adds
 * a fresh offset each frame after removing the previous one, and keeps any axis that another
 * script moved in between.
 */
using System.Collections;
using UnityEngine;

//カメラの揺れ
public class ObjShake : MonoBehaviour
{
    public enum Impacts { low, mid, high }

    //揺れ幅・揺れる時間（low, mid, high）
    private static readonly float[] WIDTH_SHAKE = { 0.04f, 0.08f, 0.16f };
    private static readonly float[] TIME_SHAKE = { 0.1f, 0.15f, 0.25f };

    private float timerShake;
    private float widthShake;
    private Vector3 posBase;    //揺れを加える前の位置
    private Vector3 posShake;   //揺れを加えた位置

    //被弾時の揺れ（強い揺れを優先）
    public void DamegeShake(Impacts impact)
    {
        float width = WIDTH_SHAKE[(int)impact];
        // When idle, a new coroutine starts. During a shake, an equal or stronger impact replaces
        // the width and restarts the timer (mid gives 0.08 for 0.15 s); a weaker impact is
        // ignored.
        if (timerShake <= 0f)
        {
            widthShake = width;
            timerShake = TIME_SHAKE[(int)impact];
            // posShake equals posBase here, so the first PutBack changes nothing.
            posShake = posBase = transform.position;
            StartCoroutine(WorkShake());
        }
        else if (width >= widthShake)
        {
            widthShake = width;
            timerShake = TIME_SHAKE[(int)impact];
        }
    }

    //各Updateの後で揺れを加え、次のフレームで元に戻す
    private IEnumerator WorkShake()
    {
        while (timerShake > 0f)
        {
            yield return null;
            PutBack();
            timerShake -= Time.deltaTime;
            if (timerShake > 0f)
            {
                posBase = transform.position;
                transform.position = posBase + new Vector3(Random.Range(-widthShake, widthShake), Random.Range(-widthShake, widthShake), 0f);
                posShake = transform.position;
            }
        }
    }

    //揺れを戻す（カメラ制御が書き換えた軸はそのまま）
    private void PutBack()
    {
        Vector3 pos = transform.position;
        // The exact comparison restores only an axis still at the shaken value; an axis moved by
        // camera control keeps its new value.
        if (pos.x == posShake.x)
            pos.x = posBase.x;
        if (pos.y == posShake.y)
            pos.y = posBase.y;
        transform.position = pos;
    }
}
