/*
 * Builds the ordered list of attack definitions for another equipment set, following the same
 * pattern. GetListAtkInfo calls SetPictInfo so that the two shared PictInfo objects are
 * initialised, then builds seven AtkInfo entries from action steps. In each entry, float-only
 * waits computed from the TIME_ constants sum to that attack's total. Effects, sounds, moves,
 * gravity changes, shakes and through or cancel toggles are placed at the derived offsets. Several
 * entries reuse another entry's animation and timing but change the movement or effect parameters.
 */
using System.Collections.Generic;
using UnityEngine;

public class EqSY04 : EqInfoBase {
	#region マジック値
	/// <summary>
	/// Hit offsets are given as absolute times from the start of the attack. The code builds each
	/// wait as the difference between consecutive offsets; for example, TIME_SHOT_ATK33_2 -
	/// TIME_SHOT_ATK33_1 = 0.328.
	/// </summary>
	private static readonly float
		TIME_ATK30=0.433f,
		TIME_SHOT_ATK30=0.183f,
		TIME_ATK31=0.6f,
		TIME_SHOT_ATK31=0.25f,
		TIME_TEND_ATK31=0.433f,
		TIME_ATK32=1.017f,
		TIME_SHOT_ATK32=0.767f,
		TIME_PICT_ATK32=0.183f,
		TIME_ATK33=1.4f,
		TIME_SHOT_ATK33_1=0.1f,
		TIME_SHOT_ATK33_2=0.428f,
		TIME_SHOT_ATK33_3=0.756f,
		TIME_TEND_ATK33=1.1f,
		TIME_ATK34=0.717f,
		TIME_SHOT_ATK34_1=0.117f,
		TIME_SHOT_ATK34_2=0.117f,
		TIME_SHOT_ATK34_3=0.317f;
	#endregion
	#region 読込用のフィールド変数
	/// <summary>
	/// These are public, so Unity serializes them for inspector assignment. Their current
	/// references are handed to the actions when GetListAtkInfo runs.
	/// </summary>
	public GameObject efcTail30, efcTail31;
	public GameObject efcTdr01;
	public GameObject efcAtk34, efcAtk34Sub;
	public GameObject efcGain01;
	public GameObject seTailAtk01, seTdr01, sePiriri;
	#endregion
	#region 入力データ
	/// <summary>
	/// Static and readonly, so both key descriptions are built once and shared across instances.
	/// </summary>
	public static readonly AtkKeyInfo
		AtkKey1Info=new AtkKeyInfo(
			BtnOpes.Manual,new List<int>() {
				(int)BtnData.Kinds.L,
				(int)BtnData.Kinds.R,
				(int)BtnData.Kinds.O
			},
			NON_FKEY_COMB,
			5
		),
		AtkKey2Info=new AtkKeyInfo(
			BtnOpes.Manual,new List<int>() {
				(int)BtnData.Kinds.I
			},
			3,
			6
		);
	#endregion
	#region メンバ変数
	/// <summary>
	/// Only the striking tail entry references these, and it uses the same efcGain01 object for
	/// both spawns.
	/// </summary>
	private PictData.PictInfo
		PI_GAIN01_H=new PictData.PictInfo(),
		PI_GAIN01_V=new PictData.PictInfo();
	#endregion
	public override List<ObjWAtk.AtkInfo> GetListAtkInfo()
	{
		// This must precede the striking tail entry, whose actions hold these PictInfo objects.
		// Repeating the call re-runs Init on the same instances.
		SetPictInfo();
		
		// Append order fixes each attack's index: opening attack, kick, striking tail, lightning,
		// stake shockwave, spinning tail, downward lightning.
		var listResult=new List<ObjWAtk.AtkInfo>();
		ObjWAtk.AtkInfo refAtkInfo;
		
		//======================================
		//相転移攻撃
		
		//相転移攻撃
		refAtkInfo=new ObjWAtk.AtkInfo();
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction((int)EqAnmData.Nums.S04_E01_0001));
		
		// The wait is 0.183 until the hit, then 0.433 - 0.183 = 0.25, so the entry lasts
		// TIME_ATK30.
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(TIME_SHOT_ATK30));
		
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcTail30,new Vector2(1.25f,-0.5f),
			new EfcData.EfcInfo(EfcData.attribute.elec,ObjShake.Impacts.low,
			new Vector2(3.8f,-0.5f),10f,EfcData.StopPwrs.light,true)));
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(seTailAtk01));
		
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(TIME_ATK30-TIME_SHOT_ATK30));
		
		listResult.Add(refAtkInfo);
		
		//======================================
		//キック
		
		//キック
		refAtkInfo=new ObjWAtk.AtkInfo();
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction((int)EqAnmData.Nums.S04_E02_0001));
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(TIME_SHOT_ATK31));
		// Through starts at the hit, not at the beginning, and ends at TIME_TEND_ATK31. It spans
		// 0.433 - 0.25 = 0.183 of the 0.6 total.
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.through,true));
		
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcTail31,new Vector2(0f,-0.55f),
			new EfcData.EfcInfo(EfcData.attribute.elec,ObjShake.Impacts.low,new Vector2(2f,0f),
			15f,EfcData.StopPwrs.light,true)));
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(new Vector2(7.6f,0.2f),
			ObjWAtk.Kinds.move));
		
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(TIME_TEND_ATK31-TIME_SHOT_ATK31));
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.through,false));
		
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(TIME_ATK31-TIME_TEND_ATK31));
		
		listResult.Add(refAtkInfo);
		
		//======================================
		//打撃テール
		
		//打撃テール
		refAtkInfo=new ObjWAtk.AtkInfo();
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction((int)EqAnmData.Nums.S04_E03_0001));
		// Cancelling is possible from the start until StateCancels.None, 0.05 before the strike.
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.StateCancels.Possible));
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(TIME_PICT_ATK32));
		
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcGain01,PI_GAIN01_H));
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(0.15f));
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcGain01,PI_GAIN01_V));
		// Worked: 0.767 - 0.183 - 0.15 - 0.05 = 0.384. The waits 0.183 + 0.15 + 0.384 + 0.05
		// therefore place the strike at TIME_SHOT_ATK32. Changing the fixed 0.15 or 0.05 waits
		// requires adjusting this subtraction.
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(
			TIME_SHOT_ATK32-TIME_PICT_ATK32-0.15f-0.05f));
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.StateCancels.None));
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(0.05f));
		
		// This Inspi step is placed right before the strike's effect, sound and high-impact shake.
		// All of them share the same moment, 0.767 into the attack.
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(new ObjWAtk.AtkActionInspi(100f)));
		
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcTdr01,new Vector2(1.25f,1.7f),
			new EfcData.EfcInfo(EfcData.attribute.elec,ObjShake.Impacts.mid,
			new Vector2(10f,0f),18f,EfcData.StopPwrs.heavy,true)));
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(seTdr01));
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(ObjShake.Impacts.high));
		
		// The closing wait is 1.017 - 0.767 = 0.25, which completes TIME_ATK32.
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(TIME_ATK32-TIME_SHOT_ATK32));
		
		listResult.Add(refAtkInfo);
		
		//======================================
		//雷撃
		
		//雷撃
		refAtkInfo=new ObjWAtk.AtkInfo();
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction((int)EqAnmData.Nums.S04_E04_0001));
		// The 0.05 is taken off the first offset so that through can be switched on 0.05 before
		// the first hit. The next 0.05 wait restores the exact time of TIME_SHOT_ATK33_1.
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(TIME_SHOT_ATK33_1-0.05f));
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.through,true));
		
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(0.05f));
		// Gravity is set from ObjWDogCrg.GRAVI_DEFAULT at the first hit and set back from
		// SYCtrl.GRAVI_DEFAULT at TIME_TEND_ATK33. Both calls are needed to bracket the three
		// hits.
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(ObjWDogCrg.GRAVI_DEFAULT,
			ObjWAtk.Kinds.setGravity));
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcTail31,new Vector2(0f,-0.55f),
			new EfcData.EfcInfo(EfcData.attribute.elec,ObjShake.Impacts.low,new Vector2(2f,0f),
			5f,EfcData.StopPwrs.light,true)));
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(new Vector2(8f,0.2f),
			ObjWAtk.Kinds.move));
		
		// The three hits fall at 0.1, 0.428 and 0.756, each 0.328 apart. Only the first hit
		// carries a move.
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(TIME_SHOT_ATK33_2-
			TIME_SHOT_ATK33_1));
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcTail31,new Vector2(0f,-0.55f),
			new EfcData.EfcInfo(EfcData.attribute.elec,ObjShake.Impacts.low,new Vector2(2f,0f),
			5f,EfcData.StopPwrs.light,true)));
		
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(TIME_SHOT_ATK33_3-
			TIME_SHOT_ATK33_2));
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcTail31,new Vector2(0f,-0.55f),
			new EfcData.EfcInfo(EfcData.attribute.elec,ObjShake.Impacts.low,new Vector2(2f,0f),
			5f,EfcData.StopPwrs.light,true)));
		
		// The 1.1 - 0.756 = 0.344 wait ends the hit window. Gravity and through are then restored,
		// and the final 0.3 completes the 1.4 total.
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(TIME_TEND_ATK33-
			TIME_SHOT_ATK33_3));
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(SYCtrl.GRAVI_DEFAULT,
			ObjWAtk.Kinds.setGravity));
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.through,false));
		
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(TIME_ATK33-TIME_TEND_ATK33));
		
		listResult.Add(refAtkInfo);
		
		//======================================
		//杭衝撃波
		
		//杭衝撃波
		refAtkInfo=new ObjWAtk.AtkInfo();
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction((int)EqAnmData.Nums.S04_E05_0001));
		// The sound plays at 0.117 together with two mirrored efcAtk34 spawns at x = 1.75 and x =
		// -1.75.
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(TIME_SHOT_ATK34_1));
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(sePiriri));
		
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcAtk34,new Vector2(1.75f,-0.25f),
			new EfcData.EfcInfo(EfcData.attribute.elec,ObjShake.Impacts.mid,
			new Vector2(10f,0f),10f,EfcData.StopPwrs.heavy,true)));
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcAtk34,new Vector2(-1.75f,-0.25f),
			new EfcData.EfcInfo(EfcData.attribute.elec,ObjShake.Impacts.mid,
			new Vector2(10f,0f),10f,EfcData.StopPwrs.heavy,true)));
		
		// TIME_SHOT_ATK34_2 equals TIME_SHOT_ATK34_1, so this wait is zero and the first
		// efcAtk34Sub pair spawns at the same moment as the main pair.
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(TIME_SHOT_ATK34_2-
			TIME_SHOT_ATK34_1));
		
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcAtk34Sub,new Vector2(1.75f,-0.25f),
			new EfcData.EfcInfo(EfcData.attribute.blow,ObjShake.Impacts.mid,
			Vector2.zero,5f,EfcData.StopPwrs.heavy,true)));
		// The Sub spawns use blow with Vector2.zero as the vector where the main spawns use (10,
		// 0), and each pair is mirrored on x.
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcAtk34Sub,new Vector2(-1.75f,-0.25f),
			new EfcData.EfcInfo(EfcData.attribute.blow,ObjShake.Impacts.mid,
			Vector2.zero,5f,EfcData.StopPwrs.heavy,true)));
		
		// The wait is 0.317 - 0.117 = 0.2 before the second Sub pair. The closing wait of 0.717 -
		// 0.317 = 0.4 brings the entry to TIME_ATK34.
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(TIME_SHOT_ATK34_3-
			TIME_SHOT_ATK34_2));
		
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcAtk34Sub,new Vector2(1.75f,-0.25f),
			new EfcData.EfcInfo(EfcData.attribute.blow,ObjShake.Impacts.mid,
			Vector2.zero,5f,EfcData.StopPwrs.heavy,true)));
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcAtk34Sub,new Vector2(-1.75f,-0.25f),
			new EfcData.EfcInfo(EfcData.attribute.blow,ObjShake.Impacts.mid,
			Vector2.zero,5f,EfcData.StopPwrs.heavy,true)));
		
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(TIME_ATK34-TIME_SHOT_ATK34_3));
		
		listResult.Add(refAtkInfo);
		
		//======================================
		//回転テール
		
		//回転テール
		refAtkInfo=new ObjWAtk.AtkInfo();
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction((int)EqAnmData.Nums.S04_E02_0001));
		// Reuses the kick animation and TIME_ATK31 timing, but the move of (11, 0.2) and through
		// are applied at the start, before the first wait. The hit itself has no sound step.
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(new Vector2(11f,0.2f),
			ObjWAtk.Kinds.move));
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.through,true));
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(TIME_SHOT_ATK31));
		
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcTail31,new Vector2(0f,-0.55f),
			new EfcData.EfcInfo(EfcData.attribute.elec,ObjShake.Impacts.low,new Vector2(2f,0f),
			15f,EfcData.StopPwrs.light,true)));
		
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(TIME_TEND_ATK31-TIME_SHOT_ATK31));
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.through,false));
		
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(TIME_ATK31-TIME_TEND_ATK31));
		
		listResult.Add(refAtkInfo);
		
		//======================================
		//下向き雷撃
		
		//下向き雷撃
		refAtkInfo=new ObjWAtk.AtkInfo();
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction((int)EqAnmData.Nums.S04_E04_0001));
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(TIME_SHOT_ATK33_1-0.05f));
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.through,true));
		
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(0.05f));
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(ObjWDogCrg.GRAVI_DEFAULT,
			ObjWAtk.Kinds.setGravity));
		// Same timing and gravity bracketing as the lightning entry, but each hit uses (2.5, 0),
		// 7.5 and StopPwrs.heavy. The single move is (0, 1).
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcTail31,new Vector2(0f,-0.55f),
			new EfcData.EfcInfo(EfcData.attribute.elec,ObjShake.Impacts.low,
			new Vector2(2.5f,0f),7.5f,EfcData.StopPwrs.heavy,true)));
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(new Vector2(0f,1f),ObjWAtk.Kinds.move));
		
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(TIME_SHOT_ATK33_2-
			TIME_SHOT_ATK33_1));
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcTail31,new Vector2(0f,-0.55f),
			new EfcData.EfcInfo(EfcData.attribute.elec,ObjShake.Impacts.low,
			new Vector2(2.5f,0f),7.5f,EfcData.StopPwrs.heavy,true)));
		
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(TIME_SHOT_ATK33_3-
			TIME_SHOT_ATK33_2));
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcTail31,new Vector2(0f,-0.55f),
			new EfcData.EfcInfo(EfcData.attribute.elec,ObjShake.Impacts.low,
			new Vector2(2.5f,0f),7.5f,EfcData.StopPwrs.heavy,true)));
		
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(TIME_TEND_ATK33-
			TIME_SHOT_ATK33_3));
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(SYCtrl.GRAVI_DEFAULT,
			ObjWAtk.Kinds.setGravity));
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.through,false));
		
		// As in the lightning entry, 0.05 + 0.05 + 0.328 + 0.328 + 0.344 + 0.3 = 1.4.
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(TIME_ATK33-TIME_TEND_ATK33));
		
		listResult.Add(refAtkInfo);
		
		//======================================
		return listResult;
	}
	
	private void SetPictInfo()
	{
		// Both objects share the position (0, -0.3) and differ only in the second argument, -20
		// versus 70. The striking tail spawns H first and V 0.15 later.
		PI_GAIN01_H.Init(new Vector2(0f,-0.3f),-20f,0.3f,true);
		PI_GAIN01_V.Init(new Vector2(0f,-0.3f),70f,0.3f,true);
	}
}
