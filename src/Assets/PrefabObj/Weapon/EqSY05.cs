/*
 * Defines one weapon's multi-stage attack as data. GetListAtkInfo builds six ObjWAtk.AtkInfo
 * entries. Each entry is an ordered list of AtkActions mixing animation ids, sounds, waits, state
 * toggles, moves and hit effects. The two static AtkKeyInfo values hold integers that all fall
 * within the list's positions 0–5. Waits are stored as gaps between cumulative TIME_* points
 * rather than as the points themselves. The effect and sound prefabs come from the public fields
 * at the end and are read each time the list is built.
 */
using System.Collections.Generic;
using UnityEngine;

public class EqSY05 : EqInfoBase
{
	// プロローグ
	private static readonly float TIME_ATK40 = 0.717f;
	/// <summary>
	/// These constants are cumulative points within an entry, not durations; GetListAtkInfo
	/// subtracts neighbouring ones to get each wait, e.g. TIME_SHOT_ATK40 - TIME_GRD_ATK40 = 0.317
	/// - 0.217 = 0.1.
	/// </summary>
	private static readonly float TIME_GRD_ATK40 = 0.217f;
	private static readonly float TIME_SHOT_ATK40 = 0.317f;

	// キー（銃撃）
	private static readonly float TIME_ATK41 = 1.117f;
	private static readonly float TIME_SHOT_ATK41 = 0.117f;
	private static readonly float TIME_SHOT_ATK41B = 0.317f;
	private static readonly float TIME_SHOT_ATK41C = 0.417f;
	private static readonly float TIME_GRD_ATK41 = 0.617f;
    /// <summary>
    /// TIME_ATK42 equals TIME_ATK41 (1.117), so entries 1 and 2 get the same 0.35 final wait;
    /// changing one makes their lengths differ.
    /// </summary>
    private static readonly float TIME_ATK42 = 1.117f;
    private static readonly float TIME_ATK43 = 0.35f;
    private static readonly float TIME_ATK44 = 0.517f;
    private static readonly float TIME_SHOT_ATK44 = 0.217f;

    // キー最初
    public static readonly AtkKeyInfo AtkKey1Info
		= new AtkKeyInfo(BtnOpes.Manual, new List<int> { 0, 1, 2 },
			4, 1);

	// キー連続/ライフル
	public static readonly AtkKeyInfo AtkKey2Info
		= new AtkKeyInfo(BtnOpes.Manual, new List<int> { 3 },
			NON_FKEY_COMB, 5);

	// 多段攻撃
	public override List<ObjWAtk.AtkInfo> GetListAtkInfo()
	{
		// An entry's position in the returned list is the only thing that identifies it here, so
		// inserting or removing one shifts every later position relative to the integers held in
		// the AtkKeyInfo fields.
		List<ObjWAtk.AtkInfo> list = new List<ObjWAtk.AtkInfo>();
		ObjWAtk.AtkInfo info;

		// プロローグ
		info = new ObjWAtk.AtkInfo();
		// Only entries 0 and 1 set this flag; entries 2 to 5 do not.
		info.SetFlagWaitChainAnm();
		info.ListAction.Add(new ObjWAtk.AtkAction((int)AtkAnms.RGSet));
		info.ListAction.Add(new ObjWAtk.AtkAction(seRock1));
		// Step order: the barrier state is set true at 0.217, the hit comes 0.1 later at
		// TIME_SHOT_ATK40, and the barrier is cleared 0.05 after the hit.
		info.ListAction.Add(new ObjWAtk.AtkAction(TIME_GRD_ATK40));
		info.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.barrier, true));
		info.ListAction.Add(new ObjWAtk.AtkAction(TIME_SHOT_ATK40 - TIME_GRD_ATK40));
		// Vectors are written as value * 0.01, so (350, 50) becomes (3.5, 0.5) and the 45 and 20
		// offsets below become 0.45 and 0.2.
		EfcData.EfcInfo efc = new EfcData.EfcInfo
		(
			EfcData.attribute.blow,
			ObjShake.Impacts.low,
			new Vector2(350.0f * 0.01f, 50.0f * 0.01f),
			21.0f,
			EfcData.StopPwrs.light,
			true
		);
        info.ListAction.Add(new ObjWAtk.AtkAction //攻撃判定
		(
			efcSYAtk40, new Vector2(45.0f * 0.01f, 20.0f * 0.01f), efc
		));
		info.ListAction.Add(new ObjWAtk.AtkAction(0.05f));
		info.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.barrier, false));
		// 0.717 - 0.317 - 0.15 = 0.25.
		float timeWait = TIME_ATK40 - TIME_SHOT_ATK40 - 0.15f;
		info.ListAction.Add(new ObjWAtk.AtkAction(timeWait));
		list.Add(info);

		// キー（銃撃）
		info = new ObjWAtk.AtkInfo();
		info.SetFlagWaitChainAnm();
		info.ListAction.Add(new ObjWAtk.AtkAction((int)AtkAnms.RGSwing1));
		// Timeline: efcSYAtk41 fires at 0.117, efcSYAtk41b and efcSYAtk41c at 0.317, and
		// efcSYAtk41c again at 0.417. The barrier runs from 0.617 for 0.15, then 0.35 more, so the
		// waits total TIME_ATK41 = 1.117.
		info.ListAction.Add(new ObjWAtk.AtkAction(TIME_SHOT_ATK41));
		// 攻撃判定
		efc = new EfcData.EfcInfo
		(
			EfcData.attribute.blow,
			ObjShake.Impacts.low,
			new Vector2(350.0f * -0.01f, 0.0f),
			10.0f,
			EfcData.StopPwrs.light,
			true
		);
		// Both the offset (-1.05) and the vector (-3.5) have negative x here, while the later hits
		// in this entry use positive x.
		info.ListAction.Add(new ObjWAtk.AtkAction
		(
			efcSYAtk41, new Vector2(-105.0f * 0.01f, -25.0f * 0.01f), efc
		));
		info.ListAction.Add(new ObjWAtk.AtkAction(TIME_SHOT_ATK41B - TIME_SHOT_ATK41));
		// 攻撃判定
		efc = new EfcData.EfcInfo
		(
			EfcData.attribute.blow,
			ObjShake.Impacts.low,
			new Vector2(350.0f * 0.01f, 0.0f),
			10.0f,
			EfcData.StopPwrs.light,
			true
		);
		info.ListAction.Add(new ObjWAtk.AtkAction
		(
			efcSYAtk41b, new Vector2(20.0f * 0.01f, 50.0f * 0.01f), efc
		));
		// 攻撃判定
		efc = new EfcData.EfcInfo
		(
			EfcData.attribute.blow,
			ObjShake.Impacts.mid,
			new Vector2(150.0f * 0.01f, 0.0f),
			15.0f,
			EfcData.StopPwrs.heavy,
			true
		);
		// This efcSYAtk41c hit is added again after the next wait with identical offset and
		// settings, so it fires twice, 0.1 apart.
		info.ListAction.Add(new ObjWAtk.AtkAction
		(
			efcSYAtk41c, new Vector2(284.0f * 0.01f, -50.0f * 0.01f), efc
		));
		info.ListAction.Add(new ObjWAtk.AtkAction(seRock2));
		info.ListAction.Add(new ObjWAtk.AtkAction(TIME_SHOT_ATK41C - TIME_SHOT_ATK41B));
		// 攻撃判定
		efc = new EfcData.EfcInfo
		(
			EfcData.attribute.blow,
			ObjShake.Impacts.mid,
			new Vector2(150.0f * 0.01f, 0.0f),
			15.0f,
			EfcData.StopPwrs.heavy,
			true
		);
		info.ListAction.Add(new ObjWAtk.AtkAction
		(
			efcSYAtk41c, new Vector2(284.0f * 0.01f, -50.0f * 0.01f), efc
		));
		// Two-float overload; 0.4 and 0.2 follow the same ×0.01 scale.
		info.ListAction.Add(new ObjWAtk.AtkAction(40.0f * 0.01f, 20.0f * 0.01f));
		info.ListAction.Add(new ObjWAtk.AtkAction(TIME_GRD_ATK41 - TIME_SHOT_ATK41C));
		info.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.barrier, true));
		info.ListAction.Add(new ObjWAtk.AtkAction(0.15f));
		info.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.barrier, false));
		timeWait = TIME_ATK41 - TIME_GRD_ATK41 - 0.15f;
		info.ListAction.Add(new ObjWAtk.AtkAction(timeWait));
		list.Add(info);

        // キー（銃撃必殺）
        info = new ObjWAtk.AtkInfo();
        // Entry 2 repeats entry 1 step for step except for the RGSwing2 animation, the absent
        // SetFlagWaitChainAnm call and the final wait taken from TIME_ATK42. A timing or hit
        // change made in one is not picked up by the other.
        info.ListAction.Add(new ObjWAtk.AtkAction((int)AtkAnms.RGSwing2));
        info.ListAction.Add(new ObjWAtk.AtkAction(TIME_SHOT_ATK41));
        // 攻撃判定
        efc = new EfcData.EfcInfo
        (
            EfcData.attribute.blow,
            ObjShake.Impacts.low,
            new Vector2(350.0f * -0.01f, 0.0f),
            10.0f,
            EfcData.StopPwrs.light,
            true
        );
        info.ListAction.Add(new ObjWAtk.AtkAction
        (
            efcSYAtk41, new Vector2(-105.0f * 0.01f, -25.0f * 0.01f), efc
        ));
        info.ListAction.Add(new ObjWAtk.AtkAction(TIME_SHOT_ATK41B - TIME_SHOT_ATK41));
        // 攻撃判定
        efc = new EfcData.EfcInfo
        (
            EfcData.attribute.blow,
            ObjShake.Impacts.low,
            new Vector2(350.0f * 0.01f, 0.0f),
            10.0f,
            EfcData.StopPwrs.light,
            true
        );
        info.ListAction.Add(new ObjWAtk.AtkAction
        (
            efcSYAtk41b, new Vector2(20.0f * 0.01f, 50.0f * 0.01f), efc
        ));
        // 攻撃判定
        efc = new EfcData.EfcInfo
        (
            EfcData.attribute.blow,
            ObjShake.Impacts.mid,
            new Vector2(150.0f * 0.01f, 0.0f),
            15.0f,
            EfcData.StopPwrs.heavy,
            true
        );
        info.ListAction.Add(new ObjWAtk.AtkAction
        (
            efcSYAtk41c, new Vector2(284.0f * 0.01f, -50.0f * 0.01f), efc
        ));
        info.ListAction.Add(new ObjWAtk.AtkAction(seRock2));
        info.ListAction.Add(new ObjWAtk.AtkAction(TIME_SHOT_ATK41C - TIME_SHOT_ATK41B));
        // 攻撃判定
        efc = new EfcData.EfcInfo
        (
            EfcData.attribute.blow,
            ObjShake.Impacts.mid,
            new Vector2(150.0f * 0.01f, 0.0f),
            15.0f,
            EfcData.StopPwrs.heavy,
            true
        );
        info.ListAction.Add(new ObjWAtk.AtkAction
        (
            efcSYAtk41c, new Vector2(284.0f * 0.01f, -50.0f * 0.01f), efc
        ));
        info.ListAction.Add(new ObjWAtk.AtkAction(40.0f * 0.01f, 20.0f * 0.01f));
        info.ListAction.Add(new ObjWAtk.AtkAction(TIME_GRD_ATK41 - TIME_SHOT_ATK41C));
        info.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.barrier, true));
        info.ListAction.Add(new ObjWAtk.AtkAction(0.15f));
        info.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.barrier, false));
        // 1.117 - 0.617 - 0.15 = 0.35, the same as entry 1 while TIME_ATK42 equals TIME_ATK41.
        timeWait = TIME_ATK42 - TIME_GRD_ATK41 - 0.15f;
        info.ListAction.Add(new ObjWAtk.AtkAction(timeWait));
        list.Add(info);

        // キー継続(切り札の使用)
        info = new ObjWAtk.AtkInfo();
        // Entries 3 and 5 both play RGEq and end with a TIME_ATK43 (0.35) wait. They differ in the
        // AtkActionInspi amount, -30 here against -80, and entry 5 adds a sound and two hits.
        info.ListAction.Add(new ObjWAtk.AtkAction((int)AtkAnms.RGEq));
        info.ListAction.Add(new ObjWAtk.AtkAction(new ObjWAtk.AtkActionInspi(-30.0f)));
        info.ListAction.Add(new ObjWAtk.AtkAction(TIME_ATK43));
        list.Add(info);

        // キー最後
        info = new ObjWAtk.AtkInfo();
        info.ListAction.Add(new ObjWAtk.AtkAction((int)AtkAnms.RGJumpA));
        // Sets a move vector of (8, 0), waits TIME_SHOT_ATK44 = 0.217, then sets it back to zero
        // before the sound and hit.
        info.ListAction.Add(new ObjWAtk.AtkAction(new Vector2(800.0f * 0.01f, 0),
            ObjWAtk.Kinds.move));
        info.ListAction.Add(new ObjWAtk.AtkAction(TIME_SHOT_ATK44));
        info.ListAction.Add(new ObjWAtk.AtkAction(Vector2.zero,
            ObjWAtk.Kinds.move));
        info.ListAction.Add(new ObjWAtk.AtkAction(seRock3));
        efc = new EfcData.EfcInfo
        (
            EfcData.attribute.blow,
            ObjShake.Impacts.mid,
            new Vector2(350.0f * 0.01f, 0.0f),
            15.0f,
            EfcData.StopPwrs.heavy,
            true
        );
        info.ListAction.Add(new ObjWAtk.AtkAction //攻撃判定
        (
            efcSYAtk43, new Vector2(125.0f * 0.01f, -85.0f * 0.01f), efc
        ));
        // 0.517 - 0.217 = 0.3.
        timeWait = TIME_ATK44 - TIME_SHOT_ATK44;
        info.ListAction.Add(new ObjWAtk.AtkAction(timeWait));
        list.Add(info);

        // キー必殺
        info = new ObjWAtk.AtkInfo();
        info.ListAction.Add(new ObjWAtk.AtkAction((int)AtkAnms.RGEq));
        info.ListAction.Add(new ObjWAtk.AtkAction(new ObjWAtk.AtkActionInspi(-80.0f)));
        info.ListAction.Add(new ObjWAtk.AtkAction(seRockSP));
        // Unlike the other hits, these values are not scaled by 0.01: the vector is (15, 0) and
        // the offsets are ±3.
        efc = new EfcData.EfcInfo
        (
            EfcData.attribute.elec,
            ObjShake.Impacts.low,
            new Vector2(15.0f, 0.0f),
            0.0f,
            EfcData.StopPwrs.heavy,
            true
        );
        // Built with the same arguments as efc, so the hits at x = +3 and x = -3 are each given
        // their own instance.
        EfcData.EfcInfo efc2 = new EfcData.EfcInfo
        (
            EfcData.attribute.elec,
            ObjShake.Impacts.low,
            new Vector2(15.0f, 0.0f),
            0.0f,
            EfcData.StopPwrs.heavy,
            true
        );
        info.ListAction.Add(new ObjWAtk.AtkAction(efcRockSP, new Vector2(3.0f, 0.0f), efc));
        info.ListAction.Add(new ObjWAtk.AtkAction(efcRockSP, new Vector2(-3.0f, 0.0f), efc2));
        info.ListAction.Add(new ObjWAtk.AtkAction(TIME_ATK43));
        list.Add(info);

        return list;
	}

	/// <summary>
	/// Prefab references, null until assigned and read whenever GetListAtkInfo runs; entries
	/// already built keep the reference they were given, so reassigning a field later does not
	/// change them.
	/// </summary>
	public GameObject efcSYAtk40 = null;       // エフェクト
	public GameObject efcSYAtk41 = null;       // エフェクト
	public GameObject efcSYAtk41b = null;       // エフェクト
	public GameObject efcSYAtk41c = null;      // エフェクト
	public GameObject efcSYAtk43 = null;      // エフェクト
	public GameObject efcRockSP = null;		// エフェクト

	public GameObject seRock1 = null;      // 効果音
	public GameObject seRock2 = null;      // 効果音
    public GameObject seRock3 = null;      // 効果音
    public GameObject seRockSP = null;      // 効果音
}
