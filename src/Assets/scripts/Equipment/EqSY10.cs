/*
 * Builds the attack definitions for an unarmed weapon. GetListAtkInfo returns seven attack
 * entries, each an ordered list of actions: an integer marker, sound and effect prefabs, waits,
 * state toggles, gravity changes, moves and a presentation step. The timing constants mark when
 * effects fire within an attack, and the waits between actions are differences of those marks, so
 * the steps add up to the attack's length. The public prefab fields are not set here and are
 * passed straight into the actions. SetPictInfo runs at the start of each build so the two
 * presentation-info fields are ready before the bag sequences use them.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 武器固有情報：素手
/// </summary>
public class EqSY10 : EqInfoBase 
{
	// 攻撃時間
	private static readonly float TIME_ATK90		= 0.717f;	// スタイル１
	/// <summary>
	/// Times ending in SHOT mark when an effect fires, measured from the start of the attack; the
	/// TIME_ATK values without SHOT are the attack's total length.
	/// </summary>
	private static readonly float TIME_SHOT_ATK90	= 0.317f;
	/// <summary>
	/// The code waits TIME_SHOT_ATK90B - TIME_SHOT_ATK90 = 0.417 - 0.317 = 0.1 before the second
	/// effect, so these marks must stay in increasing order.
	/// </summary>
	private static readonly float TIME_SHOT_ATK90B	= 0.417f;	// スタイル１：第２のエフェクトを出すタイミング
	private static readonly float TIME_SHOT_ATK90C	= 0.517f;	// スタイル１：第３のエフェクトを出すタイミング
	private static readonly float TIME_ATK91		= 0.433f;	// スタイル２
	private static readonly float TIME_ATK92		= 0.417f;	// スタイル３
	private static readonly float TIME_SHOT_ATK92	= 0.117f;
	private static readonly float TIME_ATK93		= 1.350f;	// スタイル４
	private static readonly float TIME_SHOT_ATK93	= 1.183f;
	private static readonly float TIME_PICT_ATK93	= 0.1f;	// スタイル4：演出のターンオフ
	private static readonly float TIME_ATK94		= 0.433f;	// スタイル５
	/// <summary>
	/// Zero means the effect in the last two attacks is placed right after the step sound, with no
	/// wait.
	/// </summary>
	private static readonly float TIME_SHOT_ATK94	= 0.000f;

	/// <summary> 武器特性（第１キー） </summary>
	public static readonly AtkKeyInfo AtkKey1Info = new AtkKeyInfo( BtnOpes.Manual,
		new List<int>(){
			0, 4,
			2, 1,
			2
		}, (int)NON_FKEY_COMB, 5
	);

	/// <summary> 武器特性（第２キー） </summary>
	public static readonly AtkKeyInfo AtkKey2Info = new AtkKeyInfo( BtnOpes.Manual,
		new List<int>(){ 3, 4, 2 },
		(int)NON_FKEY_COMB, 6
	);

	/// <summary> エフェクトprefab:スタイル1 </summary>
	public GameObject efcSYAtk90;		// 斬撃の雷
	public GameObject efcSYAtk90b;		// インパクト
	public GameObject efcSYAtk90c;		// しびれ

	/// <summary> エフェクトprefab:スタイル2 </summary>
	public GameObject efcSYAtk92;		// 地面に叩きつける１

	/// <summary> エフェクトprefab:スタイル3 </summary>
	public GameObject efcSYAtk93;		// ウォータースクリーン

	/// <summary> エフェクトprefab:スタイル4 </summary>
	public GameObject efcSYAtk94;		// 地面に叩きつける２ 

	/// <summary> SE:Style1 </summary>
	public GameObject efcGain01;		// バッグでの演出群
	public GameObject seSwing3;			// 武器を振り出す音１
	public GameObject stepStart01;		// 一歩目を踏み出す音１
	public GameObject seCBoxHit;		// 衝撃
	public GameObject seCBoxClose;		// カバンを閉める音

	/// <summary> 演出pict:スタイル4 </summary>
	private PictData.PictInfo PI_GAIN01_H = new PictData.PictInfo();
	private PictData.PictInfo PI_GAIN01_V = new PictData.PictInfo();

	/// <summary>
	/// Called to get the full attack list. The order of entries and the order of actions within
	/// each entry both matter, since every action runs after the one before it.
	/// </summary>
	public override List<ObjWAtk.AtkInfo> GetListAtkInfo()
	{
		// Must run before any action is built, because the bag sequences take PI_GAIN01_H and
		// PI_GAIN01_V as they stand.
		SetPictInfo();
		List<ObjWAtk.AtkInfo> listinfo = new List<ObjWAtk.AtkInfo>();
		ObjWAtk.AtkInfo info = new ObjWAtk.AtkInfo();

		// スタイル１
		// キー： [１　， ３　，　５　，　７]
		//       左　，１　，　３　，　５
		info.ListAction.Add( new ObjWAtk.AtkAction( 90 ));
		info.ListAction.Add( new ObjWAtk.AtkAction( seSwing3 ) );
		info.ListAction.Add( new ObjWAtk.AtkAction( TIME_SHOT_ATK90 ));
		EfcData.EfcInfo efcinfo = new EfcData.EfcInfo( 
			EfcData.attribute.blow, ObjShake.Impacts.low, new Vector2(0.5f,0.0f), 5, EfcData.StopPwrs.light, true
		);
		info.ListAction.Add( new ObjWAtk.AtkAction( efcSYAtk90, new Vector2( 0.0f, 0.9f ), efcinfo ) );
		// Waits are differences between marks, so the total is 0.317 + 0.1 + 0.1 + 0.2 = 0.717,
		// which is TIME_ATK90.
		info.ListAction.Add( new ObjWAtk.AtkAction( TIME_SHOT_ATK90B - TIME_SHOT_ATK90 ));
		efcinfo = new EfcData.EfcInfo( 
			EfcData.attribute.blow, ObjShake.Impacts.mid, new Vector2(0.5f,0.0f), 15, EfcData.StopPwrs.heavy, true
		);
		info.ListAction.Add( new ObjWAtk.AtkAction( efcSYAtk90b, new Vector2( 1.12f, 0.0f ), efcinfo ) );
		info.ListAction.Add( new ObjWAtk.AtkAction( seCBoxHit ));
		info.ListAction.Add( new ObjWAtk.AtkAction( TIME_SHOT_ATK90C - TIME_SHOT_ATK90B ));
		efcinfo = new EfcData.EfcInfo( 
			EfcData.attribute.blow, ObjShake.Impacts.low, new Vector2(0.5f,0.0f), 5, EfcData.StopPwrs.light, true
		);
		info.ListAction.Add( new ObjWAtk.AtkAction( efcSYAtk90c, new Vector2( 1.2f, -1.1f ), efcinfo ) );
		// The remaining time is 0.717 - 0.517 = 0.2, which pads the attack out to its full length.
		float wait = TIME_ATK90 - TIME_SHOT_ATK90C;
		info.ListAction.Add( new ObjWAtk.AtkAction( wait ));
		listinfo.Add( info );

		// キー： [２　，４　、６　，WaitOn + Z　]
		//	     左上，右上，右下，上移動中
		info = new ObjWAtk.AtkInfo();
		info.ListAction.Add( new ObjWAtk.AtkAction( 91 ));
		info.ListAction.Add( new ObjWAtk.AtkAction( TIME_ATK91 ));
		listinfo.Add( info );

		// キー： [２　，４　、６　，WaitOn + Z　]
		//	     左上，右上，右下，上移動中
		// 横に突進しながら、地面に叩きつける
		info = new ObjWAtk.AtkInfo();
		info.ListAction.Add( new ObjWAtk.AtkAction( 92 ));
		info.ListAction.Add( new ObjWAtk.AtkAction( TIME_SHOT_ATK92 ));
		// Through state is turned on here and off again near the end; removing either toggle
		// leaves it switched the wrong way.
		info.ListAction.Add( new ObjWAtk.AtkAction( ObjWAtk.State.through, true ));
		info.ListAction.Add( new ObjWAtk.AtkAction( ObjWDogCrg.GRAVI_DEFAULT, ObjWAtk.Kinds.setGravity ));
		info.ListAction.Add( new ObjWAtk.AtkAction( new Vector2( 12.0f, 0.0f), ObjWAtk.Kinds.move ));
		efcinfo = new EfcData.EfcInfo(
			EfcData.attribute.blow, ObjShake.Impacts.mid, new Vector2(1f,0.0f), 20, EfcData.StopPwrs.heavy, true
		);
		info.ListAction.Add( new ObjWAtk.AtkAction( efcSYAtk92, new Vector2( 0f, -0.4f ), efcinfo ));

		// The shot wait is 0.417 - 0.117 - 0.2 = 0.1. The 0.2 is covered by the two 0.1 waits that
		// follow, so the total is still 0.417.
		info.ListAction.Add( new ObjWAtk.AtkAction( TIME_ATK92 - TIME_SHOT_ATK92 - 0.2f ));
		info.ListAction.Add( new ObjWAtk.AtkAction( SYCtrl.GRAVI_DEFAULT, ObjWAtk.Kinds.setGravity ));
		info.ListAction.Add( new ObjWAtk.AtkAction( 0.1f ));
		info.ListAction.Add( new ObjWAtk.AtkAction( ObjWAtk.State.through, false ));
		info.ListAction.Add( new ObjWAtk.AtkAction( 0.1f ));
		listinfo.Add( info );


		// キー： [２　，４　、６　，WaitOn + Z　]
		//	     左上，右上，右下，上移動中
		// バッグの演出中はバリアを貼り、その後ウォータースクリーンで攻撃する

		info = new ObjWAtk.AtkInfo();
		info.ListAction.Add( new ObjWAtk.AtkAction( 93 ));
		info.ListAction.Add( new ObjWAtk.AtkAction( seCBoxClose ));
		// Cancelling is allowed while the bag presentation and barrier run, and is switched back
		// off just before the water screen fires.
		info.ListAction.Add( new ObjWAtk.AtkAction( ObjWAtk.StateCancels.Possible ));
		info.ListAction.Add( new ObjWAtk.AtkAction( TIME_PICT_ATK93 ));
		info.ListAction.Add( new ObjWAtk.AtkAction( ObjWAtk.State.barrier, true ));
		info.ListAction.Add( new ObjWAtk.AtkAction( efcGain01, PI_GAIN01_H ));
		// The second presentation uses PI_GAIN01_V, starting 0.15 after the horizontal one.
		info.ListAction.Add( new ObjWAtk.AtkAction( 0.15f ));
		info.ListAction.Add( new ObjWAtk.AtkAction( efcGain01, PI_GAIN01_V ));

		// Subtracts the 0.15 already spent between the two presentations: 1.183 - 0.15 = 1.033.
		info.ListAction.Add( new ObjWAtk.AtkAction( TIME_SHOT_ATK93 - 0.15f) );
		info.ListAction.Add( new ObjWAtk.AtkAction( new ObjWAtk.AtkActionInspi( -100f )));
		info.ListAction.Add( new ObjWAtk.AtkAction( ObjWAtk.StateCancels.None ));
		efcinfo = new EfcData.EfcInfo(
			EfcData.attribute.cold, ObjShake.Impacts.low, new Vector2(1f,0f), 20, EfcData.StopPwrs.heavy, true
		);
		info.ListAction.Add( new ObjWAtk.AtkAction( efcSYAtk93, new Vector2( 1.3f, 0.24f ), efcinfo ));
		info.ListAction.Add( new ObjWAtk.AtkAction(	0.084f ));
		info.ListAction.Add( new ObjWAtk.AtkAction( ObjWAtk.State.barrier, false ));
		// Takes off the 0.084 spent with the barrier still up after the shot: 1.350 - 1.183 -
		// 0.084 = 0.083.
		wait = TIME_ATK93 - TIME_SHOT_ATK93 - 0.084f;
		info.ListAction.Add( new ObjWAtk.AtkAction( wait ));
		listinfo.Add( info );



		// キー： [４　，６　，５]
		//	     右上，右下，上
		info = new ObjWAtk.AtkInfo();
		// The marker here is 53, not a 9x value like the other attacks.
		info.ListAction.Add( new ObjWAtk.AtkAction( 53 ));
		info.ListAction.Add( new ObjWAtk.AtkAction( stepStart01 ));
		info.ListAction.Add( new ObjWAtk.AtkAction( TIME_SHOT_ATK94 ));
		efcinfo = new EfcData.EfcInfo(
			EfcData.attribute.cold, ObjShake.Impacts.low, new Vector2(1f,0f), 15, EfcData.StopPwrs.heavy, true
		);
		info.ListAction.Add( new ObjWAtk.AtkAction( efcSYAtk94, new Vector2( 1.38f, 0f ), efcinfo ));
		info.ListAction.Add( new ObjWAtk.AtkAction( TIME_ATK94 - TIME_SHOT_ATK94 ));
		listinfo.Add( info );

		// 地面から衝撃波が前後に発生する
		info = new ObjWAtk.AtkInfo();
		// Same start as the previous entry, but it places five copies of the effect instead of
		// one.
		info.ListAction.Add( new ObjWAtk.AtkAction( 53 ));
		info.ListAction.Add( new ObjWAtk.AtkAction( stepStart01 ));
		info.ListAction.Add( new ObjWAtk.AtkAction( TIME_SHOT_ATK94 ));
		efcinfo = new EfcData.EfcInfo(
			EfcData.attribute.cold, ObjShake.Impacts.low, new Vector2(1f,0f), 15, EfcData.StopPwrs.heavy, true
		);
		// The same EfcInfo instance goes to all five effects. The offsets are 2.0 apart: three in
		// front at 1.38, 3.38 and 5.38, and two behind at -1.38 and -3.38.
		info.ListAction.Add( new ObjWAtk.AtkAction( efcSYAtk94, new Vector2( 1.38f, 0f ), efcinfo ));
		info.ListAction.Add( new ObjWAtk.AtkAction( efcSYAtk94, new Vector2( 3.38f, 0f ), efcinfo ));
		info.ListAction.Add( new ObjWAtk.AtkAction( efcSYAtk94, new Vector2( 5.38f, 0f ), efcinfo ));
		info.ListAction.Add( new ObjWAtk.AtkAction( efcSYAtk94, new Vector2( -1.38f, 0f ), efcinfo ));
		info.ListAction.Add( new ObjWAtk.AtkAction( efcSYAtk94, new Vector2( -3.38f, 0f ), efcinfo ));
		info.ListAction.Add( new ObjWAtk.AtkAction( TIME_ATK94 - TIME_SHOT_ATK94 ));
		listinfo.Add( info );


		// キー： [１　，６　，WaitOn + Z　]
		//	     左上，右下，上移動中
		// バッグの演出中はバリアを貼り、上昇して雷とウォータースクリーンで攻撃する
		info = new ObjWAtk.AtkInfo();
		info.ListAction.Add( new ObjWAtk.AtkAction( 93 ));
		info.ListAction.Add( new ObjWAtk.AtkAction( seCBoxClose ));
		info.ListAction.Add( new ObjWAtk.AtkAction( ObjWAtk.StateCancels.Possible ));
		info.ListAction.Add( new ObjWAtk.AtkAction( TIME_PICT_ATK93 ));
		info.ListAction.Add( new ObjWAtk.AtkAction( ObjWAtk.State.barrier, true ));
		info.ListAction.Add( new ObjWAtk.AtkAction( efcGain01, PI_GAIN01_H ));
		info.ListAction.Add( new ObjWAtk.AtkAction( 0.15f ));
		info.ListAction.Add( new ObjWAtk.AtkAction( efcGain01, PI_GAIN01_V ));
		// After the bag presentations, this variant waits 0.2, moves up by 5, then waits 0.3
		// before firing.
		info.ListAction.Add( new ObjWAtk.AtkAction( 0.2f) );
		info.ListAction.Add( new ObjWAtk.AtkAction( new Vector2( 0f, 5f ), ObjWAtk.Kinds.move ));
		info.ListAction.Add( new ObjWAtk.AtkAction( 0.3f) );
		efcinfo = new EfcData.EfcInfo(
			EfcData.attribute.cold, ObjShake.Impacts.low, new Vector2(1f,0f), 20, EfcData.StopPwrs.heavy, true
		);
		// Reuses the style-1 prefab with a cold EfcInfo, and the same EfcInfo is passed again to
		// the water screen below.
		info.ListAction.Add( new ObjWAtk.AtkAction( efcSYAtk90, new Vector2( 0f, -0.4f ), efcinfo ));

		// Subtracts the 0.15 presentation gap and the 0.2 + 0.3 waits around the rise: 1.183 -
		// 0.15 - 0.5 = 0.533.
		info.ListAction.Add( new ObjWAtk.AtkAction( TIME_SHOT_ATK93 - 0.15f - 0.5f) );
		info.ListAction.Add( new ObjWAtk.AtkAction( new ObjWAtk.AtkActionInspi( -100f )));
		info.ListAction.Add( new ObjWAtk.AtkAction( ObjWAtk.StateCancels.None ));
		info.ListAction.Add( new ObjWAtk.AtkAction( efcSYAtk93, new Vector2( 1.3f, 0.24f ), efcinfo ));
		info.ListAction.Add( new ObjWAtk.AtkAction(	0.084f ));
		info.ListAction.Add( new ObjWAtk.AtkAction( ObjWAtk.State.barrier, false ));
		wait = TIME_ATK93 - TIME_SHOT_ATK93 - 0.084f;
		info.ListAction.Add( new ObjWAtk.AtkAction( wait ));
		listinfo.Add( info );

		return listinfo;
	}

	// 演出情報の設定
	private void SetPictInfo()
	{
		// Both entries use a zero offset and 1f, and differ only in the angle value: -20 for
		// horizontal and 70 for vertical.
		PI_GAIN01_H.Init( new Vector2( 0f, 0f), -20f, 1f, true );
		PI_GAIN01_V.Init( new Vector2( 0f, 0f), 70f, 1f, true );
	}
}
