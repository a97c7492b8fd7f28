/*
 * Controls a stationary attack effect whose hit window opens and closes on a timer. Init hands its
 * data to EfcData, picks the player or enemy side, mirrors to the master's facing, restarts the
 * animation and starts on the Picture layer. Update counts the lifetime down unless it is endless,
 * and ends the effect through EfcData. CheckHitState moves the object and its children to the
 * attack layer once timeOffsetHitSt has passed, and back to Picture when the remaining time
 * reaches timeOffsetHitEd.
 */
using UnityEngine;

public class EfcPermCtrl : MonoBehaviour
{
    /// <summary>
    /// ヒット判定オフセット状態
    /// </summary>
    private enum StateHit
    {
        /// <summary>無</summary>
        Off = 0,
        /// <summary>コライダー有</summary>
        On = 1,
        /// <summary>終了</summary>
        End = 2
    }


    /// <summary>
    /// ヒットエフェクト
    /// </summary>
    public GameObject efcHit;
    /// <summary>
    /// エフェクト継続時間
    /// </summary>
    public float timeEnd;
    /// <summary>
    /// ヒット設定時間オフセット(始め)
    /// </summary>
    public float timeOffsetHitSt;
    /// <summary>
    /// ヒット設定時間オフセット(終わり)
    /// </summary>
    public float timeOffsetHitEd;
    /// <summary>
    /// ヒットエフェクト処理を左右逆にするかどうか
    /// </summary>
    public bool flagIsLR;
    /// <summary>
    /// 味方攻撃に変更するか
    /// </summary>
    public bool flagFriendAtk;

    private EfcData efcData;
    /// <summary>
    /// 終了クロック
    /// </summary>
    private float timerEnd;
    /// <summary>
    /// ヒットオフセット状態
    /// </summary>
    private StateHit flagHitON = StateHit.Off;

    // Use this for initialization
    public void Init(EfcData.EfcInfo efcInfo, GameObject master)
    {
        efcData = GetComponent<EfcData>();
        efcData.InitData(efcInfo, master, timeEnd);
        // flagFriendAtk puts the effect on the player side whatever its master is. Only the tag is
        // set here; CheckHitState later picks the matching layer.
        if (master.tag == NameTag.Player || flagFriendAtk)
        {
            this.gameObject.tag = NameTag.pEfc;
        }
        else
        {
            this.gameObject.tag = NameTag.eEfc;
        }

        if (flagIsLR)
        {
            // When flagIsLR is set, the master must carry an ObjData.
            if (master.GetComponent<ObjData>().FlagLR == ObjData.FLAG_LEFT)
            {
                transform.localScale = new Vector3(transform.localScale.x * -1.0f
                                                 , transform.localScale.y
                                                 , transform.localScale.z);
            }
        }

        //アニメーションのFrame位置を0に戻す
        Animator animPerm = GetComponent<Animator>();
        if (animPerm != null)
        {
            // Restarts the current state of animator layer 0 from normalized time 0.
            AnimatorStateInfo stateInfoPerm = animPerm.GetCurrentAnimatorStateInfo(0);
            animPerm.Play(stateInfoPerm.fullPathHash, 0, 0.0f);
        }
        // Starting on the Picture layer keeps the collider out of attack collisions until the hit
        // window opens.
        SetLayerWithC(NameLyr.Picture);

        // Zero means endless, as in EfcData, which got the original 0 above and set FlagInfi.
        // timerEnd then stays at float.MaxValue because Update skips the countdown.
        if (timeEnd == 0.0f)
        {
            timeEnd = float.MaxValue;
        }
        timerEnd = timeEnd;
    }

    private void Update()
    {
        if (!CheckEndData())
        {
            if (!efcData.FlagInfi)
            {
                if (timerEnd <= 0.0f)
                {
                    endEffect();
                }
                else
                {
                    //クロック減少
                    timerEnd -= Time.deltaTime;
                }
            }

            //ヒット判定チェック
            CheckHitState();
        }
    }

    /// <summary>
    /// ヒット判定チェックメソッド
    /// </summary>
    private void CheckHitState()
    {
        if (flagHitON == StateHit.Off)
        {
            // Elapsed time is timeEnd minus timerEnd. With timeEnd 1.0, timeOffsetHitSt 0.2 and
            // timeOffsetHitEd 0.3, the window runs from 0.2 s to 0.7 s. For an endless effect,
            // float.MaxValue minus a small offset rounds back to float.MaxValue, so the window
            // opens at once and never closes.
            if (timerEnd <= timeEnd - timeOffsetHitSt)
            {
                // The side is read from the tag as it is at this moment.
                if (this.gameObject.tag == NameTag.pEfc)
                {
                    SetLayerWithC(NameLyr.AttckP);
                }
                else
                {
                    SetLayerWithC(NameLyr.AttckE);
                }
                flagHitON = StateHit.On;
            }
        }
        else if (flagHitON == StateHit.On)
        {
            if (timerEnd <= timeOffsetHitEd)
            {
                SetLayerWithC(NameLyr.Picture);
                flagHitON = StateHit.End;
            }
        }
    }

    /// <summary>
    /// エフェクト停止メソッド
    /// </summary>
    private void endEffect()
    {
        efcData.EndEffect();
    }

    /// <summary>
    /// 登録データ終了判定メソッド
    /// </summary>
    /// <returns>
    /// true:終了
    /// false:継続
    /// </returns>
    private bool CheckEndData()
    {
        bool ret = false;
        if (efcData != null)
        {
            ret = efcData.FlagEnd;
        }
        return ret;
    }

    /// <summary>
    /// Spawns the hit effect under parent at the given point, keeping this effect's z.
    /// </summary>
    public void SetEfcHit(Transform parent, float posX, float posY)
    {
        GameObject hitEfc = Instantiate(efcHit, parent) as GameObject;
        hitEfc.transform.position = new Vector3(posX
                                              , posY
                                              , transform.position.z);
    }

    /// <summary>
    /// 自身と子のレイヤー設定メソッド
    /// </summary>
    /// <param name="layer">レイヤー層</param>
    public void SetLayerWithC(int layer)
    {
        this.gameObject.layer = layer;
        // Looping over a Transform visits only its direct children, so grandchildren keep their
        // layer.
        foreach (Transform child in this.gameObject.transform)
        {
            child.gameObject.layer = layer;
        }
    }
}
