/*
 * Supplies one piece of equipment's attack definitions by overriding GetListAtkInfo from
 * EqInfoBase. Each call builds a fresh list of eight AtkInfo entries. Each entry is an ordered
 * series of AtkAction steps drawn from these kinds: an animation number, timed gaps, effect spawns
 * with EfcInfo data, moves, sound objects and a through-state toggle. The paired time constants
 * set the gaps, so each entry's closing wait is derived from its total and shot times. The effect
 * and sound fields are read only while the list is built, so their references at that moment are
 * what the actions receive.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 武器固有情報：素手
/// </summary>
public class EqSY09 : EqInfoBase 
{
	// 攻撃時間
	private static readonly float TIME_ATK80		= 0.417f;		// スタイル１
	/// <summary>
	/// The shot time is the gap placed right after the animation step, before the first effect
	/// spawns; each entry's closing wait is TIME_ATK minus this value minus one more gap.
	/// </summary>
	private static readonly float TIME_SHOT_ATK80	= 0.117f;
	private static readonly float TIME_ATK81		= 0.417f;		// スタイル２
	private static readonly float TIME_SHOT_ATK81	= 0.117f;
	/// <summary>
	/// Style 3 has the longest lead-in: its 0.417 shot time leaves 0.617 - 0.417 - 0.1 = 0.1 for
	/// the closing wait.
	/// </summary>
	private static readonly float TIME_ATK82		= 0.617f;		// スタイル３
	private static readonly float TIME_SHOT_ATK82	= 0.417f;
	/// <summary>
	/// For style 4 the closing wait works out to 0.433 - 0.100 - 0.1 = 0.233.
	/// </summary>
	private static readonly float TIME_ATK83		= 0.433f;		// スタイル４
	private static readonly float TIME_SHOT_ATK83	= 0.100f;

	/// <summary> 武器特性（第１キー） </summary>
	public static readonly AtkKeyInfo AtkKey1Info = new AtkKeyInfo( BtnOpes.Manual,
		new List<int>(){ 0, 1, 2 },
		3, 7
	);

	/// <summary> 武器特性（第２キー） </summary>
	public static readonly AtkKeyInfo AtkKey2Info = new AtkKeyInfo( BtnOpes.Manual,
		new List<int>(){ 4, 4, 5 },
		6, 2
	);

	/// <summary> エフェクトprefab:スタイル1 </summary>
	public GameObject efcSYAtk80;		// 飛ぶ斬撃
	/// <summary>
	/// Follows efcSYAtk80 after a 0.1 gap in every animation 80 entry; its EfcInfo uses 7 and
	/// StopPwrs.light, where the first slash uses 5 and none.
	/// </summary>
	public GameObject efcSYAtk80b;		// 出始めの斬撃波

	/// <summary> エフェクトprefab:スタイル2 </summary>
	public GameObject efcSYAtk81;		// 飛ぶ蹴り
	/// <summary>
	/// Follows efcSYAtk81 after a 0.1 gap; its EfcInfo has 5.5 on x and 13, the largest such values
	/// here, and the only StopPwrs.heavy.
	/// </summary>
	public GameObject efcSYAtk81b;		// 出始めの蹴り波

	/// <summary> エフェクトprefab:スタイル3 </summary>
	public GameObject efcFFox;			// 火の子

	/// <summary> SE:Style1 </summary>
	public GameObject seFFox;			// 火の子を放つ減
	/// <summary>
	/// Added after the fireballs in the animation 82 and 83 entries, while seFFox goes with the
	/// slash and kick effects of animations 80 and 81.
	/// </summary>
	public GameObject seFFox2;			// 火が弾ける音


	public override List<ObjWAtk.AtkInfo> GetListAtkInfo()
	{
		// Each entry's position in this list is fixed by the order of the Add calls below, from 0
		// for the first ground style to 7 for the last; inserting or reordering entries shifts
		// every later position.
		List<ObjWAtk.AtkInfo> listinfo = new List<ObjWAtk.AtkInfo>();
		ObjWAtk.AtkInfo info = new ObjWAtk.AtkInfo();

		// スタイル１
		// キー： [１　， ３　，　５　，　７]
		//       左　，１　，　３　，　５
		info.SetFlagWaitChainAnm();
		// Steps are appended in this order: animation, shot gap, slash effect, a move of 7 on x,
		// sound, a 0.1 gap, the second wave, then the closing wait.
		info.ListAction.Add( new ObjWAtk.AtkAction( 80 ));
		info.ListAction.Add( new ObjWAtk.AtkAction( TIME_SHOT_ATK80 ));
		EfcData.EfcInfo efcinfo = new EfcData.EfcInfo( 
			EfcData.attribute.heat, ObjShake.Impacts.low, new Vector2(2.0f,0.0f), 5, EfcData.StopPwrs.none, true
		);
		info.ListAction.Add( new ObjWAtk.AtkAction( efcSYAtk80, new Vector2( 0.1f, -0.65f ), efcinfo ) );
		info.ListAction.Add( new ObjWAtk.AtkAction( new Vector2( 7.0f, 0.0f), ObjWAtk.Kinds.move ));
		info.ListAction.Add( new ObjWAtk.AtkAction( seFFox ) );
		info.ListAction.Add( new ObjWAtk.AtkAction( 0.1f ));
		efcinfo = new EfcData.EfcInfo( 
			EfcData.attribute.heat, ObjShake.Impacts.low, new Vector2(2.5f,0.0f), 7, EfcData.StopPwrs.light, true
		);
		info.ListAction.Add( new ObjWAtk.AtkAction( efcSYAtk80b, new Vector2( 0.8f, 0.1f ), efcinfo ) );
		// Worked example: 0.417 - 0.117 - 0.1 = 0.2, so the gaps 0.117, 0.1 and 0.2 add back up to
		// TIME_ATK80.
		float wait = TIME_ATK80 - TIME_SHOT_ATK80 - 0.1f;
		info.ListAction.Add( new ObjWAtk.AtkAction( wait ));
		listinfo.Add( info );

		// キー： [２　，４　、６　，WaitOn + Z　]
		//	     左上，右上，右下，上移動中
		info = new ObjWAtk.AtkInfo();
		info.ListAction.Add( new ObjWAtk.AtkAction( 81 ));
		info.ListAction.Add( new ObjWAtk.AtkAction( TIME_SHOT_ATK81 ));
		efcinfo = new EfcData.EfcInfo( 
			EfcData.attribute.heat, ObjShake.Impacts.low, new Vector2(2.0f,0.0f), 5, EfcData.StopPwrs.none, true
		);
		info.ListAction.Add( new ObjWAtk.AtkAction( efcSYAtk81, new Vector2( 0.1f, 0.1f ), efcinfo ) );
		// Moves 6 on x, one less than the animation 80 entry.
		info.ListAction.Add( new ObjWAtk.AtkAction( new Vector2( 6.0f, 0.0f), ObjWAtk.Kinds.move ));
		info.ListAction.Add( new ObjWAtk.AtkAction( seFFox ) );
		info.ListAction.Add( new ObjWAtk.AtkAction( 0.1f ));
		efcinfo = new EfcData.EfcInfo( 
			EfcData.attribute.heat, ObjShake.Impacts.low, new Vector2(5.5f,0.0f), 13, EfcData.StopPwrs.heavy, true
		);
		info.ListAction.Add( new ObjWAtk.AtkAction( efcSYAtk81b, new Vector2( 0.75f, -0.15f ), efcinfo ) );
		// 0.417 - 0.117 - 0.1 = 0.2, the same as the first entry because both styles share the
		// same times.
		wait = TIME_ATK81 - TIME_SHOT_ATK81 - 0.1f;
		info.ListAction.Add( new ObjWAtk.AtkAction( wait ));
 		listinfo.Add( info );

		// キー： [２　，４　、６　，WaitOn + Z　]
		//	     左上，右上，右下，上移動中
		// 後ろに下がりながら、火の子を３つ放つ
		info = new ObjWAtk.AtkInfo();
		info.ListAction.Add( new ObjWAtk.AtkAction( 82 ));
		// Through state is turned on before the backward move and turned off again only after the
		// three fireballs and the 0.1 gap, so it spans the retreat and the burst; dropping the
		// later false step leaves no step in this entry that turns it off.
		info.ListAction.Add( new ObjWAtk.AtkAction( ObjWAtk.State.through, true ));
		// A negative x gives the backward movement described above.
		info.ListAction.Add( new ObjWAtk.AtkAction( new Vector2( -8.0f, 0.0f), ObjWAtk.Kinds.move ));



		info.ListAction.Add( new ObjWAtk.AtkAction( TIME_SHOT_ATK82 ));
		efcinfo = new EfcData.EfcInfo( 
			EfcData.attribute.heat, ObjShake.Impacts.low, new Vector2(0.0f,0.0f), 5, EfcData.StopPwrs.none, false
		);
		// All three fireballs take the same EfcInfo with a zero Vector2 and a false last flag;
		// only the fourth argument changes, stepping from 6.5 to 7.5 on x and 1 to 3 on y.
		info.ListAction.Add( new ObjWAtk.AtkAction( efcFFox, new Vector2( 0.45f, -0.25f ), efcinfo, new Vector2( 6.5f, 1.0f ) ));
		info.ListAction.Add( new ObjWAtk.AtkAction( efcFFox, new Vector2( 0.45f, -0.25f ), efcinfo, new Vector2( 7.0f, 2.0f )) );
		info.ListAction.Add( new ObjWAtk.AtkAction( efcFFox, new Vector2( 0.45f, -0.25f ), efcinfo, new Vector2( 7.5f, 3.0f ) ));
		info.ListAction.Add( new ObjWAtk.AtkAction( seFFox2 ) );

		info.ListAction.Add( new ObjWAtk.AtkAction( 0.1f ));
		info.ListAction.Add( new ObjWAtk.AtkAction( ObjWAtk.State.through, false ));
		wait = TIME_ATK82 - TIME_SHOT_ATK82 - 0.1f;
		info.ListAction.Add( new ObjWAtk.AtkAction( wait ));
		listinfo.Add( info );



		// Air1 : スタイル１
		// キー： [１　， ３　，　５　，　７]
		//       左　，１　，　３　，　５
		info = new ObjWAtk.AtkInfo();
		info.SetFlagWaitChainAnm();
		info.ListAction.Add( new ObjWAtk.AtkAction( 80 ));
		info.ListAction.Add( new ObjWAtk.AtkAction( TIME_SHOT_ATK80 ));
		efcinfo = new EfcData.EfcInfo( 
			EfcData.attribute.heat, ObjShake.Impacts.low, new Vector2(3.5f,0.0f), 5, EfcData.StopPwrs.none, true
		);
		info.ListAction.Add( new ObjWAtk.AtkAction( efcSYAtk80, new Vector2( 0.1f, -0.65f ), efcinfo ) );
		// Matches the first entry except that the slash's EfcInfo uses 3.5 instead of 2.0 on x and
		// the move is 11 instead of 7.
		info.ListAction.Add( new ObjWAtk.AtkAction( new Vector2( 11.0f, 0.0f), ObjWAtk.Kinds.move ));
		info.ListAction.Add( new ObjWAtk.AtkAction( seFFox ) );
		info.ListAction.Add( new ObjWAtk.AtkAction( 0.1f ));
		efcinfo = new EfcData.EfcInfo( 
			EfcData.attribute.heat, ObjShake.Impacts.low, new Vector2(2.5f,0.0f), 7, EfcData.StopPwrs.light, true
		);
		info.ListAction.Add( new ObjWAtk.AtkAction( efcSYAtk80b, new Vector2( 0.8f, 0.1f ), efcinfo ) );
		wait = TIME_ATK80 - TIME_SHOT_ATK80 - 0.1f;
		info.ListAction.Add( new ObjWAtk.AtkAction( wait ));
		listinfo.Add( info );

		// Air2 : スタイル１
		// キー： [２　，４　、６　，WaitOn + Z　]
		//	     左上，右上，右下，上移動中
		info = new ObjWAtk.AtkInfo();
		info.ListAction.Add( new ObjWAtk.AtkAction( 83 ));
		info.ListAction.Add( new ObjWAtk.AtkAction( TIME_SHOT_ATK83 ));
		efcinfo = new EfcData.EfcInfo( 
			EfcData.attribute.heat, ObjShake.Impacts.low, new Vector2(0.0f,0.0f), 5, EfcData.StopPwrs.none, false
		);
		// A single fireball whose fourth argument lies almost entirely along y, 0.6 against 11.
		info.ListAction.Add( new ObjWAtk.AtkAction( efcFFox, new Vector2( 0.45f, -0.25f ), efcinfo, new Vector2( 0.6f, 11.0f ) ));
		info.ListAction.Add( new ObjWAtk.AtkAction( seFFox2 ) );
		// 0.433 - 0.100 - 0.1 = 0.233; this entry has no separate 0.1 gap step.
		wait = TIME_ATK83 - TIME_SHOT_ATK83 - 0.1f;
		info.ListAction.Add( new ObjWAtk.AtkAction( wait ));
		listinfo.Add( info );

		// 2発めからは飛び散る
		// キー： [２　，４　、６　，WaitOn + Z　]
		//	     左上，右上，右下，上移動中
		info = new ObjWAtk.AtkInfo();
		info.ListAction.Add( new ObjWAtk.AtkAction( 83 ));
		info.ListAction.Add( new ObjWAtk.AtkAction( TIME_SHOT_ATK83 ));
		efcinfo = new EfcData.EfcInfo( 
			EfcData.attribute.heat, ObjShake.Impacts.low, new Vector2(0.0f,0.0f), 5, EfcData.StopPwrs.none, false
		);
		// Three fireballs with x rising 0.1, 0.7, 1.4 while y falls 12, 10.5, 9, so each shot
		// leans further along x.
		info.ListAction.Add( new ObjWAtk.AtkAction( efcFFox, new Vector2( 0.45f, -0.25f ), efcinfo, new Vector2( 0.1f, 12.0f ) ));
		info.ListAction.Add( new ObjWAtk.AtkAction( efcFFox, new Vector2( 0.45f, -0.25f ), efcinfo, new Vector2( 0.7f, 10.5f ) ));
		info.ListAction.Add( new ObjWAtk.AtkAction( efcFFox, new Vector2( 0.45f, -0.25f ), efcinfo, new Vector2( 1.4f, 9.0f ) ));
		info.ListAction.Add( new ObjWAtk.AtkAction( seFFox2 ) );
		wait = TIME_ATK83 - TIME_SHOT_ATK83 - 0.1f;
		info.ListAction.Add( new ObjWAtk.AtkAction( wait ));
		listinfo.Add( info );

		// 3発め
		info = new ObjWAtk.AtkInfo();
		info.ListAction.Add( new ObjWAtk.AtkAction( 83 ));
		info.ListAction.Add( new ObjWAtk.AtkAction( TIME_SHOT_ATK83 ));
		efcinfo = new EfcData.EfcInfo( 
			EfcData.attribute.heat, ObjShake.Impacts.low, new Vector2(0.0f,0.0f), 5, EfcData.StopPwrs.none, false
		);
		// A single fireball again, at 2.75 on x and 9.5 on y.
		info.ListAction.Add( new ObjWAtk.AtkAction( efcFFox, new Vector2( 0.45f, -0.25f ), efcinfo, new Vector2( 2.75f, 9.5f ) ));
		info.ListAction.Add( new ObjWAtk.AtkAction( seFFox2 ) );
		wait = TIME_ATK83 - TIME_SHOT_ATK83 - 0.1f;
		info.ListAction.Add( new ObjWAtk.AtkAction( wait ));
		listinfo.Add( info );



		// スタイル１
		// キー： [１　， ３　，　５　，　７]
		//       左　，１　，　３　，　５
		info = new ObjWAtk.AtkInfo();
		info.SetFlagWaitChainAnm();
		info.ListAction.Add( new ObjWAtk.AtkAction( 80 ));
		info.ListAction.Add( new ObjWAtk.AtkAction( TIME_SHOT_ATK80 ));
		efcinfo = new EfcData.EfcInfo( 
			EfcData.attribute.heat, ObjShake.Impacts.low, new Vector2(2.0f,0.0f), 5, EfcData.StopPwrs.none, true
		);
		info.ListAction.Add( new ObjWAtk.AtkAction( efcSYAtk80, new Vector2( 0.1f, -0.65f ), efcinfo ) );
		info.ListAction.Add( new ObjWAtk.AtkAction( new Vector2( 7.0f, 0.0f), ObjWAtk.Kinds.move ));
		info.ListAction.Add( new ObjWAtk.AtkAction( seFFox ) );
		info.ListAction.Add( new ObjWAtk.AtkAction( 0.1f ));
		efcinfo = new EfcData.EfcInfo( 
			EfcData.attribute.heat, ObjShake.Impacts.low, new Vector2(2.5f,0.0f), 7, EfcData.StopPwrs.light, true
		);
		info.ListAction.Add( new ObjWAtk.AtkAction( efcSYAtk80b, new Vector2( 0.8f, 0.1f ), efcinfo ) );
		// The 0.05 gaps stagger the two extra fireballs that follow the second wave.
		info.ListAction.Add( new ObjWAtk.AtkAction( 0.05f ));

		efcinfo = new EfcData.EfcInfo( 
			EfcData.attribute.heat, ObjShake.Impacts.low, new Vector2(0.0f,0.0f), 5, EfcData.StopPwrs.none, false
		);
		info.ListAction.Add( new ObjWAtk.AtkAction( efcFFox, new Vector2( 0.45f, -0.25f ), efcinfo, new Vector2( 6.5f, 1.4f ) ));
		info.ListAction.Add( new ObjWAtk.AtkAction( 0.05f ));
		info.ListAction.Add( new ObjWAtk.AtkAction( efcFFox, new Vector2( 0.45f, -0.25f ), efcinfo, new Vector2( 6.5f, 1.6f ) ));
		// Subtracts 0.2 instead of 0.1: 0.417 - 0.117 - 0.2 = 0.1.
		wait = TIME_ATK80 - TIME_SHOT_ATK80 - 0.2f;
		info.ListAction.Add( new ObjWAtk.AtkAction( wait ));
		listinfo.Add( info );



		// A new list is built and returned on every call; nothing here keeps it between calls.
		return listinfo;
	}
}
