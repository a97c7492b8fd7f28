/*
 * Builds the attack table for another piece of equipment. GetListAtkInfo returns nine AtkInfo
 * entries, in the order of their labels: ground 1 to 3, aerial 6, ground 4 and 5, aerial 7 and 8,
 * then the 9th. Each entry is a timed list of AtkAction steps with blow-attribute effect spawns,
 * sounds, moves and ground-through switches. Each entry ends with a wait worked out from the TIME
 * constants minus the time already waited. The method only reads the public prefab and sound
 * fields and builds a new list on each call.
 */
using System.Collections.Generic;
using UnityEngine;
using static EfcData;
using static ObjWAtk;

public class EqSY02 : EqInfoBase
{

    /// <summary>
    /// Each strike has a total time and the points inside it where its sound, shot or moves happen.
    /// GetListAtkInfo turns these into step waits by taking differences, for example
    /// TIME_SHOT_ATK11 - TIME_SE_ATK11 = 0.417 - 0.217 = 0.2.
    /// </summary>
    private static readonly float TIME_ATK1 = 0.433f;   //0.15+0.283
    private static readonly float TIME_SHOT_ATK1 = 0.1f;   //3つ出す前に
    private static readonly float TIME_ITV_ATK1 = 0.025f;
    private static readonly float TIME_ATK11 = 0.717f;   //0.3+0.417
    private static readonly float TIME_SE_ATK11 = 0.217f;
    private static readonly float TIME_SHOT_ATK11 = 0.417f;
    private static readonly float TIME_REPOS2_ATK11 = 0.567f;
    private static readonly float TIME_ATK12 = 0.517f;   //0.2+0.317
    /// <summary>
    /// This is zero, so the ground 5 entry's first wait is empty and its sound plays as soon as the
    /// entry starts.
    /// </summary>
    private static readonly float TIME_SE_ATK12 = 0.0f;
    private static readonly float TIME_SHOT_ATK12 = 0.217f;
    private static readonly float TIME_ATK13 = 0.717f;   //0.3+0.417
    private static readonly float TIME_SE_ATK13 = 0.117f;
    private static readonly float TIME_VER1_ATK13 = 0.217f;
    private static readonly float TIME_SHOT_ATK13 = 0.317f;   //0.2+0.117
    private static readonly float TIME_VER2_ATK13 = 0.417f;
    private static readonly float TIME_ATK7 = 0.25f;   //0.1+0.15 =0.25 壁ぶつかるから微調整  WAIT_AFT_BKSTEP込み
    private static readonly float TIME_WAIT_AFT_BKSTEP = 0.05f;   //壁起動直後に無敵になる前に攻撃入力誤爆予防

    /// <summary>
    /// It passes 3 where AtkKey2Info passes NON_FKEY_COMB.
    /// </summary>
    public static readonly AtkKeyInfo AtkKey1Info = new AtkKeyInfo(
        BtnOpes.Manual
        , new List<int> { 0, 0, 1, 1, 2 }
        , 3
        , 7
        );
    public static readonly AtkKeyInfo AtkKey2Info = new AtkKeyInfo(
        BtnOpes.Manual
        , new List<int> { 4, 5, 6 }
        , NON_FKEY_COMB
        , 8
        );

    public GameObject efcWan01;
    public GameObject efcWan02;
    public GameObject efcWan11_12;
    public GameObject efcWan13;
    public GameObject efcWanB;
    public GameObject seSwing3;


    public override List<AtkInfo> GetListAtkInfo()
    {
        List<AtkInfo> list = new List<AtkInfo>();
        AtkInfo aa = new AtkInfo();

        //↓↓↓↓↓↓↓↓↓↓ 地上で1撃目 ↓↓↓↓↓↓↓↓↓↓
        //休憩10 
        aa.ListAction.Add(new AtkAction(10));
        // The first shot comes after 0.1. Three efcWan01 follow 0.025 apart with launch x 4, 4.02
        // and 4.04 and y 15.5, so they fan out only slightly.
        aa.ListAction.Add(new AtkAction(TIME_SHOT_ATK1));//トレール出す前に

        EfcInfo info = new EfcInfo(attribute.blow, ObjShake.Impacts.low, new Vector2(0.1f, 0), 3.3f, StopPwrs.none, false);
        aa.ListAction.Add(new AtkAction(efcWan01, new Vector2(0.5f, -0.3f), info, new Vector2(4, 15.5f)));
        aa.ListAction.Add(new AtkAction(TIME_ITV_ATK1));
        aa.ListAction.Add(new AtkAction(efcWan01, new Vector2(0.5f, -0.3f), info, new Vector2(4.02f, 15.5f)));
        aa.ListAction.Add(new AtkAction(TIME_ITV_ATK1));
        aa.ListAction.Add(new AtkAction(efcWan01, new Vector2(0.5f, -0.3f), info, new Vector2(4.04f, 15.5f)));

        // This subtracts the two intervals already spent: 0.433 - 0.1 - 0.05 = 0.283, so the waits
        // total TIME_ATK1.
        float time_charge = TIME_ATK1 - TIME_SHOT_ATK1 - TIME_ITV_ATK1 * 2;
        //音を聞かせる
        aa.ListAction.Add(new AtkAction(time_charge));
        list.Add(aa);


        //↓↓↓↓↓↓↓↓↓↓ 地上で2撃目 ↓↓↓↓↓↓↓↓↓↓
        aa = new AtkInfo();
        //休憩10 
        aa.ListAction.Add(new AtkAction(10));
        aa.ListAction.Add(new AtkAction(TIME_SHOT_ATK1));
        // This is the same pattern with five shots, a zero EfcInfo vector and a light stop. Launch
        // x alternates around 4: 4, 4.52, 3.54, 5.06, 3.08.
        info = new EfcInfo(attribute.blow, ObjShake.Impacts.low, Vector2.zero, 3.3f, StopPwrs.light, false);
        aa.ListAction.Add(new AtkAction(efcWan01, new Vector2(0.5f, -0.3f), info, new Vector2(4, 15.5f)));
        aa.ListAction.Add(new AtkAction(TIME_ITV_ATK1));
        aa.ListAction.Add(new AtkAction(efcWan01, new Vector2(0.5f, -0.3f), info, new Vector2(4.52f, 15.5f)));
        aa.ListAction.Add(new AtkAction(TIME_ITV_ATK1));
        aa.ListAction.Add(new AtkAction(efcWan01, new Vector2(0.5f, -0.3f), info, new Vector2(3.54f, 15.5f)));
        aa.ListAction.Add(new AtkAction(TIME_ITV_ATK1));
        aa.ListAction.Add(new AtkAction(efcWan01, new Vector2(0.5f, -0.3f), info, new Vector2(5.06f, 15.5f)));
        aa.ListAction.Add(new AtkAction(TIME_ITV_ATK1));
        aa.ListAction.Add(new AtkAction(efcWan01, new Vector2(0.5f, -0.3f), info, new Vector2(3.08f, 15.5f)));
        // With four intervals spent, this is 0.433 - 0.1 - 0.1 = 0.233.
        time_charge = TIME_ATK1 - TIME_SHOT_ATK1 - TIME_ITV_ATK1 * 4;
        //音を聞かせる
        aa.ListAction.Add(new AtkAction(time_charge));
        list.Add(aa);

        //↓↓↓↓↓↓↓↓↓↓ 地上で3撃目 ↓↓↓↓↓↓↓↓↓↓
        aa = new AtkInfo();
        //休憩1
        aa.ListAction.Add(new AtkAction(1));
        aa.ListAction.Add(new AtkAction(TIME_SHOT_ATK1));
        info = new EfcInfo(attribute.blow, ObjShake.Impacts.low, new Vector2(0.1f, 0), 3.3f, StopPwrs.none, false);
        // Most shots come in mirrored pairs with opposite x and no wait between the two, rising
        // from (±2, 10.5) to (±4.5, 16). The ±3 pair alone is split by an interval.
        aa.ListAction.Add(new AtkAction(efcWan01, new Vector2(0.4f, -0.2f), info, new Vector2(2, 10.5f)));
        aa.ListAction.Add(new AtkAction(efcWan01, new Vector2(0.4f, -0.2f), info, new Vector2(-2, 10.5f)));
        aa.ListAction.Add(new AtkAction(TIME_ITV_ATK1));
        aa.ListAction.Add(new AtkAction(efcWan01, new Vector2(0.4f, -0.2f), info, new Vector2(2.5f, 12.5f)));
        aa.ListAction.Add(new AtkAction(efcWan01, new Vector2(0.4f, -0.2f), info, new Vector2(-2.5f, 12.5f)));
        aa.ListAction.Add(new AtkAction(TIME_ITV_ATK1));
        aa.ListAction.Add(new AtkAction(efcWan01, new Vector2(0.4f, -0.2f), info, new Vector2(3, 14f)));
        aa.ListAction.Add(new AtkAction(TIME_ITV_ATK1));
        aa.ListAction.Add(new AtkAction(efcWan01, new Vector2(0.4f, -0.2f), info, new Vector2(-3, 14f)));
        aa.ListAction.Add(new AtkAction(TIME_ITV_ATK1));
        aa.ListAction.Add(new AtkAction(efcWan01, new Vector2(0.4f, -0.2f), info, new Vector2(3.5f, 15f)));
        aa.ListAction.Add(new AtkAction(efcWan01, new Vector2(0.4f, -0.2f), info, new Vector2(-3.5f, 15f)));
        aa.ListAction.Add(new AtkAction(TIME_ITV_ATK1));
        aa.ListAction.Add(new AtkAction(efcWan01, new Vector2(0.4f, -0.2f), info, new Vector2(4, 15.5f)));
        aa.ListAction.Add(new AtkAction(efcWan01, new Vector2(0.4f, -0.2f), info, new Vector2(-4, 15.5f)));
        aa.ListAction.Add(new AtkAction(TIME_ITV_ATK1));
        aa.ListAction.Add(new AtkAction(efcWan01, new Vector2(0.4f, -0.2f), info, new Vector2(4.5f, 16f)));
        aa.ListAction.Add(new AtkAction(efcWan01, new Vector2(0.4f, -0.2f), info, new Vector2(-4.5f, 16f)));
        // This uses the same four-interval formula as the ground 2 entry, giving 0.233.
        time_charge = TIME_ATK1 - TIME_SHOT_ATK1 - TIME_ITV_ATK1 * 4;
        //音を聞かせる
        aa.ListAction.Add(new AtkAction(time_charge));
        list.Add(aa);

        //↓↓↓↓↓↓↓↓↓↓ 空中6撃目 ↓↓↓↓↓↓↓↓↓↓
        aa = new AtkInfo();
        //休憩10 
        aa.ListAction.Add(new AtkAction(10));
        aa.ListAction.Add(new AtkAction(TIME_SHOT_ATK1));
        info = new EfcInfo(attribute.blow, ObjShake.Impacts.low, new Vector2(0, 0), 2, StopPwrs.none, false);
        // Two efcWan02 spawn together with the same offset, info and launch vector (10.5, -0.1).
        // The last wait is 0.433 - 0.1 = 0.333.
        aa.ListAction.Add(new AtkAction(efcWan02, new Vector2(0.5f, -0.3f), info, new Vector2(10.5f, -0.1f)));
        aa.ListAction.Add(new AtkAction(efcWan02, new Vector2(0.5f, -0.3f), info, new Vector2(10.5f, -0.1f)));
        time_charge = TIME_ATK1 - TIME_SHOT_ATK1;

        //音を聞かせる
        aa.ListAction.Add(new AtkAction(time_charge));
        list.Add(aa);

        //↓↓↓↓↓↓↓↓↓↓ 地上で4撃目 ↓↓↓↓↓↓↓↓↓↓
        aa = new AtkInfo();
        //地上で初段から派生した場合の攻撃に切り替え
        aa.SetFlagWaitChainAnm();
        //休憩11
        aa.ListAction.Add(new AtkAction(11));
        //音を聞かせる
        aa.ListAction.Add(new AtkAction(TIME_SE_ATK11));
        // Only this entry and the next call SetFlagWaitChainAnm. The sound plays after
        // TIME_SE_ATK11 (0.217).
        aa.ListAction.Add(new AtkAction(seSwing3));
        //カメラをちょっと止める
        aa.ListAction.Add(new AtkAction(0.2f, Kinds.waitCmr));
        // The camera action is given 0.2; this plain wait of 0.417 - 0.217 = 0.2 leads up to the
        // shot.
        aa.ListAction.Add(new AtkAction(TIME_SHOT_ATK11 - TIME_SE_ATK11));
        //ちょっと進んで
        aa.ListAction.Add(new AtkAction(new Vector2(0.1f, 0f), Kinds.setPos));
        // This strike has mid impact, heavy stop and value 25. The ground 5 entry uses the same
        // effect and offset with value 15.
        info = new EfcInfo(attribute.blow, ObjShake.Impacts.mid, new Vector2(2.5f, 0), 25, StopPwrs.heavy, false);
        aa.ListAction.Add(new AtkAction(efcWan11_12, new Vector2(1.05f, -0.8f), info));
        //TIME_REPOS2_ATK11経過してるので差分っていくかない。
        aa.ListAction.Add(new AtkAction(TIME_REPOS2_ATK11 - TIME_SHOT_ATK11));
        //ちょっと戻れ
        aa.ListAction.Add(new AtkAction(new Vector2(0.1f, 0), Kinds.setPos));
        // The plain waits are 0.217 + 0.2 + 0.15 + 0.15 = 0.717, matching TIME_ATK11. Both setPos
        // actions pass (0.1, 0).
        time_charge = TIME_ATK11 - TIME_REPOS2_ATK11;
        aa.ListAction.Add(new AtkAction(time_charge));
        list.Add(aa);


        //↓↓↓↓↓↓↓↓↓↓ 地上で5撃目 ↓↓↓↓↓↓↓↓↓↓
        aa = new AtkInfo();
        //地上で1段追えらた場合の攻撃に切り替え
        aa.SetFlagWaitChainAnm();
        //休憩12
        aa.ListAction.Add(new AtkAction(12));
        aa.ListAction.Add(new AtkAction(TIME_SE_ATK12)); //音を聞かせる
        aa.ListAction.Add(new AtkAction(seSwing3)); //音を聞かせる
        // The shot waits 0.217 - 0 = 0.217, and the last wait is 0.517 - 0.217 = 0.3.
        aa.ListAction.Add(new AtkAction(TIME_SHOT_ATK12 - TIME_SE_ATK12));
        info = new EfcInfo(attribute.blow, ObjShake.Impacts.mid, new Vector2(2.5f, 0), 15, StopPwrs.heavy, false);
        aa.ListAction.Add(new AtkAction(efcWan11_12, new Vector2(1.05f, -0.8f), info));
        time_charge = TIME_ATK12 - TIME_SHOT_ATK12;

        aa.ListAction.Add(new AtkAction(time_charge));
        list.Add(aa);


        //↓↓↓↓↓↓↓↓↓↓ 空中7撃目 ↓↓↓↓↓↓↓↓↓↓
        aa = new AtkInfo();
        //休憩13
        aa.ListAction.Add(new AtkAction(13));
        aa.ListAction.Add(new AtkAction(TIME_SE_ATK13)); //音を聞かせる
        aa.ListAction.Add(new AtkAction(seSwing3)); //音を聞かせる
        // The through state is switched on here and off again at the end of this entry, after the
        // Vector2.zero move.
        aa.ListAction.Add(new AtkAction(State.through, true)); //地面貫通：起動
        //ちょっと上に上がって
        aa.ListAction.Add(new AtkAction(TIME_VER1_ATK13 - TIME_SE_ATK13));
        aa.ListAction.Add(new AtkAction(new Vector2(5, 0), Kinds.move));
        // The plain waits run 0.117, then 0.1, 0.1 and 0.1, then 0.717 - 0.417 = 0.3, a total of
        // 0.717.
        aa.ListAction.Add(new AtkAction(TIME_SHOT_ATK13 - TIME_VER1_ATK13));
        // This is the only strike in this file with high impact. It has vector (4, -1) and value
        // 50.
        info = new EfcInfo(attribute.blow, ObjShake.Impacts.high, new Vector2(4, -1), 50, StopPwrs.heavy, false);
        aa.ListAction.Add(new AtkAction(efcWan13, new Vector2(1.05f, -0.3f), info));
        //ちょっと下に降りてから
        aa.ListAction.Add(new AtkAction(TIME_VER2_ATK13 - TIME_SHOT_ATK13));
        aa.ListAction.Add(new AtkAction(Vector2.zero, Kinds.move));
        aa.ListAction.Add(new AtkAction(State.through, false)); //地面貫通：解除
        time_charge = TIME_ATK13 - TIME_VER2_ATK13;

        aa.ListAction.Add(new AtkAction(time_charge));
        list.Add(aa);


        //↓↓↓↓↓↓↓↓↓↓ 空中8撃目 ↓↓↓↓↓↓↓↓↓↓
        aa = new AtkInfo();
        // An integer 170 action comes first, then a (-11, 0) move. After that, three efcWan01
        // spawn 0.025 apart, all with launch (0.5, 15.5).
        aa.ListAction.Add(new AtkAction(170));
        aa.ListAction.Add(new AtkAction(new Vector2(-11, 0), Kinds.move));

        info = new EfcInfo(attribute.blow, ObjShake.Impacts.low, new Vector2(0.1f, 0), 3.3f, StopPwrs.none, false);
        aa.ListAction.Add(new AtkAction(efcWan01, new Vector2(0.5f, -0.3f), info, new Vector2(0.5f, 15.5f)));
        aa.ListAction.Add(new AtkAction(TIME_ITV_ATK1));
        aa.ListAction.Add(new AtkAction(efcWan01, new Vector2(0.5f, -0.3f), info, new Vector2(0.5f, 15.5f)));
        aa.ListAction.Add(new AtkAction(TIME_ITV_ATK1));
        aa.ListAction.Add(new AtkAction(efcWan01, new Vector2(0.5f, -0.3f), info, new Vector2(0.5f, 15.5f)));

        aa.ListAction.Add(new AtkAction(State.through, true)); //地面貫通：起動
        // This wait is 0.25 - 3 × 0.025 = 0.175 with through on. Then through is switched off and
        // TIME_WAIT_AFT_BKSTEP (0.05) is the last wait.
        aa.ListAction.Add(new AtkAction(TIME_ATK7 - TIME_ITV_ATK1 * 3));
        aa.ListAction.Add(new AtkAction(State.through, false)); //地面貫通：解除
        aa.ListAction.Add(new AtkAction(TIME_WAIT_AFT_BKSTEP));
        list.Add(aa);


        //↓↓↓↓↓↓↓↓↓↓ 次進行方向に飛ぶ9撃目 ↓↓↓↓↓↓↓↓↓↓
        aa = new AtkInfo();
        //スタティックな攻撃なので地面につけてから攻撃
        aa.ListAction.Add(new AtkAction(10));
        aa.ListAction.Add(new AtkAction(TIME_SHOT_ATK1));
        info = new EfcInfo(attribute.blow, ObjShake.Impacts.mid, new Vector2(0, 0), 15, StopPwrs.heavy, false);
        // efcWanB fires at 0.1 with the same (10.5, -0.1) launch as the aerial 6 entry, but with
        // mid impact and heavy stop. Its sound is added after the shot, and the last wait is
        // 0.333.
        aa.ListAction.Add(new AtkAction(efcWanB, new Vector2(0.5f, -0.3f), info, new Vector2(10.5f, -0.1f)));
        aa.ListAction.Add(new AtkAction(seSwing3));    //音を聞かせる
        time_charge = TIME_ATK1 - TIME_SHOT_ATK1;

        aa.ListAction.Add(new AtkAction(time_charge));
        list.Add(aa);

        return list;
    }
}
