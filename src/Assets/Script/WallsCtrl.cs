/*
 * Configures the area's boundary walls for an area encounter type. SetAreaWalls chooses which of
 * the floor, ceiling and side walls and the fall line are active, places the floor and fall line
 * at their heights, and publishes the low-fall-line and ground-off states to World and GameInfo.
 * SetPosXWallR moves the right wall separately.
 */
using UnityEngine;

/// <summary>
/// 壁制御
/// </summary>
public class WallsCtrl : MonoBehaviour
{
    /// <summary>
    /// The floor sits at −3.15 normally or −2.28 when raised, and the fall line sits at −2.35
    /// normally or −2.65 when lowered.
    /// </summary>
    private static readonly float POSY_GND_NORMAL = -3.15f;
    private static readonly float POSY_GND_UP = -2.28f;

    private static readonly float POSY_DNF_NORMAL = -2.35f;
    private static readonly float POSY_DNF_LOW = -2.65f;

    public GameObject WallB;                    // オブジェクト 壁B
    public GameObject WallT;                    // オブジェクト 壁T
    public GameObject WallR;                    // オブジェクト 壁R
    public GameObject WallL;                    // オブジェクト 壁L
    public GameObject DNFLine;                  // オブジェクト 落下ライン

    /// <summary>
    /// エリアエンカウントごとの壁挙動
    /// </summary>
    /// <param name="kind">エリアエンカウントの種類</param>
    public void SetAreaWalls(AreaCtrlProc.AreaEncKinds kind)
    {
        // Defaults are applied for every kind, so each call resets the floor and fall line heights
        // to normal unless that kind overrides them.
        bool flagGndOff = false;
        float posY = POSY_GND_NORMAL;
        float posYDL = POSY_DNF_NORMAL;

        //デフォルト
        if (kind == AreaCtrlProc.AreaEncKinds.normal)
        {
            WallB.SetActive(true);          //床
            WallT.SetActive(true);          //天井
            WallR.SetActive(true);          //壁
            WallL.SetActive(true);          //壁
            DNFLine.SetActive(true);        // 落下ライン
        }
        else if (kind == AreaCtrlProc.AreaEncKinds.offAll)
        {
            WallB.SetActive(false);
            WallT.SetActive(false);
            WallR.SetActive(false);
            WallL.SetActive(false);
            DNFLine.SetActive(false);
            flagGndOff = true;
        }
        else if (kind == AreaCtrlProc.AreaEncKinds.offGnd)
        {
            WallB.SetActive(false);
            WallT.SetActive(true);
            WallR.SetActive(true);
            WallL.SetActive(true);
            DNFLine.SetActive(true);
            flagGndOff = true;
        }
        else if (kind == AreaCtrlProc.AreaEncKinds.upGnd)
        {
            WallB.SetActive(true);
            WallT.SetActive(true);
            WallR.SetActive(true);
            WallL.SetActive(true);
            DNFLine.SetActive(true);
            posY = POSY_GND_UP;
        }
        else if (kind == AreaCtrlProc.AreaEncKinds.lowDNF)
        {
            WallB.SetActive(true);
            WallT.SetActive(true);
            WallR.SetActive(true);
            WallL.SetActive(true);
            DNFLine.SetActive(true);
            posYDL = POSY_DNF_LOW;
        }

        //床位置を指定する
        WallB.transform.position =
            new Vector3(WallB.transform.position.x, posY, WallB.transform.position.z);
        // Both heights are written even when their objects were just deactivated, and for kinds
        // not listed above, which leave active states unchanged.
        DNFLine.transform.position =
            new Vector3(DNFLine.transform.position.x, posYDL, DNFLine.transform.position.z);

        // Passes true only for lowDNF, the one kind that assigns POSY_DNF_LOW.
        World.SetPosNowDNFY(posYDL == POSY_DNF_LOW);

        // True for offAll and offGnd, the two kinds that deactivate the floor.
        GameInfo.FlagGroundOff = flagGndOff;
    }

    /// <summary>
    /// 右壁のX座標を指定する
    /// </summary>
    /// <param name="posX">X座標</param>
    public void SetPosXWallR(float posX)
    {
        WallR.transform.position =
            new Vector3(posX, WallR.transform.position.y, WallR.transform.position.z);
    }
}
