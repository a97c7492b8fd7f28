/*
 * Finds the player by tag and measures the horizontal offset, refreshing in Update and again
 * inside each query. From that it answers range, front or back, and facing questions, and can turn
 * this object. Without a player, Distance is float.MaxValue and the range and facing checks return
 * false.
 */
using UnityEngine;

//プレイヤー探索
public class ObjPLSeek : MonoBehaviour
{
    //プレイヤーまでの横の距離
    public float Distance { get; private set; }

    private ObjData objData;
    private GameObject goPL;
    //プレイヤーまでの横の差（右が正）
    private float diffX;

    void Update()
    {
        SeekPL();
    }

    //プレイヤーを探して距離を更新する いなければfalse
    private bool SeekPL()
    {
        if (objData == null)
            objData = GetComponent<ObjData>();
        if (goPL == null)
            goPL = GameObject.FindGameObjectWithTag(NameTag.Player);
        if (goPL == null)
        {
            Distance = float.MaxValue;
            return false;
        }
        diffX = goPL.transform.position.x - transform.position.x;
        Distance = Mathf.Abs(diffX);
        return true;
    }

    //プレイヤーが前にいるか
    private bool CheckFront()
    {
        // A diffX of 0 counts as in front.
        return diffX * objData.FlagLR >= 0f;
    }

    //壁際に近いか（壁は画面の端 -SIZE_HALFMAP と AreaRangeMax+SIZE_HALFMAP、その1/4画面以内）
    public bool CheckCTW(float x)
    {
        // The threshold lies half of SIZE_HALFMAP beyond each end of the 0 to AreaRangeMax span.
        return x < -World.SIZE_HALFMAP / 2f || x > World.AreaRangeMax + World.SIZE_HALFMAP / 2f;
    }

    //カメラが追える範囲の外に出ているか
    public bool CheckOOO(float x)
    {
        return x < 0f || x > World.AreaRangeMax;
    }

    //前後を問わず範囲内にいるか
    public bool CheckInRange(float range)
    {
        return SeekPL() && Distance <= range;
    }

    //プレイヤーかその攻撃が範囲内にあるか
    public bool CheckInRangePLEfc(float range)
    {
        if (!SeekPL())
            return false;
        if (Distance <= range)
            return true;

        //攻撃はプレイヤーと同じ親の下に作られる
        if (goPL.transform.parent != null)
        {
            // Siblings tagged as player attacks count by horizontal distance only.
            foreach (Transform tf in goPL.transform.parent)
            {
                if (tf.gameObject.tag == NameTag.pEfc && Mathf.Abs(tf.position.x - transform.position.x) <= range)
                    return true;
            }
        }
        return false;
    }

    //範囲外にいるか
    public bool CheckOutRange(float range)
    {
        return SeekPL() && Distance > range;
    }

    //前にいるか（距離を問わず）
    public bool CheckPlayerFind()
    {
        return SeekPL() && CheckFront();
    }

    //前の範囲内にいるか
    public bool CheckPlayerFind(float range)
    {
        // With a behind range of 0, a player behind counts only at distance 0.
        return CheckPlayerFind(range, 0f);
    }

    //前rangeF、後ろrangeBの範囲内にいるか
    public bool CheckPlayerFind(float rangeF, float rangeB)
    {
        if (!SeekPL())
            return false;
        return Distance <= (CheckFront() ? rangeF : rangeB);
    }

    //プレイヤーがこちらを向いているか
    public bool CheckPlayerFindMe()
    {
        // For example, a player to the right (diffX 2) facing left (-1) gives -2 ≤ 0, so the
        // player faces this object; a product of 0 also counts.
        return SeekPL() && diffX * goPL.GetComponent<ObjData>().FlagLR <= 0f;
    }

    //前rangeF、後ろrangeBの範囲の外にいるか
    public bool CheckPlayerFindOut(float rangeF, float rangeB)
    {
        return SeekPL() && !CheckPlayerFind(rangeF, rangeB);
    }

    //向かい合っているか
    public bool CheckPlayerMeet()
    {
        return CheckPlayerFind() && CheckPlayerFindMe();
    }

    public Vector2 GetPLPos()
    {
        SeekPL();
        return goPL == null ? Vector2.zero : (Vector2)goPL.transform.position;
    }

    public BasePECtrl.States GetPLState()
    {
        // None equals Normal, so a missing player reads as Normal.
        return SeekPL() ? goPL.GetComponent<PlayerCtrl>().State : BasePECtrl.States.None;
    }

    public Transform GetPlayerTF()
    {
        SeekPL();
        return goPL == null ? null : goPL.transform;
    }

    //プレイヤーの方を向く
    public void OrientedPlayer()
    {
        // A player at the same x is skipped, so no turn happens.
        if (SeekPL() && diffX != 0f && !CheckFront())
            objData.SetTurn();
    }

    //プレイヤーに背を向ける
    public void OrientedPlayerRe()
    {
        if (SeekPL() && diffX != 0f && CheckFront())
            objData.SetTurn();
    }
}
