/*
 * Builds the eight attack definitions for this equipment and returns them to the caller as one
 * ordered list of ObjWAtk.AtkInfo. Each entry is a script of AtkAction steps that ObjWAtk runs in
 * order. The steps include integer codes, float time steps, effect and picture spawns, sound
 * objects, cancel and barrier state switches, and AtkActionInspi values. GetListAtkInfo calls
 * SetPictInfo first, so the six PictInfo fields hold their offsets, angles and times before any
 * picture step is built. EqSYCtrlProc reads the two static AtkKeyInfo values, appends this list to
 * ObjWAtk.ListAtkInfo and gives both key infos the index where the block starts.
 */
using UnityEngine;

//========================================================================
// [Equipment]境鏡
// EqSY11.cs
//========================================================================
public class EqSY11 : EqInfoBase
{
    /// <summary>
    /// Total length of 通常1: its two float steps, TIME_ATK1 - 0.1 and 0.1, add back up to 0.417.
    /// </summary>
    private static readonly float TIME_ATK1 = 0.417f;

    /// <summary>
    /// Timing marks for 通常2a in the same units as the float steps. The beam picture starts at
    /// TIME_PICT_ATK2 (0.267) and the first explosion at TIME_SHOT_ATK2 (0.276), so the step
    /// between them is 0.009.
    /// </summary>
    private static readonly float TIME_ATK2 = 0.767f;
    private static readonly float TIME_PICT_ATK2 = 0.267f;
    private static readonly float TIME_SHOT_ATK2 = 0.276f;

    /// <summary>
    /// For 通常2b, the 0.15 and TIME_SHOT_ATK3 - 0.15 steps place the seed shot at 0.35. The closing
    /// TIME_ATK3 - TIME_SHOT_ATK3 step (0.333) brings the total to 0.683.
    /// </summary>
    private static readonly float TIME_ATK3 = 0.683f;
    private static readonly float TIME_SHOT_ATK3 = 0.35f;

    /// <summary>
    /// Shared by 通常3a and 通常3b. TIME_GRD_ATK4 (6/60 = 0.1) is when the barrier state turns on, and
    /// it turns off 0.1 later. That leaves 0.417 - 0.1 - 0.1 = 0.217 before the flower spawn.
    /// </summary>
    private static readonly float TIME_ATK4 = 0.417f;
    private static readonly float TIME_GRD_ATK4 = 6 / 60f;

    /// <summary>
    /// Length of F3a, 42/60 = 0.7; its float steps 0.3 + 0.05 + 0.25 + (0.7 - 0.6) sum to exactly
    /// this.
    /// </summary>
    private static readonly float TIME_ATK5 = 42 / 60f;
    
    /// <summary>
    /// Configured by SetPictInfo. The H/V pair and the HF/VF pair differ only in vertical offset
    /// (-0.4 against 1.3). Each pair is shown one after the other at angles -20 and then 70.
    /// </summary>
    private PictData.PictInfo PI_GAIN01_H = new PictData.PictInfo();
    private PictData.PictInfo PI_GAIN01_V = new PictData.PictInfo();
    private PictData.PictInfo PI_GAIN01_HF = new PictData.PictInfo();
    private PictData.PictInfo PI_GAIN01_VF = new PictData.PictInfo();
    private PictData.PictInfo PI_BEAM = new PictData.PictInfo();
    private PictData.PictInfo PI_GRASS = new PictData.PictInfo();

    /// <summary>
    /// Key tables read by EqSYCtrlProc.SetListAKeyInfo. The integer arguments go to AtkKeyInfo as
    /// they stand. EqSYCtrlProc later calls SetIndexASM on both with the start of this class's
    /// block in ObjWAtk.ListAtkInfo.
    /// </summary>
    public static readonly EqInfoBase.AtkKeyInfo AtkKey1Info = new EqInfoBase.AtkKeyInfo(
        (EqInfoBase.BtnOpes)2, new System.Collections.Generic.List<int> { 0, 1 }, 2, 6);
    public static readonly EqInfoBase.AtkKeyInfo AtkKey2Info = new EqInfoBase.AtkKeyInfo(
        (EqInfoBase.BtnOpes)2, new System.Collections.Generic.List<int> { 3, 4 }, 5, 7);

    /// <summary>
    /// Scene objects referenced by the action steps. efcExp02, efcTane and the two flower effects
    /// are spawned with an EfcInfo, while efcGain01, pictFBesm and pictGrass are paired with a
    /// PictInfo. seSwing1 and seSwing2 are passed alone.
    /// </summary>
    public GameObject efcExp02;
    public GameObject efcTane;
    public GameObject efcHanaR;
    public GameObject efcHanaB;

    public GameObject seSwing1;
    public GameObject seSwing2;
    public GameObject efcGain01;
    public GameObject pictFBesm;
    public GameObject pictGrass;

    /// <summary>
    /// EqSYCtrlProc appends these entries in the order returned here. It adds their count to its
    /// running start index, so adding or removing an entry changes where this block ends in
    /// ObjWAtk.ListAtkInfo.
    /// </summary>
    override public System.Collections.Generic.List<ObjWAtk.AtkInfo> GetListAtkInfo()
    {
        // Must come before the picture steps below are built. Each call re-initialises the same
        // six objects with the same values.
        SetPictInfo();

        System.Collections.Generic.List<ObjWAtk.AtkInfo> listAtkInfo
            = new System.Collections.Generic.List<ObjWAtk.AtkInfo>();

        // [------------------------------]
        //   攻撃：通常1
        // [------------------------------]
        ObjWAtk.AtkInfo atkInfo = new ObjWAtk.AtkInfo();

        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(100));

        // The inspi step is placed 0.1 before the end, so the final 0.1 step closes the attack
        // exactly at TIME_ATK1.
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(TIME_ATK1 - 0.1f));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(new ObjWAtk.AtkActionInspi(30.0f)));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(0.1f));

        listAtkInfo.Add(atkInfo);

        // [------------------------------]
        //   攻撃：通常2a
        // [------------------------------]
        atkInfo = new ObjWAtk.AtkInfo();

        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(101));
        // Cancel is switched to Possible at the start and back to None at TIME_PICT_ATK2. So 通常2a
        // can only be cancelled during the two gain pictures, before the beam appears.
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.StateCancels.Possible));

        // The two gain pictures are 0.15 apart, which equals their 0.15 time value in SetPictInfo,
        // so the second starts as the first ends.
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcGain01, PI_GAIN01_HF));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(0.15f));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcGain01, PI_GAIN01_VF));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(TIME_PICT_ATK2 - 0.15f));

        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.StateCancels.None));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(pictFBesm, PI_BEAM));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(new ObjWAtk.AtkActionInspi(20.0f)));

        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(TIME_SHOT_ATK2 - TIME_PICT_ATK2));

        // Hit data for the first two explosions. A new EfcInfo with the same arguments is built
        // below for the last two.
        EfcData.EfcInfo efcInfo1 = new EfcData.EfcInfo(
                    EfcData.attribute.heat,
                    ObjShake.Impacts.mid,
                    new Vector2(3.0f, 0.0f),
                    10.0f,
                    EfcData.StopPwrs.heavy,
                    false
                   );

        // The explosions march forward 1.7 apart: i = 0 and 1 give x = 1.5 and 3.2 here, and i = 2
        // and 3 give 4.9 and 6.6 in the second loop. Each explosion is followed by 0.11, so the
        // four gaps total 0.44.
        for (int i = 0; i < 2; i++)
        {
            atkInfo.ListAction.Add(new ObjWAtk.AtkAction(
                        efcExp02,
                        new Vector2(1.5f + 1.7f * i, -0.24f),
                        efcInfo1
                       )
                   );
            atkInfo.ListAction.Add(new ObjWAtk.AtkAction(0.11f));
        }

        efcInfo1 = new EfcData.EfcInfo(
                    EfcData.attribute.heat,
                    ObjShake.Impacts.mid,
                    new Vector2(3.0f, 0.0f),
                    10.0f,
                    EfcData.StopPwrs.heavy,
                    false
                   );

        for (int i = 2; i < 4; i++)
        {
            atkInfo.ListAction.Add(new ObjWAtk.AtkAction(
                        efcExp02,
                        new Vector2(1.5f + 1.7f * i, -0.24f),
                        efcInfo1
                       )
                   );
            atkInfo.ListAction.Add(new ObjWAtk.AtkAction(0.11f));
        }

        // Remaining time is 0.767 - 0.267 - 0.44 = 0.06. Together with the 0.009 step before the
        // first explosion, the float steps of 通常2a sum to 0.776.
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(TIME_ATK2 - TIME_PICT_ATK2 - 0.44f));

        listAtkInfo.Add(atkInfo);

        // [------------------------------]
        //   攻撃：通常2b
        // [------------------------------]
        atkInfo = new ObjWAtk.AtkInfo();

        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(102));
        // Same cancel pattern as 通常2a, but it uses the H/V pictures with offset -0.4. The swing
        // sound and the inspi step fire together with the second picture.
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.StateCancels.Possible));

        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcGain01, PI_GAIN01_H));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(0.15f));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcGain01, PI_GAIN01_V));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(seSwing2));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(new ObjWAtk.AtkActionInspi(20.0f)));

        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(TIME_SHOT_ATK3 - 0.15f));

        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.StateCancels.None));

        EfcData.EfcInfo efcInfo2 = new EfcData.EfcInfo(
                    EfcData.attribute.blow,
                    ObjShake.Impacts.mid,
                    new Vector2(6.0f, 0.0f),
                    7.0f,
                    EfcData.StopPwrs.heavy,
                    false
                   );

        // The seed is spawned at (0.8, -0.4) with an extra Vector2 (5, 6), an argument that no
        // other spawn in this file passes.
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(
                    efcTane,
                    new Vector2(0.8f, -0.4f),
                    efcInfo2,
                    new Vector2(5.0f, 6.0f)
                   )
               );
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(TIME_ATK3 - TIME_SHOT_ATK3));

        listAtkInfo.Add(atkInfo);

        // [------------------------------]
        //   攻撃：通常3a
        // [------------------------------]
        atkInfo = new ObjWAtk.AtkInfo();

        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(50));

        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(seSwing1));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(new ObjWAtk.AtkActionInspi(10.0f)));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(TIME_GRD_ATK4));
        // The barrier state is on only between 0.1 and 0.2 into the attack. The blue flower spawns
        // after the final 0.217 step, at 0.417.
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.barrier, true));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(0.1f));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.barrier, false));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(TIME_ATK4 - TIME_GRD_ATK4 - 0.1f));

        EfcData.EfcInfo efcInfo = new EfcData.EfcInfo(
                    EfcData.attribute.elec,
                    ObjShake.Impacts.low,
                    new Vector2(3.5f, 0.0f),
                    12.0f,
                    EfcData.StopPwrs.light,
                    false
                   );

        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(
                    efcHanaB,
                    new Vector2(1.3f, -0.35f),
                    efcInfo
                   )
               );

        listAtkInfo.Add(atkInfo);

        // [------------------------------]
        //   攻撃：通常3b
        // [------------------------------]
        atkInfo = new ObjWAtk.AtkInfo();

        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(50));

        // Differs from 通常3a in the order of the inspi and sound steps, the red flower, and a
        // fourth EfcInfo value of 13 instead of 12.
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(new ObjWAtk.AtkActionInspi(10.0f)));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(seSwing1));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(TIME_GRD_ATK4));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.barrier, true));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(0.1f));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.barrier, false));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(TIME_ATK4 - TIME_GRD_ATK4 - 0.1f));

        efcInfo = new EfcData.EfcInfo(
                    EfcData.attribute.elec,
                    ObjShake.Impacts.low,
                    new Vector2(3.5f, 0.0f),
                    13.0f,
                    EfcData.StopPwrs.light,
                    false
                   );

        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(
                    efcHanaR,
                    new Vector2(1.3f, -0.35f),
                    efcInfo
                   )
               );

        listAtkInfo.Add(atkInfo);

        // [------------------------------]
        //   攻撃：F3a
        // [------------------------------]
        atkInfo = new ObjWAtk.AtkInfo();

        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(0));

        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(seSwing1));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(new ObjWAtk.AtkActionInspi(20.0f)));

        // The last constructor argument is true here and in CC3a, but false in every other EfcInfo
        // in this file. This one instance is passed to all three F3a spawns.
        EfcData.EfcInfo efcInfo3 = new EfcData.EfcInfo(
                    EfcData.attribute.elec,
                    ObjShake.Impacts.low,
                    new Vector2(3.5f, 0.0f),
                    7.0f, EfcData.StopPwrs.light,
                    true    // 装備追加５
                   );

        // The three flowers alternate blue, red, blue. They advance in x (1.15, 1.9, 2.65) while y
        // goes -0.2, 0.1, -0.4. The second integer-code step comes 0.35 in, between the second and
        // third flowers.
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(
                    efcHanaB,
                    new Vector2(1.15f, -0.2f),
                    efcInfo3
                   )
               );
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(0.3f));

        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(
                    efcHanaR,
                    new Vector2(1.9f, 0.1f),
                    efcInfo3
                   )
               );
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(0.05f));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(0));

        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(seSwing1));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(0.25f));

        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(
                        efcHanaB,
                        new Vector2(2.65f, -0.4f),
                        efcInfo3
                       )
                   );
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(TIME_ATK5 - 0.6f));

        listAtkInfo.Add(atkInfo);

        // [------------------------------]
        //   攻撃：F3b
        // [------------------------------]
        atkInfo = new ObjWAtk.AtkInfo();
        // Only F3b sets this flag. EqSYCtrlProc.SetNextAtk reads it back through
        // ObjWAtk.ChackWaitChainAnm, and ClearChain only closes the chain window while it is set.
        atkInfo.SetFlagWaitChainAnm();

        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(72));
        // The grass picture (time value 0.783) starts first and the beam follows 0.15 later, so
        // both are shown while the explosions run.
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(pictGrass, PI_GRASS));

        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(0.15f));

        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(pictFBesm, PI_BEAM));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(new ObjWAtk.AtkActionInspi(10.0f)));

        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(0.11f));

        EfcData.EfcInfo efcInfo4 = new EfcData.EfcInfo(
                    EfcData.attribute.heat,
                    ObjShake.Impacts.mid,
                    new Vector2(3.0f, 0.0f),
                    10.0f,
                    EfcData.StopPwrs.heavy,
                    false
                   );

        // Uses the same 1.7 spacing as 通常2a (x = 1.5, 3.2, 4.9, 6.6000004). The integer-code step
        // 73 is inserted 0.03 after the first explosion, which makes the first gap 0.03 + 0.08.
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(
                    efcExp02,
                    new Vector2(1.5f, -0.24f),
                    efcInfo4
                   )
               );
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(0.03f));

        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(73));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(0.08f));

        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(
                    efcExp02,
                    new Vector2(3.2f, -0.24f),
                    efcInfo4
                   )
               );
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(0.11f));

        EfcData.EfcInfo efcInfo5 = new EfcData.EfcInfo(
                    EfcData.attribute.heat,
                    ObjShake.Impacts.mid,
                    new Vector2(3.0f, 0.0f),
                    10.0f,
                    EfcData.StopPwrs.heavy,
                    false
                   );

        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(
                    efcExp02, new Vector2(4.9f, -0.24f),
                    efcInfo5
                   )
               );
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(0.11f));

        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(
                    efcExp02,
                    new Vector2(6.6000004f, -0.24f),
                    efcInfo5
                   )
               );

        listAtkInfo.Add(atkInfo);

        // [------------------------------]
        //   攻撃：CC3a
        // [------------------------------]
        atkInfo = new ObjWAtk.AtkInfo();

        // Like F3a but with six flowers alternating blue and red, each 0.7 further in x (1.1 up to
        // 4.6). The flowers are mostly 0.15 apart; the second integer-code step sits after a 0.05
        // step and before 0.10000001.
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(0));

        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(seSwing1));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(new ObjWAtk.AtkActionInspi(10.0f)));

        EfcData.EfcInfo efcInfo6 = new EfcData.EfcInfo(
                    EfcData.attribute.elec,
                    ObjShake.Impacts.low,
                    new Vector2(3.5f, 0.0f),
                    7.0f, EfcData.StopPwrs.light,
                    true    // 装備追加５
                   );

        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(
                    efcHanaB,
                    new Vector2(1.1f, -0.2f),
                    efcInfo6
                   )
               );
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(0.15f));

        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(
                    efcHanaR,
                    new Vector2(1.8f, 0.1f),
                    efcInfo6
                   )
               );
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(0.15f));

        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(
                        efcHanaB,
                        new Vector2(2.5f, -0.4f),
                        efcInfo6
                       )
                   );
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(0.05f));

        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(0));

        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(seSwing1));
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(0.10000001f));

        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(
                    efcHanaR,
                    new Vector2(3.2f, 0.2f),
                    efcInfo6
                   )
               );
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(0.15f));

        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(
                    efcHanaB,
                    new Vector2(3.9f, -0.1f),
                    efcInfo6
                   )
               );
        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(0.15f));

        atkInfo.ListAction.Add(new ObjWAtk.AtkAction(
                        efcHanaR,
                        new Vector2(4.6f, 0.3f),
                        efcInfo6
                       )
                   );

        listAtkInfo.Add(atkInfo);

        return listAtkInfo;
    }

    //Set
    private void SetPictInfo()
    {
        // Each call passes an offset, an angle, a time value and a flag that is true for all six.
        // For the gain pairs the time value 0.15 equals the step placed between each pair's two
        // pictures.
        PI_GAIN01_H.Init(new Vector2(0.0f, -0.4f), -20.0f, 0.15f, true);
        PI_GAIN01_V.Init(new Vector2(0.0f, -0.4f), 70.0f, 0.15f, true);
        PI_GAIN01_HF.Init(new Vector2(0.0f, 1.3f), -20.0f, 0.15f, true);
        PI_GAIN01_VF.Init(new Vector2(0.0f, 1.3f), 70.0f, 0.15f, true);
        // The beam is offset 1.05 in x with time value 0.517. The grass sits at the origin with
        // 0.783, the longest of the six.
        PI_BEAM.Init(new Vector2(1.05f, 0.0f), 0.0f, 0.517f, true);
        PI_GRASS.Init(new Vector2(0.0f, 0.0f), 0.0f, 0.783f, true);
    }
}
