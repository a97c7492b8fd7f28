/*
 * Drives a fired 2D attack effect: Init sets its velocity, its player or enemy side (tag and
 * layer) and its lifetime, and hands the info to the attached EfcData, which this component later
 * asks for FlagEnd and tells to end. Each Update counts the lifetime down and turns the sprite to
 * follow the Rigidbody2D velocity, either mirroring on one axis or snapping to one of sixteen
 * 22.5-degree rotations. Collisions count hits and end the effect once the count passes
 * countNotDelHit, spawning a hit effect only on an opposing character. SetInvert reverses the
 * flight and can swap sides. Init must run before the first Update, since rigid2D and efcData are
 * fetched only there.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

/// <summary>
/// 攻撃エフェクトを制御するClass
/// </summary>
public class EfcCollCtrl : MonoBehaviour
{
    /// <summary>
    /// 壁と衝突時の方向列挙
    /// </summary>
    public enum EnDirec
    {
        /// <summary>
        /// Leaves the transform untouched, because SetDirec has no branch for it.
        /// </summary>
        None = 0,
        /// <summary>
        /// Mirrors localScale.x so its sign follows velocity.x.
        /// </summary>
        LR = 1,
        /// <summary>
        /// Mirrors localScale.y so its sign follows velocity.y.
        /// </summary>
        UD = 2,
        /// <summary>
        /// Rotates about z to one of sixteen 22.5-degree steps, using the table built in
        /// SetAngle16Info.
        /// </summary>
        Way16 = 3
    }

    /// <summary>
    /// ヒットエフェクトGameObject
    /// </summary>
    public GameObject efcHit;
    /// <summary>
    /// 移動速度GETter
    /// </summary>
    public Vector2 InitialVelocity { get; private set; }
    /// <summary>
    /// 終了時間
    /// </summary>
    public float timeEnd;
    /// <summary>
    /// 壁と衝突時の方向
    /// </summary>
    public EnDirec direc;
    /// <summary>
    /// true:壁と当たった時終了
    /// </summary>
    public bool wallHit;
    /// <summary>
    /// 削除しない衝突回数(敵を貫通とかしたい場合は変えてください)
    /// </summary>
    public int countNotDelHit;

    /// <summary>
    /// Fetched in Init; its velocity is set there and read each frame by SetDirec.
    /// </summary>
    private Rigidbody2D rigid2D;
    private EfcData efcData;
    /// <summary>終了時間クロック</summary>
    private float timerEnd;
    /// <summary>衝突回数</summary>
    private int countHit;
    /// <summary>
    /// True while the velocity is the reversed InitialVelocity; each SetInvert that runs toggles
    /// it.
    /// </summary>
    private bool flagInvert;
    /// <summary>
    /// Sixteen boundary entries taken from World.TableRound, filled only when direc is Way16.
    /// </summary>
    private List<Vector2> LIST_ANGLE16 = new List<Vector2>();

    /// <summary>
    /// Does nothing once EfcData reports FlagEnd; otherwise ends the effect when the countdown
    /// reaches zero, or else aligns the sprite and counts down by the frame time.
    /// </summary>
    private void Update()
    {
        if (!CheckEndData())
        {
            if (timerEnd <= 0.0f)
            {
                endEffect();
            }
            else
            {
                SetDirec();
                //クロック減少
                timerEnd -= Time.deltaTime;
            }
        }
    }

    //*************************************************************
    //
    //　Publicメソッド
    //
    //*************************************************************
    /// <summary>
    /// 初期化メソッド
    /// </summary>
    public void Init(EfcData.EfcInfo efcInfo, Vector2 velocity, GameObject master)
    {
        rigid2D = this.GetComponent<Rigidbody2D>();
        efcData = this.GetComponent<EfcData>();
        // timerEnd is set only after InitData, because it reads efcData.FlagInfi.
        efcData.InitData(efcInfo, master, timeEnd);
        rigid2D.velocity = velocity;
        // Kept apart from the live velocity so SetInvert can restore or reverse the launch
        // velocity, whatever physics has done to it since.
        InitialVelocity = new Vector2(velocity.x, velocity.y);
        // The owner's tag decides the side: a Player master makes a player effect, any other
        // master an enemy effect.
        if (master.tag == NameTag.Player)
        {
            this.gameObject.tag = NameTag.pEfc;
            this.gameObject.layer = NameLyr.AttckP;
        }
        else
        {
            this.gameObject.tag = NameTag.eEfc;
            this.gameObject.layer = NameLyr.AttckE;
        }
        if (direc == EnDirec.Way16)
        {
            SetAngle16Info();
        }
        // With FlagInfi the countdown starts at float.MaxValue, so Update in practice never ends
        // the effect by time.
        timerEnd = efcData.FlagInfi ? float.MaxValue : timeEnd;
    }

    //*************************************************************
    //
    //　Private,Protectedメソッド
    //
    //*************************************************************
    /// <summary>
    /// 当たり判定メソッド
    /// </summary>
    /// <param name="col">衝突相手</param>
    private void OnCollisionEnter2D(Collision2D col)
    {
        // flagHit means the hit counts; flagNotWall marks a non-target hit (opposing effect,
        // ground or step) that counts only when wallHit is set and spawns no hit effect.
        bool flagHit = false;
        bool flagNotWall = false;
        if (this.gameObject.tag == NameTag.pEfc)
        {
            if (col.gameObject.tag == NameTag.Enemy)
            {
                flagHit    = true;
            }
            else if (col.gameObject.tag == NameTag.eEfc)
            {
                flagNotWall = true;
                flagHit = wallHit;
            }
        }
        else if (this.gameObject.tag == NameTag.eEfc)
        {
            if (col.gameObject.tag == NameTag.Player)
            { 
                flagHit    = true;
            }
            else if (col.gameObject.tag == NameTag.pEfc)
            {
                flagNotWall = true;
                flagHit = wallHit;
            }
        }

        //当たり判定
        if (col.gameObject.tag == NameTag.Ground || col.gameObject.tag == NameTag.StepObj)
        {
            flagNotWall     = true;
            flagHit = wallHit;
        }

        if (flagHit)
        {
            countHit++;
            // With countNotDelHit 0 the first counted hit ends the effect; with 2, hits one and
            // two pass through and the third ends it.
            if (countHit > countNotDelHit)
            {
                endEffect();
            }
            // The hit effect appears only on an opposing character, placed at this effect's
            // position under the same parent.
            if (!flagNotWall)
            {
                GameObject hitEfc = Instantiate(efcHit, transform.parent) as GameObject;
                hitEfc.transform.position = transform.position;
            }
        }
    }

    /// <summary>
    /// Alternates between sending the effect along -InitialVelocity and restoring InitialVelocity,
    /// ignoring the current velocity; with invertAffiliation it also swaps tag and layer between
    /// the player and enemy sides. A finished effect is left alone.
    /// </summary>
    public void SetInvert(bool invertAffiliation)
    {
        if (!CheckEndData())
        {
            if (flagInvert)
            {
                rigid2D.velocity = new Vector2(InitialVelocity.x, InitialVelocity.y);
            }
            else
            {
                rigid2D.velocity = new Vector2(-InitialVelocity.x, -InitialVelocity.y);
            }

            //所属変更
            if (invertAffiliation)
            {
                if( this.gameObject.tag == NameTag.pEfc)
                {
                    this.gameObject.tag = NameTag.eEfc;
                    this.gameObject.layer = NameLyr.AttckE;
                }else if (this.gameObject.tag == NameTag.eEfc)
                {
                    this.gameObject.tag = NameTag.pEfc;
                    this.gameObject.layer = NameLyr.AttckP;
                }
            }
            flagInvert = !flagInvert;
        }
    }


    /// <summary>
    /// Lets other code switch at runtime whether walls and opposing effects count as hits in
    /// OnCollisionEnter2D.
    /// </summary>
    public void SetHitWall(bool _wallHit)
    {
        wallHit = _wallHit;
    }

    /// <summary>
    /// Ending is left to EfcData; Update and SetInvert stop acting once its FlagEnd is true.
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
        // Before Init there is no EfcData, so the effect counts as still running.
        if (efcData != null)
        {
            ret = efcData.FlagEnd;
        }
        return ret;
    }

    /// <summary> 方向設定メソッド </summary>
    private void SetDirec()
    {
        // A zero x velocity counts as positive, so the scale is made positive.
        if (direc == EnDirec.LR)
        {
            if (rigid2D.velocity.x < 0)
            {
                if (transform.localScale.x > 0)
                {
                    transform.localScale = new Vector3(transform.localScale.x * -1.0f
                                                     , transform.localScale.y
                                                     , transform.localScale.z);
                }
            }
            else
            {
                if (transform.localScale.x < 0)
                {
                    transform.localScale = new Vector3(transform.localScale.x * -1.0f
                                                     , transform.localScale.y
                                                     , transform.localScale.z);
                }
            }
        }
        else if (direc == EnDirec.UD)
        {
            if (rigid2D.velocity.y < 0)
            {
                if (transform.localScale.y > 0)
                {
                    transform.localScale = new Vector3(transform.localScale.x
                                                    , transform.localScale.y * -1.0f
                                                    , transform.localScale.z);
                }
            }
            else
            {
                if (transform.localScale.y < 0)
                {
                    transform.localScale = new Vector3(transform.localScale.x
                                                    , transform.localScale.y * -1.0f
                                                    , transform.localScale.z);
                }
            }
        }
        else if (direc == EnDirec.Way16)
        {
            bool  flagX  = false;
            float retVal = 0.0f;
            // The smaller absolute component is divided by the larger, so retVal lies in -1..1
            // with the sign of the smaller component: velocity (4, -2) gives retVal -0.5, matched
            // against y entries; velocity (1, 3) gives 0.333 with flagX set, matched against x
            // entries. A zero velocity gives 0/0, NaN, which matches no entry, so the rotation
            // becomes 0.
            float valX   = Math.Abs(rigid2D.velocity.x);
            float valY   = Math.Abs(rigid2D.velocity.y);
            if (valX > valY)
            {
                retVal = valY / valX;
                if (rigid2D.velocity.y < 0.0f)
                {
                    retVal = -retVal;
                }
            }
            else
            {
                retVal = valX / valY;
                flagX = true;
                if (rigid2D.velocity.x < 0)
                {
                    retVal = -retVal;
                }
            }
            SetAngle16(flagX, retVal);
        }
    }

    private void SetAngle16Info()
    {
        LIST_ANGLE16.Clear();        
        int angle;

        // Entry i is the table value at i*22.5+11.25 degrees truncated to whole degrees (11, 33,
        // 56, 78, ...), the midpoint between rotation steps i and i+1; the largest, for i 15, is
        // 348.
        for (int i=0; i<16; i++)
        {
            //角度計算
            angle = (int)(i * 22.5f + 11.25f);
            if (angle >= 360)
            {
                angle -= 360;
            }
            LIST_ANGLE16.Add(new Vector2(World.TableRound[angle].x, World.TableRound[angle].y));
        }
    }

    /// <summary>
    /// Finds the first step i whose entry and the next bracket valTgt on the chosen component,
    /// inclusive at entry i and exclusive at the next, in either order, and rotates to i*22.5
    /// degrees, so index 4 gives 90 degrees; if nothing brackets it, the rotation is 0.
    /// </summary>
    private void SetAngle16(bool tgtX, float valTgt)
    {
        float angle = 0.0f;

        for (int i = 0; i < 16; i++)
        {
            int num = i + 1;
            // The last entry pairs with entry 1: for i 15, num 16 becomes 1.
            if (num > 15)
            {
                num -= 15;
            }

            // tgtX compares against the x parts of the entries, otherwise the y parts, matching
            // which ratio SetDirec computed.
            if (tgtX)
            {
                if (LIST_ANGLE16[i].x > LIST_ANGLE16[num].x)
                {
                    if ( (LIST_ANGLE16[i].x >= valTgt) 
                      && (valTgt >  LIST_ANGLE16[num].x) )
                    {
                        angle = i;
                        break;
                    }
                }
                else
                {
                    if ( (LIST_ANGLE16[i].x <= valTgt) 
                      && (valTgt <  LIST_ANGLE16[num].x) )
                    {
                        angle = i;
                        break;
                    }
                }
            }
            else
            {
                if (LIST_ANGLE16[i].y > LIST_ANGLE16[num].y)
                {
                    if ( (LIST_ANGLE16[i].y >= valTgt)
                      && (valTgt >  LIST_ANGLE16[num].y) )
                    {
                        angle = i;
                        break;
                    }
                }
                else
                {
                    if ((LIST_ANGLE16[i].y <= valTgt) 
                      && (valTgt <  LIST_ANGLE16[num].y) )
                    {
                        angle = i;
                        break;
                    }
                }
            }
        }
        //角度設定
        transform.rotation = Quaternion.Euler(0.0f, 0.0f, angle * 22.5f);
    }
}
