/*
 * Builds the ordered list of attack definitions for one equipment set. GetListAtkInfo first calls
 * SetPictInfo to refresh the shared PictInfo fields, then creates one AtkInfo per attack and fills
 * its ListAction with steps. Each sequence starts with an animation number, and float-only steps
 * derived from the TIME_ constants pace it. Effect, sound, movement and state-toggle steps sit
 * between those waits. The public GameObject fields supply the spawned objects, and the static
 * AtkKeyInfo pair describes the input bindings.
 */
using System.Collections.Generic;
using UnityEngine;

public class EqSY03 : EqInfoBase {
	#region マジック値
	/// <summary>
	/// Each attack's float-only steps are built from these so that they add up to that attack's
	/// TIME_ATKnn total. For example, TIME_ATK20 of 0.6 splits into 0.183 before the hit and 0.417
	/// after it.
	/// </summary>
	private static readonly float
		TIME_ATK20=0.6f,
		TIME_SHOT_ATK20=0.183f,
		TIME_ATK21=0.683f,
		TIME_SHOT_ATK21=0.267f,
		TIME_TEND_ATK21=0.517f,
		TIME_ATK22=1.417f,
		TIME_PICT_ATK22_R=0.517f,
		TIME_SHOT_ATK22_R=1.017f,
		TIME_PICT_ATK22_L=0.317f,
		TIME_SHOT_ATK22_L=0.817f,
		TIME_ATK24=0.4f,
		TIME_SHOT_ATK24=0.07f,
		TIME_ATK23=0.933f;
	#endregion
	#region 読込用のフィールド変数
	/// <summary>
	/// These are public, so Unity serializes them and they can be assigned in the inspector.
	/// GetListAtkInfo passes their current references into the actions, so reassigning a field
	/// later does not change lists that were already built.
	/// </summary>
	public GameObject efcBBry01, efcBBShot, efcBBGmg, efcBBry02;
	public GameObject efcGain01;
	public GameObject seBBKick;
	#endregion
	#region 入力データ
	/// <summary>
	/// Static and readonly, so both key descriptions are built once and shared by every instance of
	/// the class.
	/// </summary>
	public static readonly AtkKeyInfo
		AtkKey1Info=new AtkKeyInfo(
			BtnOpes.Manual,new List<int>() {
				(int)BtnData.Kinds.L,
				(int)BtnData.Kinds.R,
				(int)BtnData.Kinds.I
			},
			NON_FKEY_COMB,
			6
		),
		AtkKey2Info=new AtkKeyInfo(
			BtnOpes.Manual,new List<int>() {
				5
			},
			4,
			2
		);
	#endregion
	#region メンバ変数
	/// <summary>
	/// Both beam blade entries reference these same three objects, so anything done to them through
	/// Init affects both entries.
	/// </summary>
	private PictData.PictInfo
		PI_BBSHOT=new PictData.PictInfo(),
		PI_GAIN01_H=new PictData.PictInfo(),
		PI_GAIN01_V=new PictData.PictInfo();
	#endregion
	public override List<ObjWAtk.AtkInfo> GetListAtkInfo()
	{
		// This must run before the beam blade entries are built so that the PictInfo objects they
		// hold are initialised. Calling GetListAtkInfo again re-runs Init on the same objects with
		// the same values.
		SetPictInfo();
		
		// Entries are appended in a fixed order: opening attack, kick, right blade, left blade,
		// gatling, retreat, kick gatling. Inserting or removing one shifts the index of every
		// later entry.
		var listResult=new List<ObjWAtk.AtkInfo>();
		ObjWAtk.AtkInfo refAtkInfo;
		
		//======================================
		//相転移攻撃
		
		//相転移攻撃
		refAtkInfo=new ObjWAtk.AtkInfo();
		refAtkInfo.SetFlagWaitChainAnm();
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction((int)EqAnmData.Nums.S03_E01_0002));
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(TIME_SHOT_ATK20));
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcBBry01,new Vector2(0.65f,-0.8f),
			new EfcData.EfcInfo(EfcData.attribute.blow,ObjShake.Impacts.low,
			new Vector2(2.1f,0f),7f,EfcData.StopPwrs.none,false),new Vector2(8.5f,2f)));
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(seBBKick));
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(new Vector2(-4f,0.1f),ObjWAtk.Kinds.move));
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(TIME_ATK20-TIME_SHOT_ATK20));
		
		listResult.Add(refAtkInfo);
		
		//======================================
		//キック
		
		//キック
		refAtkInfo=new ObjWAtk.AtkInfo();
		refAtkInfo.SetFlagWaitChainAnm();
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction((int)EqAnmData.Nums.S03_E06_0002));
		// Through is switched on before the first wait and off at TIME_TEND_ATK21, so it covers
		// 0.267 + 0.25 = 0.517 of the 0.683 total. The last 0.166 runs with it off.
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.through,true));
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(TIME_SHOT_ATK21));
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcBBry01,new Vector2(0.75f,-0.65f),
			new EfcData.EfcInfo(EfcData.attribute.blow,ObjShake.Impacts.low,
			new Vector2(4.2f,0),13f,EfcData.StopPwrs.none,false),new Vector2(14f,0.5f)));
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(seBBKick));
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(new Vector2(-4f,0.1f),
			ObjWAtk.Kinds.move));
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(TIME_TEND_ATK21-TIME_SHOT_ATK21));
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.through,false));
		
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(TIME_ATK21-TIME_TEND_ATK21));
		
		listResult.Add(refAtkInfo);
		
		//======================================
		//ビームブレード
		
		//ビームブレード右
		refAtkInfo=new ObjWAtk.AtkInfo();
		// Only the right blade sets this flag. The left entry below otherwise repeats this
		// sequence with earlier timings and StopPwrs.light instead of heavy.
		refAtkInfo.SetFlagLeftPlus1();
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction((int)EqAnmData.Nums.S03_E03_0001));
		// Cancelling stays possible from the start until StateCancels.None, which lands 0.05
		// before the shot.
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.StateCancels.Possible));
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(TIME_PICT_ATK22_R));
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcBBry02,PI_BBSHOT));
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcGain01,PI_GAIN01_H));
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(0.15f));
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcGain01,PI_GAIN01_V));
		// Worked: 1.017 - 0.517 - 0.15 - 0.05 = 0.3, so 0.517 + 0.15 + 0.3 + 0.05 puts the shot
		// exactly at TIME_SHOT_ATK22_R. Changing the 0.15 or 0.05 waits means changing these
		// subtractions too.
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(
			TIME_SHOT_ATK22_R-TIME_PICT_ATK22_R-0.15f-0.05f));
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.StateCancels.None));
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(0.05f));
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcBBShot,new Vector2(3.9f,-0.21f),
			new EfcData.EfcInfo(EfcData.attribute.slash,ObjShake.Impacts.low,
			new Vector2(7f,0f),48f,EfcData.StopPwrs.heavy,true)));
		// Barrier is held for 0.15. The closing wait of 1.417 - 1.017 - 0.15 = 0.25 brings the
		// entry to TIME_ATK22.
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.barrier,true));
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(0.15f));
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.barrier,false));
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(TIME_ATK22-
			TIME_SHOT_ATK22_R-0.15f));
		
		listResult.Add(refAtkInfo);
		
		//ビームブレード左
		refAtkInfo=new ObjWAtk.AtkInfo();
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction((int)EqAnmData.Nums.S03_E03_0001));
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.StateCancels.Possible));
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(TIME_PICT_ATK22_L));
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcBBry02,PI_BBSHOT));
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcGain01,PI_GAIN01_H));
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(0.15f));
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcGain01,PI_GAIN01_V));
		// Same arithmetic with the left timings: 0.817 - 0.317 - 0.2 = 0.3, and the closing wait
		// is 1.417 - 0.817 - 0.15 = 0.45. Both blades last TIME_ATK22, while the left fires 0.2
		// earlier.
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(TIME_SHOT_ATK22_L-
			TIME_PICT_ATK22_L-0.15f-0.05f));
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.StateCancels.None));
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(0.05f));
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcBBShot,new Vector2(3.9f,-0.21f),
			new EfcData.EfcInfo(EfcData.attribute.slash,ObjShake.Impacts.low,
			new Vector2(7f,0f),48f,EfcData.StopPwrs.light,true)));
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.barrier,true));
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(0.15f));
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.barrier,false));
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(TIME_ATK22-TIME_SHOT_ATK22_L-
			0.15f));
		
		listResult.Add(refAtkInfo);
		
		//======================================
		//ガトリング
		
		//ガトリング
		refAtkInfo=new ObjWAtk.AtkInfo();
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction((int)EqAnmData.Nums.S03_E08_0001));
		// The wait is 0.07 before the hit, plus 0.4 - 0.07 = 0.33 after it.
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(TIME_SHOT_ATK24));
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcBBGmg,new Vector2(0.55f,-0.2f),
			new EfcData.EfcInfo(EfcData.attribute.blow,ObjShake.Impacts.mid,
			new Vector2(5f,0f),10f,EfcData.StopPwrs.light,false),new Vector2(0.75f,4.5f)));
		
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(TIME_ATK24-TIME_SHOT_ATK24));
		
		listResult.Add(refAtkInfo);
		
		//======================================
		//敗走
		
		//敗走
		refAtkInfo=new ObjWAtk.AtkInfo();
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction((int)EqAnmData.Nums.S03_E07_0001));
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(new ObjWAtk.AtkActionInspi(
			ObjWAtk.AtkActionInspi.Works.DangerKeisu,2.5f,5f)));
		// This entry has no hit effect; after the Inspi step, the whole 0.933 of TIME_ATK23 runs
		// as one wait.
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(TIME_ATK23));
		
		listResult.Add(refAtkInfo);
		
		//======================================
		//キックガトリング
		
		//キックガトリング
		refAtkInfo=new ObjWAtk.AtkInfo();
		refAtkInfo.SetFlagWaitChainAnm();
		// Reuses the opening attack's animation, move and TIME_ATK20 timing, but spawns efcBBGmg
		// with mid impact, StopPwrs.heavy and a different second vector.
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction((int)EqAnmData.Nums.S03_E01_0002));
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(TIME_SHOT_ATK20));
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcBBGmg,new Vector2(0.65f,-0.8f),
			new EfcData.EfcInfo(EfcData.attribute.blow,ObjShake.Impacts.mid,
			new Vector2(5f,0f),10f,EfcData.StopPwrs.heavy,false),new Vector2(12f,1f)));
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(seBBKick));
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(new Vector2(-4f,0.1f),ObjWAtk.Kinds.move));
		refAtkInfo.ListAction.Add(new ObjWAtk.AtkAction(TIME_ATK20-TIME_SHOT_ATK20));
		
		listResult.Add(refAtkInfo);
		
		//======================================
		return listResult;
	}
	
	/// <summary>
	/// PI_GAIN01_H and PI_GAIN01_V differ only in their second argument, -20 versus 70. The blade
	/// entries spawn H first and V 0.15 later.
	/// </summary>
	private void SetPictInfo()
	{
		PI_GAIN01_H.Init(new Vector2(0.9f,-0.1f),-20f,0.3f,true);
		PI_GAIN01_V.Init(new Vector2(0.9f,-0.1f),70f,0.3f,true);
		PI_BBSHOT.Init(new Vector2(0.9f,-0.01f),0f,0.433f,true);
	}
}
