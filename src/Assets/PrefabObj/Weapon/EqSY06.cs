/*
 * Defines another weapon's attack set as data. GetListAtkInfo first fills PI_INSPUP through
 * SetPictInfo, then builds eight ObjWAtk.AtkInfo entries. Their ordered AtkActions mix animation
 * ids, sounds, waits, state toggles, moves, gravity changes and hit effects. The two static
 * AtkKeyInfo values hold integers that all fall within the list's positions 0–7. Waits are gaps
 * between cumulative TIME_* points, and prefab references come from the public fields at the end.
 */
using System.Collections.Generic;
using UnityEngine;

public class EqSY06 : EqInfoBase
{
	// プロローグ
	private static readonly float TIME_ATK50_1 = 0.35f;

	// キー
	private static readonly float TIME_ATK50 = 0.417f;
	/// <summary>
	/// Shared by entries 1, 4 and 7 as the point where the barrier state is set true.
	/// </summary>
	private static readonly float TIME_GRD_ATK50 = 0.1f;

	// キー上
	private static readonly float TIME_ATK51 = 0.6f;
	/// <summary>
	/// Ordered points for entries 2 and 3: through is set 0.05 before TIME_TSTT_ATK51, movement
	/// runs from 0.217 to 0.433, and through is cleared at 0.517.
	/// </summary>
	private static readonly float TIME_VER_ATK51 = 0.217f;
	private static readonly float TIME_STP_ATK51 = 0.433f;
	private static readonly float TIME_TSTT_ATK51 = 0.117f;
	private static readonly float TIME_TEND_ATK51 = 0.517f;

	// キー下
	private static readonly float TIME_ATK52 = 0.767f;

	// キー継続
	private static readonly float TIME_ATK53 = 0.417f;
	/// <summary>
	/// Entries 4 and 7 fire their hits at 0.075, before the barrier at TIME_GRD_ATK50 = 0.1.
	/// </summary>
	private static readonly float TIME_SHOT_ATK53 = 0.075f;

	// キー最後
	private static readonly float TIME_ATK54 = 0.433f;

	// キー最初
	public static readonly AtkKeyInfo AtkKey1Info
		= new AtkKeyInfo(BtnOpes.Manual, new List<int> { 0, 1, 2 ,3},
			4, 3);

	// キー稼働中
	public static readonly AtkKeyInfo AtkKey2Info
		= new AtkKeyInfo(BtnOpes.Manual, new List<int> { 5,5,6 },
			NON_FKEY_COMB, 7);

	// 多段攻撃
	public override List<ObjWAtk.AtkInfo> GetListAtkInfo()
	{
		// Runs before the list is built because entries 5 and 6 pass PI_INSPUP; each build repeats
		// Init with the same values.
		SetPictInfo();

		// An entry's position is its only identifier here. The AtkKeyInfo integers lie within 0–7,
		// and 5 appears twice in AtkKey2Info.
		List<ObjWAtk.AtkInfo> list = new List<ObjWAtk.AtkInfo>();
		ObjWAtk.AtkInfo info;

		// プロローグ
		info = new ObjWAtk.AtkInfo();
		// The literal 0 is an int, so this binds to the same int overload the other entries use
		// with an AtkAnms value, not the float overload used for waits.
		info.ListAction.Add(new ObjWAtk.AtkAction(0));
		EfcData.EfcInfo efc = new EfcData.EfcInfo
		(
			EfcData.attribute.heat,
			ObjShake.Impacts.low,
			new Vector2(-200.0f * 0.01f, 0.0f),
			10.0f,
			EfcData.StopPwrs.light,
			true
		);
		// The vector x is -2 here and +2 in entry 1; values are written ×0.01, so the offset (130,
		// -35) becomes (1.3, -0.35).
		info.ListAction.Add(new ObjWAtk.AtkAction //raw030
		(
			efcGrc01, new Vector2(130.0f * 0.01f, -35.0f * 0.01f), efc
		));
		info.ListAction.Add(new ObjWAtk.AtkAction(seSwing1));
		info.ListAction.Add(new ObjWAtk.AtkAction(TIME_ATK50_1));
		list.Add(info);

		// キー
		info = new ObjWAtk.AtkInfo();
		info.ListAction.Add(new ObjWAtk.AtkAction((int)AtkAnms.SwingHandB1));
		efc = new EfcData.EfcInfo
		(
			EfcData.attribute.heat,
			ObjShake.Impacts.low,
			new Vector2(200.0f * 0.01f, 0.0f),
			13.0f,
			EfcData.StopPwrs.light,
			true
		);
		info.ListAction.Add(new ObjWAtk.AtkAction // raw010
		(
			efcGrc01, new Vector2(100.0f * 0.01f, -40.0f * 0.01f), efc
		));
		info.ListAction.Add(new ObjWAtk.AtkAction(seSwing2));
		info.ListAction.Add(new ObjWAtk.AtkAction(TIME_GRD_ATK50));
		info.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.barrier, true));
		info.ListAction.Add(new ObjWAtk.AtkAction(0.1f));
		info.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.barrier, false));
		// 0.417 - 0.1 - 0.1 = 0.217, so the waits total TIME_ATK50.
		info.ListAction.Add(new ObjWAtk.AtkAction(TIME_ATK50 - TIME_GRD_ATK50 - 0.1f));
		list.Add(info);

		// キー上
		info = new ObjWAtk.AtkInfo();
		// Only this entry sets the chain-wait flag.
		info.SetFlagWaitChainAnm();
		info.ListAction.Add(new ObjWAtk.AtkAction((int)AtkAnms.SLDash1));
		// 0.117 - 0.05 = 0.067 before through is set, then 0.05 more, so the sound lands at
		// TIME_TSTT_ATK51.
		info.ListAction.Add(new ObjWAtk.AtkAction(TIME_TSTT_ATK51 - 0.05f));
		info.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.through, true));
		info.ListAction.Add(new ObjWAtk.AtkAction(0.05f));
		info.ListAction.Add(new ObjWAtk.AtkAction(seStepStart));
		info.ListAction.Add(new ObjWAtk.AtkAction(TIME_VER_ATK51 - TIME_TSTT_ATK51));
		info.ListAction.Add(new ObjWAtk.AtkAction(new Vector2(2500.0f * 0.01f, 0.0f),
			ObjWAtk.Kinds.move));
		// Gravity is set to ObjWDogCrg.GRAVI_DEFAULT for the 0.216 of movement, then to
		// SYCtrl.GRAVI_DEFAULT once the move is zeroed.
		info.ListAction.Add(new ObjWAtk.AtkAction(
			ObjWDogCrg.GRAVI_DEFAULT, ObjWAtk.Kinds.setGravity));
		info.ListAction.Add(new ObjWAtk.AtkAction(TIME_STP_ATK51 - TIME_VER_ATK51));
		info.ListAction.Add(new ObjWAtk.AtkAction(Vector2.zero,
			ObjWAtk.Kinds.move));
		info.ListAction.Add(new ObjWAtk.AtkAction(
			SYCtrl.GRAVI_DEFAULT, ObjWAtk.Kinds.setGravity));
		info.ListAction.Add(new ObjWAtk.AtkAction(TIME_TEND_ATK51 - TIME_STP_ATK51));
		info.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.through, false));
		// 0.6 - 0.517 = 0.083; the waits in this entry add up to TIME_ATK51.
		info.ListAction.Add(new ObjWAtk.AtkAction(TIME_ATK51 - TIME_TEND_ATK51));
		list.Add(info);

		// キー下
		info = new ObjWAtk.AtkInfo();
		// Mirrors entry 2 with a move of -25. It adds seGrc2 and, at the stop point, an
		// AtkActionInspi of -50 and a cold hit. Its last wait is 0.767 - 0.517 = 0.25.
		info.ListAction.Add(new ObjWAtk.AtkAction((int)AtkAnms.SLDash2));
		info.ListAction.Add(new ObjWAtk.AtkAction(TIME_TSTT_ATK51 - 0.05f));
		info.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.through, true));
		info.ListAction.Add(new ObjWAtk.AtkAction(0.05f));
		info.ListAction.Add(new ObjWAtk.AtkAction(seStepStart));
		info.ListAction.Add(new ObjWAtk.AtkAction(TIME_VER_ATK51 - TIME_TSTT_ATK51));
		info.ListAction.Add(new ObjWAtk.AtkAction(new Vector2(-2500.0f * 0.01f, 0.0f),
			ObjWAtk.Kinds.move));
		info.ListAction.Add(new ObjWAtk.AtkAction(
			ObjWDogCrg.GRAVI_DEFAULT, ObjWAtk.Kinds.setGravity));
		info.ListAction.Add(new ObjWAtk.AtkAction(seGrc2));
		info.ListAction.Add(new ObjWAtk.AtkAction(TIME_STP_ATK51 - TIME_VER_ATK51));
		info.ListAction.Add(new ObjWAtk.AtkAction(Vector2.zero,
			ObjWAtk.Kinds.move));
		info.ListAction.Add(new ObjWAtk.AtkAction(
			SYCtrl.GRAVI_DEFAULT, ObjWAtk.Kinds.setGravity));
		info.ListAction.Add(new ObjWAtk.AtkAction(
			new ObjWAtk.AtkActionInspi(-50.0f)));
		efc = new EfcData.EfcInfo
		(
			EfcData.attribute.cold,
			ObjShake.Impacts.mid,
			new Vector2(-200.0f * 0.01f, 0.0f),
			32.0f,
			EfcData.StopPwrs.heavy,
			false
		);
		info.ListAction.Add(new ObjWAtk.AtkAction(efcGrc02, //raw031
			new Vector2(270.0f * 0.01f, -50.0f * 0.01f), efc));
		info.ListAction.Add(new ObjWAtk.AtkAction(TIME_TEND_ATK51 - TIME_STP_ATK51));
		info.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.through, false));
		info.ListAction.Add(new ObjWAtk.AtkAction(TIME_ATK52 - TIME_TEND_ATK51));
		list.Add(info);

		// キー継続で回しておく用
		info = new ObjWAtk.AtkInfo();
		info.ListAction.Add(new ObjWAtk.AtkAction((int)AtkAnms.SwingHandB1));
		info.ListAction.Add(new ObjWAtk.AtkAction(seGrc3));
		info.ListAction.Add(new ObjWAtk.AtkAction(TIME_SHOT_ATK53));
		// 分1
		efc = new EfcData.EfcInfo
		(
			EfcData.attribute.blow,
			ObjShake.Impacts.low,
			new Vector2(0.0f * 0.01f, 0.0f),
			5.0f,
			EfcData.StopPwrs.none,
			false
		);
		// This overload takes a fourth vector, (8, -0.1) after scaling; entry 7 passes the same
		// one to each of its four hits.
		info.ListAction.Add(new ObjWAtk.AtkAction(efcGrc03, //raw020
			new Vector2(50.0f * 0.01f, -40.0f * 0.01f), efc,
			new Vector2(800.0f * 0.01f, -10.0f * 0.01f)));
		// Entry 4 applies -10 after its hit. Entry 7 shares its timing but applies +30 before its
		// hits and adds three more.
		info.ListAction.Add(new ObjWAtk.AtkAction(new ObjWAtk.AtkActionInspi(-10.0f)));
		info.ListAction.Add(new ObjWAtk.AtkAction(
			TIME_GRD_ATK50 - TIME_SHOT_ATK53));
		info.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.barrier, true));
		info.ListAction.Add(new ObjWAtk.AtkAction(0.1f));
		info.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.barrier, false));
		// 0.417 - 0.1 - 0.1 = 0.217; with the 0.075 and 0.025 before it, the waits total
		// TIME_ATK53.
		info.ListAction.Add(new ObjWAtk.AtkAction(
			TIME_ATK53 - TIME_GRD_ATK50 - 0.1f));
		list.Add(info);

		// キー継続の上
		info = new ObjWAtk.AtkInfo();
		// Entries 5 and 6 differ only in animation and amount, +30 here and +40 in the next; both
		// pass the PI_INSPUP that SetPictInfo filled in.
		info.ListAction.Add(new ObjWAtk.AtkAction((int)AtkAnms.SwingHandF2));
		info.ListAction.Add(new ObjWAtk.AtkAction(efcInspUp, PI_INSPUP));
		info.ListAction.Add(new ObjWAtk.AtkAction(new ObjWAtk.AtkActionInspi(30.0f)));
		info.ListAction.Add(new ObjWAtk.AtkAction(TIME_ATK54));
		list.Add(info);

		// キー継続の上
		info = new ObjWAtk.AtkInfo();
		info.ListAction.Add(new ObjWAtk.AtkAction((int)AtkAnms.SwingHandW1));
		info.ListAction.Add(new ObjWAtk.AtkAction(efcInspUp, PI_INSPUP));
		info.ListAction.Add(new ObjWAtk.AtkAction(new ObjWAtk.AtkActionInspi(40.0f)));
		info.ListAction.Add(new ObjWAtk.AtkAction(TIME_ATK54));
		list.Add(info);

		// キー継続の下
		info = new ObjWAtk.AtkInfo();
		info.ListAction.Add(new ObjWAtk.AtkAction((int)AtkAnms.SwingHandB1));
		info.ListAction.Add(new ObjWAtk.AtkAction(seGrc3));
		info.ListAction.Add(new ObjWAtk.AtkAction(TIME_SHOT_ATK53));
		info.ListAction.Add(new ObjWAtk.AtkAction(new ObjWAtk.AtkActionInspi(30.0f)));
        // 分1
        efc = new EfcData.EfcInfo
		(
			EfcData.attribute.blow,
			ObjShake.Impacts.low,
			new Vector2(0.0f * 0.01f, 0.0f),
			5.0f,
			EfcData.StopPwrs.none,
			false
		);
		// All four hits share one efc and one fourth vector and differ only in offset.
		info.ListAction.Add(new ObjWAtk.AtkAction(efcGrc03, //raw020
			new Vector2( 90.0f * 0.01f, -40.0f * 0.01f), efc,
			new Vector2(800.0f * 0.01f, -10.0f * 0.01f)));
		info.ListAction.Add(new ObjWAtk.AtkAction(efcGrc03, //追加分
			new Vector2( 60.0f * 0.01f, -15.0f * 0.01f), efc,
			new Vector2(800.0f * 0.01f, -10.0f * 0.01f)));
		info.ListAction.Add(new ObjWAtk.AtkAction(efcGrc03, //追加分
			new Vector2( 60.0f * 0.01f, -70.0f * 0.01f), efc,
			new Vector2(800.0f * 0.01f, -10.0f * 0.01f)));
		info.ListAction.Add(new ObjWAtk.AtkAction(efcGrc03, //追加分
			new Vector2( 30.0f * 0.01f, -35.0f * 0.01f), efc,
			new Vector2(800.0f * 0.01f, -10.0f * 0.01f)));
		info.ListAction.Add(new ObjWAtk.AtkAction(
			TIME_GRD_ATK50 - TIME_SHOT_ATK53));
		info.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.barrier, true));
		info.ListAction.Add(new ObjWAtk.AtkAction(0.1f));
		info.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.barrier, false));
		info.ListAction.Add(new ObjWAtk.AtkAction(
			TIME_ATK53 - TIME_GRD_ATK50 - 0.1f));
		list.Add(info);

		return list;
	}
	/// <summary>
	/// Fills PI_INSPUP each time GetListAtkInfo runs; -21 and 35 use the same ×0.01 scale as the
	/// hit offsets.
	/// </summary>
	void SetPictInfo()
	{
		PI_INSPUP.Init(new Vector2(0.0f, -21.0f * 0.01f), 0.0f, 35.0f * 0.01f, false);
	}

	/// <summary>
	/// efcGrc03 is used by five hits: one in entry 4 and four in entry 7.
	/// </summary>
	public GameObject efcGrc01 = null;      // エフェクト
	public GameObject efcGrc02 = null;      // エフェクト
	public GameObject efcGrc03 = null;      // エフェクト
	public GameObject efcInspUp = null;     // エフェクト

	public GameObject seStepStart = null;	// 効果音
	public GameObject seGrc2 = null;        // 効果音
	public GameObject seGrc3 = null;        // 効果音
	public GameObject seSwing1 = null;      // 効果音
	public GameObject seSwing2 = null;      // 効果音

	private PictData.PictInfo PI_INSPUP = new PictData.PictInfo();
}
