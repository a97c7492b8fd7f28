/*
 * Defines one weapon's nine attacks and the two keys that pick them. GetListAtkInfo builds each
 * attack as an ordered list of ObjWAtk.AtkAction steps. An int argument is an animation number
 * from AtkAnms, a GameObject is a sound or effect prefab, and a float is a wait, as the file's own
 * comments label them. All timings come from the static constructor.
 */
using System.Collections.Generic;
using UnityEngine;

public class EqSY00 : EqInfoBase {
	//1番目の攻撃　すくい上げ
	private static readonly float TIME_ATK1;

	//2番目の攻撃　袈裟切りor逆袈裟切り
	private static readonly float TIME_ATK2;
	private static readonly float TIME_SHOT_ATK2;

	//4番目の攻撃　横薙ぎ
	private static readonly float TIME_ATK4;

	//5番目の攻撃　バックステップ
	private static readonly float TIME_ATK5;

	//A1の攻撃　ガード
	private static readonly float TIME_ATK50;
	private static readonly float TIME_GRD_ST_ATK50;
	private static readonly float TIME_GRD_ATK50;
	private static readonly float TIME_WAIT_AFT_BKSTEP;

	//A2の攻撃　直線ダッシュ
	private static readonly float TIME_ATK51;
	private static readonly float TIME_VER_ATK51;
	private static readonly float TIME_STP_ATK51;
	private static readonly float TIME_TSTT_ATK51;
	private static readonly float TIME_TEND_ATK51;

	//AtkKey情報を格納しておく静的変数
	public static readonly AtkKeyInfo AtkKey1Info = new AtkKeyInfo(BtnOpes.Manual,new List<int>{0,1,2,3},4,8);
	/// <summary>
	/// Key 2 always chains offset 5 (atkInfo5), uses 6 (atkInfo50) with a direction key and 7
	/// (atkInfo4hi) on change.
	/// </summary>
	public static readonly AtkKeyInfo AtkKey2Info = new AtkKeyInfo(BtnOpes.Manual,new List<int>{5},6,7);

	//エフェクト格納
	public GameObject efcAtk00;
	public GameObject efcAtk00sp;

	//サウンドエフェクト格納
	public GameObject seSwing1;
	public GameObject seSwing2;
	public GameObject seSwish1;
	public GameObject seStepStart;
	public GameObject seHitHi;

	//攻撃情報取得
	override public List<ObjWAtk.AtkInfo> GetListAtkInfo() {
		List<ObjWAtk.AtkInfo> retListAtkInfo = new List<ObjWAtk.AtkInfo>();

		//-------------------通常攻撃1--------------------
		ObjWAtk.AtkInfo atkInfo1 = new ObjWAtk.AtkInfo();
		//0. 剣振動作開始
		atkInfo1.ListAction.Add(new ObjWAtk.AtkAction(0));
		//1. 剣振りエフェクト再生
		EfcData.EfcInfo efcInfo1 = new EfcData.EfcInfo(
			EfcData.attribute.blow,
			ObjShake.Impacts.low,
			new Vector2(0.1f, 0.0f),
			5.0f,
			EfcData.StopPwrs.none,
			true
		);
		// The animation 0 above is AtkAnms.SwingHandF1; every effect in this file uses the offset
		// (0.8, -0.3).
		atkInfo1.ListAction.Add(new ObjWAtk.AtkAction(efcAtk00, new Vector2(0.8f, -0.3f), efcInfo1));
		//2. 剣振りSE再生
		atkInfo1.ListAction.Add(new ObjWAtk.AtkAction(seSwing1));
		//3. 攻撃開始時間は当たり判定出現の時間によって決定
		atkInfo1.ListAction.Add(new ObjWAtk.AtkAction(TIME_ATK1));
		retListAtkInfo.Add(atkInfo1);

		//-------------------通常攻撃2 チャージ-逆袈裟軽め--------------------
		ObjWAtk.AtkInfo atkInfo2ch = new ObjWAtk.AtkInfo();
		//攻撃の連鎖にインパクトは与えない
		atkInfo2ch.SetFlagWaitChainAnm();

		//0. 剣振動作開始
		atkInfo2ch.ListAction.Add(new ObjWAtk.AtkAction(72));//72
		//1. 剣振りSE再生
		atkInfo2ch.ListAction.Add(new ObjWAtk.AtkAction(seSwish1));
		//2. 待ち時間
		atkInfo2ch.ListAction.Add(new ObjWAtk.AtkAction(TIME_SHOT_ATK2));
		//3. 剣振りエフェクト再生
		EfcData.EfcInfo efcInfo2ch = new EfcData.EfcInfo(
			EfcData.attribute.blow,
			ObjShake.Impacts.low,
			new Vector2(0.5f, 0.0f),
			5.0f,
			EfcData.StopPwrs.none,
			true
		);
		// Animation 72 is AtkAnms.SwingHandB3. The 0.1 s wait before the effect plus the 0.22 -
		// 0.1 = 0.12 s wait after it add up to TIME_ATK2.
		atkInfo2ch.ListAction.Add(new ObjWAtk.AtkAction(efcAtk00, new Vector2(0.8f, -0.3f), efcInfo2ch));
		//攻撃開始時間は当たり判定出現の時間によって決定
		atkInfo2ch.ListAction.Add(new ObjWAtk.AtkAction(TIME_ATK2 - TIME_SHOT_ATK2));
		retListAtkInfo.Add(atkInfo2ch);

		//-------------------通常攻撃2 チャージ-袈裟切り強め--------------------
		ObjWAtk.AtkInfo atkInfo2 = new ObjWAtk.AtkInfo();
		//攻撃の連鎖にインパクトは与えない
		atkInfo2.SetFlagWaitChainAnm();

		//0. 剣振動作開始
		atkInfo2.ListAction.Add(new ObjWAtk.AtkAction(73));//73
		//1. 剣振りSE再生
		atkInfo2.ListAction.Add(new ObjWAtk.AtkAction(seSwish1));
		//2. 待ち時間
		atkInfo2.ListAction.Add(new ObjWAtk.AtkAction(TIME_SHOT_ATK2));
		//3. 剣振りエフェクト再生
		EfcData.EfcInfo efcInfo2 = new EfcData.EfcInfo(
			EfcData.attribute.blow,
			ObjShake.Impacts.low,
			new Vector2(0.5f, 0.0f),
			5.0f,
			EfcData.StopPwrs.light,
			true
		);
		// Differs from atkInfo2ch only in animation 73 (SwingHandF3) and StopPwrs.light instead of
		// none.
		atkInfo2.ListAction.Add(new ObjWAtk.AtkAction(efcAtk00, new Vector2(0.8f, -0.3f), efcInfo2));
		//攻撃開始時間は当たり判定出現の時間によって決定
		atkInfo2.ListAction.Add(new ObjWAtk.AtkAction(TIME_ATK2 - TIME_SHOT_ATK2));
		retListAtkInfo.Add(atkInfo2);

		//-------------------通常攻撃4--------------------
		ObjWAtk.AtkInfo atkInfo4 = new ObjWAtk.AtkInfo();
		//0. 剣振動作開始
		atkInfo4.ListAction.Add(new ObjWAtk.AtkAction(1));
		//1. 攻撃に合わせて少し前に飛び出るように
		atkInfo4.ListAction.Add(new ObjWAtk.AtkAction(new Vector2(3.0f, 0.5f), ObjWAtk.Kinds.move));
		//2. 剣振りエフェクト再生
		EfcData.EfcInfo efcInfo4 = new EfcData.EfcInfo(
			EfcData.attribute.blow,
			ObjShake.Impacts.mid,
			new Vector2(10.0f, 0.0f),
			10.0f,
			EfcData.StopPwrs.light,
			true
		);
		// Animation 1 is AtkAnms.SwingHandW1; the charged variant below reuses it with a move of 6
		// instead of 3 and different effect values.
		atkInfo4.ListAction.Add(new ObjWAtk.AtkAction(efcAtk00, new Vector2(0.8f, -0.3f), efcInfo4));
		//3. 剣振りSE再生
		atkInfo4.ListAction.Add(new ObjWAtk.AtkAction(seSwing2));
		//4. 攻撃開始時間は当たり判定出現の時間によって決定
		atkInfo4.ListAction.Add(new ObjWAtk.AtkAction(TIME_ATK4));
		retListAtkInfo.Add(atkInfo4);

		//-------------------チャージ攻撃4--------------------
		ObjWAtk.AtkInfo atkInfo4ch = new ObjWAtk.AtkInfo();
		//0. 剣振動作開始
		atkInfo4ch.ListAction.Add(new ObjWAtk.AtkAction(1));
		//1. 攻撃に合わせて少し前に飛び出るように
		atkInfo4ch.ListAction.Add(new ObjWAtk.AtkAction(new Vector2(6.0f, 0.5f), ObjWAtk.Kinds.move));
		//2. 剣振りエフェクト再生
		EfcData.EfcInfo efcInfo4ch = new EfcData.EfcInfo(
			EfcData.attribute.blow,
			ObjShake.Impacts.mid,
			new Vector2(1.0f, 0.0f),
			7.0f,
			EfcData.StopPwrs.light,
			true
		);
		atkInfo4ch.ListAction.Add(new ObjWAtk.AtkAction(efcAtk00, new Vector2(0.8f, -0.3f), efcInfo4ch));
		//3. 剣振りSE再生
		atkInfo4ch.ListAction.Add(new ObjWAtk.AtkAction(seSwing2));
		//4. 攻撃開始時間は当たり判定出現の時間によって決定
		atkInfo4ch.ListAction.Add(new ObjWAtk.AtkAction(TIME_ATK4));
		retListAtkInfo.Add(atkInfo4ch);

		//-------------------通常攻撃5--------------------
		ObjWAtk.AtkInfo atkInfo5 = new ObjWAtk.AtkInfo();
		//0. 後方ステップ開始
		atkInfo5.ListAction.Add(new ObjWAtk.AtkAction(170));
		//1. SE再生
		atkInfo5.ListAction.Add(new ObjWAtk.AtkAction(seStepStart));
		//2. キャラクターを移動
		atkInfo5.ListAction.Add(new ObjWAtk.AtkAction(new Vector2(-7.5f, 0), ObjWAtk.Kinds.move));
		//3. キャラクターの向きを反対方向に
		atkInfo5.ListAction.Add(new ObjWAtk.AtkAction(new ObjWAtk.AtkActionInspi(5.0f)));
		//4. キャラクターを透明に
		atkInfo5.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.through, true));
		//5. 攻撃開始時間
		atkInfo5.ListAction.Add(new ObjWAtk.AtkAction(TIME_ATK5));
		//6. キャラクターの透明をもとに戻す
		atkInfo5.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.through, false));
		//7. 攻撃開始時間は当たり判定出現の時間によって決定
		atkInfo5.ListAction.Add(new ObjWAtk.AtkAction(TIME_WAIT_AFT_BKSTEP));
		// Animation 170 is AtkAnms.StpAnm; through is set for the 0.25 s wait and cleared before a
		// further 0.05 s, 0.3 s of waits in all.
		retListAtkInfo.Add(atkInfo5);

		//-------------------A1攻撃--------------------
		//ガードに派生出来る技
		ObjWAtk.AtkInfo atkInfo50 = new ObjWAtk.AtkInfo();
		//0. 剣振動作開始
		atkInfo50.ListAction.Add(new ObjWAtk.AtkAction(50));
		//1. SE再生
		atkInfo50.ListAction.Add(new ObjWAtk.AtkAction(seSwing2));
		//2. First
		//2-a ガード開始待機時間
		atkInfo50.ListAction.Add(new ObjWAtk.AtkAction(TIME_GRD_ST_ATK50));
		//2-b ガード状態にする
		atkInfo50.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.barrier, true));
		//2-c 無敵状態にする
		atkInfo50.ListAction.Add(new ObjWAtk.AtkAction(new ObjWAtk.AtkActionInspi(5.0f)));
		//2-d ガードしてられる時間
		atkInfo50.ListAction.Add(new ObjWAtk.AtkAction(TIME_GRD_ATK50));
		//2-e ガード状態から戻す
		atkInfo50.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.barrier, false));
		//4. 攻撃開始時間
		atkInfo50.ListAction.Add(new ObjWAtk.AtkAction(TIME_ATK50 - TIME_GRD_ST_ATK50 - TIME_GRD_ATK50));
		// Animation 50 is SwingHandB1. Barrier is set after the 0.017 s wait and cleared after the
		// 0.3 s wait, and the last wait of 0.417 - 0.017 - 0.3 = 0.1 s brings the total to
		// TIME_ATK50, so TIME_ATK50 must stay above the other two.
		retListAtkInfo.Add(atkInfo50);

		//-------------------強化攻撃4--------------------
		ObjWAtk.AtkInfo atkInfo4hi = new ObjWAtk.AtkInfo();
		//0. 剣振動作開始
		atkInfo4hi.ListAction.Add(new ObjWAtk.AtkAction(1));
		//1. 攻撃に合わせて少し前に飛び出るように
		atkInfo4hi.ListAction.Add(new ObjWAtk.AtkAction(new Vector2(3.0f, 0.5f), ObjWAtk.Kinds.move));
		//2. 剣振りエフェクト再生
		EfcData.EfcInfo efcInfo4hi = new EfcData.EfcInfo(
			EfcData.attribute.blow,
			ObjShake.Impacts.mid,
			new Vector2(25.0f, 0.0f),
			25.0f,
			EfcData.StopPwrs.heavy,
			true
		);
		atkInfo4hi.ListAction.Add(new ObjWAtk.AtkAction(efcAtk00, new Vector2(0.8f, -0.3f), efcInfo4hi));
		//3. 剣振りSE再生
		atkInfo4hi.ListAction.Add(new ObjWAtk.AtkAction(seSwing2));
		// Same motion as atkInfo4 but with larger effect values, StopPwrs.heavy and an extra
		// seHitHi sound.
		atkInfo4hi.ListAction.Add(new ObjWAtk.AtkAction(seHitHi));
		//4. 攻撃開始時間は当たり判定出現の時間によって決定
		atkInfo4hi.ListAction.Add(new ObjWAtk.AtkAction(TIME_ATK4));
		retListAtkInfo.Add(atkInfo4hi);

		//-------------------通常攻撃A2--------------------
		ObjWAtk.AtkInfo atkInfo51 = new ObjWAtk.AtkInfo();
		//攻撃の連鎖出を進めない
		atkInfo51.SetFlagWaitChainAnm();
		//0. 剣振動作開始
		atkInfo51.ListAction.Add(new ObjWAtk.AtkAction(51));
		//0.5 start-top
		atkInfo51.ListAction.Add(
			new ObjWAtk.AtkAction(TIME_TSTT_ATK51 - 0.05f)
		);
		//0.55 無敵 静止中は無敵
		atkInfo51.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.through, true));
		// Animation 51 is SLDash1; the first wait of 0.117 - 0.05 = 0.067 s and this 0.05 s wait
		// add up to TIME_TSTT_ATK51, with through set between them.
		atkInfo51.ListAction.Add(
			new ObjWAtk.AtkAction(0.05f)
		);
		//1. 剣振りエフェクト再生
		EfcData.EfcInfo efcInfo51 = new EfcData.EfcInfo(
			EfcData.attribute.blow,
			ObjShake.Impacts.low,
			new Vector2(0.1f, 0.0f),
			10.0f,
			EfcData.StopPwrs.light,
			true
		);
		atkInfo51.ListAction.Add(new ObjWAtk.AtkAction(efcAtk00sp, new Vector2(0.8f, -0.3f), efcInfo51));

		//2. 剣振りSE再生
		atkInfo51.ListAction.Add(new ObjWAtk.AtkAction(seStepStart));
		//0.7 p2 静止終了時から突進開始まで
		atkInfo51.ListAction.Add(
			new ObjWAtk.AtkAction(TIME_VER_ATK51 - TIME_TSTT_ATK51)
		);
		//0.8 突進開始
		atkInfo51.ListAction.Add(new ObjWAtk.AtkAction(new Vector2(25.0f, 0.0f), ObjWAtk.Kinds.move));
		//1.1 突進中の重力設定
		atkInfo51.ListAction.Add(new ObjWAtk.AtkAction(ObjWDogCrg.GRAVI_DEFAULT, ObjWAtk.Kinds.setGravity));
		//3. 攻撃開始時間
		atkInfo51.ListAction.Add(
			new ObjWAtk.AtkAction(TIME_STP_ATK51 - TIME_VER_ATK51)
		);
		//静止めり込み防止。移動量を 0 に戻す
		atkInfo51.ListAction.Add(new ObjWAtk.AtkAction(Vector2.zero, ObjWAtk.Kinds.move));
		//1.2 重力を通常に戻す
		atkInfo51.ListAction.Add(new ObjWAtk.AtkAction(SYCtrl.GRAVI_DEFAULT, ObjWAtk.Kinds.setGravity));
		//5. stp-end 停止～終了までの時間
		atkInfo51.ListAction.Add(
			new ObjWAtk.AtkAction(TIME_TEND_ATK51 - TIME_STP_ATK51)
		);
		//無敵 解除
		atkInfo51.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.through, false));
		// This attack's waits are 0.067, 0.05, 0.1, 0.216, 0.084 and 0.083 s, which sum to
		// TIME_ATK51 = 0.6 s; through stays set from after the first wait until before this last
		// one.
		atkInfo51.ListAction.Add(
			new ObjWAtk.AtkAction(TIME_ATK51 - TIME_TEND_ATK51)
		);
		
		retListAtkInfo.Add(atkInfo51);

		return retListAtkInfo;
	}

	//スタティックコンストラクタ
	static EqSY00() {
		//1番目の攻撃　すくい上げ
		TIME_ATK1 = 0.29f;

		//2番目の攻撃　袈裟切りor逆袈裟切り
		TIME_ATK2 = 0.220f;
		// Must stay below TIME_ATK2, since atkInfo2ch and atkInfo2 wait TIME_ATK2 - TIME_SHOT_ATK2
		// after the effect.
		TIME_SHOT_ATK2 = 0.100f;

		//4番目の攻撃　横薙ぎ
		TIME_ATK4 = 0.433f;

		//5番目の攻撃　バックステップ
		TIME_ATK5 = 0.25f;

		//A1の攻撃　ガード
		TIME_ATK50 = 0.417f;
		TIME_GRD_ST_ATK50 = 0.017f;
		TIME_GRD_ATK50 = 0.3f;
		TIME_WAIT_AFT_BKSTEP = 0.05f;

		//A2の攻撃　直線ダッシュ
		TIME_ATK51 = 0.6f;
		// Each A2 wait is a difference of these marks, so they must stay ordered: TSTT 0.117 < VER
		// 0.217 < STP 0.433 < TEND 0.517 < ATK51 0.6. Otherwise a wait turns negative.
		TIME_VER_ATK51 = 0.217f;
		TIME_STP_ATK51 = 0.433f;
		TIME_TSTT_ATK51 = 0.117f;
		TIME_TEND_ATK51 = 0.517f;
	}
}
