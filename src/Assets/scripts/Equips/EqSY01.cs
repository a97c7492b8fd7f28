/*
 * Builds the attack table for one piece of equipment. GetListAtkInfo returns five AtkInfo entries
 * in a fixed order, and each entry is an ordered list of AtkAction steps: integer-coded actions,
 * waits, sound objects, cold-attribute effect spawns, moves, and cancel and barrier switches. The
 * float waits in each entry add up to that entry's TIME_ATK constant. GetListAtkInfo first calls
 * SetPictInfo, so the two PictInfo fields are set before the fourth entry passes them in. The two
 * static AtkKeyInfo tables are shared by every instance of the class.
 */
using System.Collections.Generic;
using UnityEngine;
using static EfcData;
using static ObjWAtk;

public class EqSY01 : EqInfoBase
{
    /// <summary>
    /// The entries below turn these totals into step waits by subtracting the time already spent,
    /// so changing a total changes only the last wait of its entry.
    /// </summary>
    private static readonly float TIME_ATK1 = 0.350f;   //0.1+0.25
    private static readonly float TIME_ATK2 = 0.433f;   //0.15+0.283
    private static readonly float TIME_ATK3 = 0.417f;   //0.15+0.267
    private static readonly float TIME_ATK5 = 0.417f;//0.15+0.267
    private static readonly float TIME_GRD_ATK5 = 0.1f;
    private static readonly float TIME_SHOT_ATK5 = 0.075f;
    private static readonly float TIME_ATK4 = 0.717f;
    private static readonly float TIME_SHOT_ATK4 = 0.35f;
    private static readonly float TIME_PICT_ATK4 = 0.1f;

    /// <summary>
    /// These are the horizontal and vertical variants passed with efcGain01 in the fourth entry;
    /// SetPictInfo sets them to differ only in the second Init argument, -20 versus 70.
    /// </summary>
    PictData.PictInfo PI_GAIN01_H = new PictData.PictInfo();
    PictData.PictInfo PI_GAIN01_V = new PictData.PictInfo();

    public static readonly AtkKeyInfo AtkKey1Info = new AtkKeyInfo(
        BtnOpes.Manual
        , new List<int> { 0, 0, 1 }
        , NON_FKEY_COMB
        , 4
        );
    public static readonly AtkKeyInfo AtkKey2Info = new AtkKeyInfo(
        BtnOpes.Manual
        , new List<int> { 2, 3, 3, 3 }
        , NON_FKEY_COMB
        , 3
        );

    public GameObject efcIce01;
    public GameObject efcIce02P;
    public GameObject efcTrr;
    public GameObject seSwing1;
    public GameObject seSwing2;
    public GameObject seClothOn;
    public GameObject seIceberg;
    public GameObject efcGain01;

    public override List<AtkInfo> GetListAtkInfo()
    {
        // This call must come before the fourth entry below, which passes PI_GAIN01_H and
        // PI_GAIN01_V into its actions.
        SetPictInfo();
        List<AtkInfo> list = new List<AtkInfo>();
        var aa = new AtkInfo();
        //--予備動作
        aa.ListAction.Add(new AtkAction(0));

        //--バースト
        EfcInfo info = new EfcInfo(attribute.cold, ObjShake.Impacts.low, new Vector2(0.05f, 0), 10, StopPwrs.light, true);
        // The effect spawns at offset (1.5, -0.3). The second entry reuses this effect and offset
        // with a larger vector (3, 0) and value 20.
        aa.ListAction.Add(new AtkAction(efcIce01, new Vector2(1.5f, -0.3f), info));

        aa.ListAction.Add(new AtkAction(seSwing1));

        //音を聞かせる
        aa.ListAction.Add(new AtkAction(TIME_ATK1));
        list.Add(aa);


        //↓↓↓↓↓↓↓↓↓↓ 2撃目 ↓↓↓↓↓↓↓↓↓↓
        aa = new AtkInfo();
        aa.ListAction.Add(new AtkAction(1));
        // Only the second entry adds a move, (3, 0.5), before its burst.
        aa.ListAction.Add(new AtkAction(new Vector2(3, 0.5f), Kinds.move));
        //--バースト
        info = new EfcInfo(attribute.cold, ObjShake.Impacts.low, new Vector2(3f, 0), 20, StopPwrs.light, true);
        aa.ListAction.Add(new AtkAction(efcIce01, new Vector2(1.5f, -0.3f), info));

        aa.ListAction.Add(new AtkAction(seSwing2));

        //音を聞かせる
        aa.ListAction.Add(new AtkAction(TIME_ATK2));
        list.Add(aa);


        //↓↓↓↓↓↓↓↓↓↓ 3撃目 ↓↓↓↓↓↓↓↓↓↓
        aa = new AtkInfo();
        //--予備動作
        aa.ListAction.Add(new AtkAction(2));
        aa.ListAction.Add(new AtkAction(seClothOn));
        // The third entry spawns no effect; its only work is an AtkActionInspi using DecKeisu with
        // the values 3 and 1.5.
        aa.ListAction.Add(new AtkAction(new AtkActionInspi( AtkActionInspi.Works.DecKeisu, 3, 1.5f)));
        //音を聞かせる
        aa.ListAction.Add(new AtkAction(TIME_ATK3));
        list.Add(aa);


        //↓↓↓↓↓↓↓↓↓↓ 4撃目 ↓↓↓↓↓↓↓↓↓↓
        aa = new AtkInfo();
        //--予備動作
        aa.ListAction.Add(new AtkAction(3));
        //--キャンセル可能
        aa.ListAction.Add(new AtkAction(StateCancels.Possible));

        // The waits before the first iceberg add up to TIME_SHOT_ATK4. They are 0.1 here, 0.15
        // between the two gain effects, 0.35 - 0.1 - 0.15 - 0.05 = 0.05 after them, and 0.05 after
        // cancelling is closed.
        aa.ListAction.Add(new AtkAction(TIME_PICT_ATK4));
        //右
        aa.ListAction.Add(new AtkAction(efcGain01, PI_GAIN01_H));
        aa.ListAction.Add(new AtkAction(0.15f));
        //縦
        aa.ListAction.Add(new AtkAction(efcGain01, PI_GAIN01_V));
        aa.ListAction.Add(new AtkAction(TIME_SHOT_ATK4 - TIME_PICT_ATK4 - 0.15f - 0.05f));

        // This closes the cancel window opened at the start of the entry, so the window covers
        // both gain effects.
        aa.ListAction.Add(new AtkAction(StateCancels.None));

        aa.ListAction.Add(new AtkAction(0.05f));

        //--バースト
        //--氷山大
        aa.ListAction.Add(new AtkAction(seIceberg));
        // The first two icebergs share this info instance; the finale gets a new one with mid
        // impact and heavy stop.
        info = new EfcInfo(attribute.cold, ObjShake.Impacts.low, new Vector2(4f, 0), 8, StopPwrs.light, false);
        aa.ListAction.Add(new AtkAction(efcIce02P, new Vector2(1.4f, -0.55f), info));

        aa.ListAction.Add(new AtkAction(0.05f));

        aa.ListAction.Add(new AtkAction(seIceberg));
        aa.ListAction.Add(new AtkAction(efcIce02P, new Vector2(2.6f, -0.55f), info));

        aa.ListAction.Add(new AtkAction(0.05f));
        //--フィナーレ
        aa.ListAction.Add(new AtkAction(seIceberg));
        info = new EfcInfo(attribute.cold, ObjShake.Impacts.mid, new Vector2(1f, 0), 16, StopPwrs.heavy, false);
        // The finale sits at x 3.8000002, 1.2 past the second iceberg as the second is past the
        // first. The last wait is 0.717 - 0.35 - 0.1 = 0.267, so the entry totals TIME_ATK4.
        aa.ListAction.Add(new AtkAction(efcIce02P, new Vector2(3.8000002f, -0.55f), info));
        //音を聞かせる
        //TIME_SHOT_ATK4 分経過してるのでさらに足りない分待つ
        aa.ListAction.Add(new AtkAction(TIME_ATK4 - TIME_SHOT_ATK4 - 0.1f));
        list.Add(aa);


        //↓↓↓↓↓↓↓↓↓↓ 空中で5撃目 ↓↓↓↓↓↓↓↓↓↓
        aa = new AtkInfo();
        //--予備動作
        aa.ListAction.Add(new AtkAction(50));
        //--バースト
        //--飛び道具

        //TIME_SHOT_ATK5 経過するまで待ってから
        aa.ListAction.Add(new AtkAction(TIME_SHOT_ATK5));
        info = new EfcInfo(attribute.cold, ObjShake.Impacts.low, new Vector2(0.4f, 0), 17, StopPwrs.light, false);
        // The shot fires at TIME_SHOT_ATK5 (0.075) and is the only spawn in this file with a
        // fourth argument, (7.8, 0). The next wait of 0.025 brings the time to TIME_GRD_ATK5.
        aa.ListAction.Add(new AtkAction(efcTrr, new Vector2(0.55f, -0.4f), info, new Vector2(7.8f, 0)));
        //TIME_GRD_ATK5 経過するまで
        aa.ListAction.Add(new AtkAction(TIME_GRD_ATK5 - TIME_SHOT_ATK5));

        //--TIME_GRD_ATK5からTIME_ATK5までバリア貼る
        //音を聞かせる
        aa.ListAction.Add(new AtkAction(State.barrier, true));
        // The barrier stays on for 0.1 between the true and false switches. The last wait is 0.417
        // - 0.1 - 0.1 = 0.217, so the entry totals TIME_ATK5.
        aa.ListAction.Add(new AtkAction(0.1f));
        aa.ListAction.Add(new AtkAction(State.barrier, false));
        aa.ListAction.Add(new AtkAction(TIME_ATK5 - TIME_GRD_ATK5 - 0.1f));

        list.Add(aa);

        return list;
    }


    //ここはバースト参照してくれない。
    void SetPictInfo()
    {
        // Both share position (0.2, -0.6) and value 0.15. Init runs on every GetListAtkInfo call,
        // so repeated calls rewrite the same two fields.
        PI_GAIN01_H.Init(new Vector2(0.2f, -0.6f), -20, 0.15f, true);
        PI_GAIN01_V.Init(new Vector2(0.2f, -0.6f), 70, 0.15f, true);

    }
}
