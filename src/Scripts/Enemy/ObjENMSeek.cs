/*
 * Answers queries about other enemies in the area using a list built by Init, skipping any entry
 * whose FlagOnDnfNow is set. Front and back are measured through ObjData.FlagLR.
 */
using System.Collections.Generic;
using UnityEngine;

//エリア内のほかの敵の探索
public class ObjENMSeek : MonoBehaviour
{
    private ObjData objData;
    //自分以外の敵
    private List<AreaEnmInfo> listEnm = new List<AreaEnmInfo>();

    //エリアの敵を集める（配置直後の位置で自分を除く）
    public void Init()
    {
        objData = GetComponent<ObjData>();
        listEnm.Clear();
        foreach (AreaEnmInfo info in AreaEnms.ListAEI)
        {
            // Self is excluded by exact position match, so Init must run before this object moves;
            // another enemy at the very same spot is dropped too.
            if (info.Pos != (Vector2)transform.position)
                listEnm.Add(info);
        }
    }

    //前方range内に敵がいるか flagがtrueならすり抜け中の敵は除く
    public bool CheckEnmFront(float range, bool flag)
    {
        foreach (AreaEnmInfo info in listEnm)
        {
            if (info.FlagOnDnfNow || (flag && info.CheckThroughNow()))
                continue;
            // For example, facing left (-1) at x 5 with an enemy at x 3 gives (3-5)*-1 = 2, which
            // counts as ahead within range 2.
            float diffX = (info.Pos.x - transform.position.x) * objData.FlagLR;
            if (diffX >= 0f && diffX <= range)
                return true;
        }
        return false;
    }

    //前rangeF、後ろrangeBの範囲内に敵がいるか
    public bool CheckEnmRange(float rangeF, float rangeB)
    {
        foreach (AreaEnmInfo info in listEnm)
        {
            if (info.FlagOnDnfNow)
                continue;
            float diffX = (info.Pos.x - transform.position.x) * objData.FlagLR;
            // Enemies ahead are tested against rangeF and those behind against rangeB; a
            // difference of exactly 0 counts as ahead.
            if (diffX >= 0f ? diffX <= rangeF : -diffX <= rangeB)
                return true;
        }
        return false;
    }

    //一番近い敵との距離（x, y それぞれの差）
    public Vector2 GetPosCompNear()
    {
        Vector2 near = new Vector2(float.MaxValue, float.MaxValue);
        foreach (AreaEnmInfo info in listEnm)
        {
            if (info.FlagOnDnfNow)
                continue;
            Vector2 comp = info.GetPosComp(transform.position);
            // Only x differences are compared; with no candidates the result stays at
            // float.MaxValue on both axes.
            if (comp.x < near.x)
                near = comp;
        }
        return near;
    }
}
