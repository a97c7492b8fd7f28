/*
 * Drives one enemy type frame by frame. Update lets the base class run first. It asks the AI for a
 * new decision only while the enemy is in Normal state and TimerAct has expired, and otherwise
 * advances the running attack or the turn-and-charge. The AI branches on the character type (BSK,
 * COW, and anything else as NAT) and picks the next attack from a distance band and a 0–99 roll.
 * CheckSetAtk then commits to that attack once the player is inside its range. Attack timelines
 * are built once in Start as ObjWAtk action lists, and TimerResetNext and flagAftCrg carry state
 * from one decision to the next.
 */
using UnityEngine;

/// <summary>
/// Pentagon01の制御
/// </summary>
public class Pen01Ctrl : EnemyBase
{
	//========<定数>========//
	//固有パラメータ
	private static readonly float MAX_HP = 50f;		//最大HP
	/// <summary>
	/// Passed to enemyCtrl.Init in Start together with MAX_HP and the shadow object.
	/// </summary>
	private static readonly float TIME_WARNING = 5f;	//警告時間
	private static readonly float TIME_ANM_DMG = 0.35f;	//ダメージ硬直時間(アニメ速度依存)
	private static readonly float FORCE_RUN = 98f;			//走る力
	private static readonly float SPEED_MAX_RUN = 2.7f;	//走る速力上限
	/// <summary>
	/// TIME_CRG and SPEED_IV_CRG go to objWDogCrg.SetElement in Start, with 0 as the middle value.
	/// </summary>
	private static readonly float TIME_CRG = 0.433f;		//振り向き時間(アニメ速度依存)
	private static readonly float SPEED_IV_CRG = 17.0f;	//振り向き移動速度
	//ワーク切り替え
	private static readonly Vector2 SPEED_IV_LRT = new Vector2(7.7f, 0f);	//左右振り払い移動速度
	//硬直切り替え
	private static readonly float TIME_PICT_ATK01 = 0.417f;	//絵が変わるまでの時間
	//はね飛ばされる初速度
	private static readonly Vector2 SPEED_REACT_ATK01 = new Vector2(-6f, 0f);	//振り向き突進

	//情報クラス実体生成
	//＊＊＊ 攻撃種類加筆 ＊＊＊//
	private static readonly ElemAtk EA_01 = new ElemAtk(
		0,		//インデックス
		0.617f,	//射程
		0.317f,	//攻撃予備動作時間
		1.2f,	//攻撃時間(アニメ速度依存)
		2.8f,	//連続攻撃時間
		0f,		//硬直時間(アニメ速度依存)
		new EfcData.EfcInfo(
			EfcData.attribute.blow,
			ObjShake.Impacts.mid,
			new Vector2(0.1f, 0f),
			18f,
			EfcData.StopPwrs.heavy,
			true
		)
	);
	/// <summary>
	/// EA_02 supplies the range, the total time and the effect timings for both the single and the
	/// rapid fireball entries.
	/// </summary>
	private static readonly ElemAtk EA_02 = new ElemAtk(
		1,		//インデックス
		0.717f,	//射程
		0.417f,	//攻撃予備動作時間
		0.8f,	//攻撃時間(アニメ速度依存)
		7.5f,	//連続攻撃時間
		0f,		//硬直時間(アニメ速度依存)
		new EfcData.EfcInfo(
			EfcData.attribute.heat,
			ObjShake.Impacts.mid,
			new Vector2(3f, 0f),
			15f,
			EfcData.StopPwrs.light,
			false
		)
	);
	private static readonly ElemAtk EA_02S = new ElemAtk(
		1,		//インデックス
		0.717f,	//射程
		0.417f,	//攻撃予備動作時間
		0.75f,	//攻撃時間(アニメ速度依存)
		7.5f,	//連続攻撃時間
		0f,		//硬直時間(アニメ速度依存)
		new EfcData.EfcInfo(
			EfcData.attribute.heat,
			ObjShake.Impacts.mid,
			new Vector2(3f, 0f),
			15f,
			EfcData.StopPwrs.light,
			false
		)
	);
	/// <summary>
	/// EA_03's RangeMax sets the far-band boundary in every attack selector.
	/// </summary>
	private static readonly ElemAtk EA_03 = new ElemAtk(
		2,		//インデックス
		1.217f,	//射程
		0.417f,	//攻撃予備動作時間(アニメ速度依存)
		1.2f,	//攻撃時間(アニメ速度依存)
		4.2f,	//連続攻撃時間
		0f,		//硬直時間(アニメ速度依存)
		new EfcData.EfcInfo(
			EfcData.attribute.heat,
			ObjShake.Impacts.mid,
			new Vector2(5.5f, 0f),
			40f,
			EfcData.StopPwrs.heavy,
			true
		)
	);

	//アニメ時間管理用
	private enum EnAtkInd :
	int{
		/// <summary>
		/// Values 0–3 follow the order in which SetAtkInfo adds the four AtkInfo entries: sweep,
		/// fireball, rapid fireball, beam.
		/// </summary>
		LRT	= 0,//左右振り払い
		FB	= 1,//炎球発射
		/// <summary>
		/// Only CheckSetAtk sets FBS, turning half of in-range FB attacks into it. CheckSetAtk has
		/// no branch for FBS, so a leftover FBS index returns false there until a selector picks a
		/// new attack.
		/// </summary>
		FBS	= 2,//炎球発射(連射)
		Beam = 3,//ビーム発射
	};

	//対象項目
	public GameObject sdw;			//影のオブジェクト
	/// <summary>
	/// SetAtkInfo reads these effect objects: efcPen0101 for the sweep, efcFB01 for both fireball
	/// variants, and efcGain01R with efcBeam01 for the beam.
	/// </summary>
	public GameObject efcPen0101;	//激しい発光
	public GameObject efcFB01;		//炎球
	public GameObject efcBeam01;	//ビーム
	public GameObject efcGain01R;	//右の淡い発光

	/// <summary>
	/// Update polls WorkCrg(false) every frame while in Charge state, and the charge counts as
	/// finished when it returns true.
	/// </summary>
	private ObjWDogCrg objWDogCrg;	//振り向き制御

	//独自変数
	private bool flagAftCrg;			//振り向き後フラグ
	/// <summary>
	/// Seconds until the next attack choice. It counts down only inside CheckAI, so it stands still
	/// during attacks and charges, and zero forces a fresh choice on the next AI pass.
	/// </summary>
	private float TimerResetNext;	//次回行動設定時間

	//突進後から生成するPictInfo
	private PictData.PictInfo PI_GAIN01_H = new PictData.PictInfo();	//左右に同じエフェクト
	/// <summary>
	/// SetPictInfo fills both glow infos, and the beam action list uses them.
	/// </summary>
	private PictData.PictInfo PI_GAIN01_V = new PictData.PictInfo();	//上下で違うエフェクト

	//振り向きの向きタイプ
	private enum EnTypeCrg :
	int{
		/// <summary>
		/// For NORMAL, SetCrg turns the enemy when the player is not in sight. For BACK, it turns
		/// the enemy when the player is in sight.
		/// </summary>
		BACK	= 0,//後ろ向き
		NORMAL	= 1,//正面向い
		NO_CRG	= 2,//振り向き無
	};

	/// <summary>
	/// The order of steps matters. enemyCtrl must be fetched before its ChType is read, and
	/// SetPictInfo must run before SetAtkInfo so the glow infos are already initialised when the
	/// beam actions take them.
	/// </summary>
	void Start()
	{
		enemyCtrl = this.GetComponent<EnemyCtrl> ();	//エネミー制御情報
		EnemyBase.BasicInfo b_info =		//基本情報
			new EnemyBase.BasicInfo(
				TIME_ANM_DMG,		//被食された時の硬直時間
				FORCE_RUN,			//走る力
				SPEED_MAX_RUN,		//走る速力上限
				new EnemyBase.FindInfo(		//発見情報
					7.0f,			//発見時処理範囲
					4.5f,			//警戒時処理範囲[敵の方が当たり判定が大きい場合]
					World.SIZE_1MAP,//巡回時処理範囲[必ずワールドサイズで良い]
					7.5f			//追跡解除処理範囲
					)
				);

		// Only NAT and BSK get search settings, with BSK using 1.5 and 0.25 against NAT's 0.75 and
		// 1. COW and any other type pass null to Init.
		EnemyBase.SearchInfo se_info = null;
		if(enemyCtrl.ChType == EnEnm.ChTypes.NAT){		//追跡する
			se_info = new EnemyBase.SearchInfo(
				0.75f,		//完全停止時間
				1f		//移動速度倍率
				);
		}else if(enemyCtrl.ChType == EnEnm.ChTypes.BSK){		//追跡する
			se_info = new EnemyBase.SearchInfo(
				1.5f,		//完全停止時間
				0.25f		//移動速度倍率
				);
		}
		this.Init(b_info,se_info);

		//敵制御クラス変数取得
		objWDogCrg = this.GetComponent<ObjWDogCrg> ();

		//初期化
		enemyCtrl.Init (EnemyCtrl.Types.Normal, MAX_HP, TIME_WARNING, sdw);
		objWDogCrg.Init ();
		objWDogCrg.SetElement(TIME_CRG,0.0f,SPEED_IV_CRG);
		objWAtk.Init ();

		//PictInfoデータの設定
		this.SetPictInfo();

		//攻撃パラメータ設定
		SetAtkInfo ();
	}

	/// <summary>
	/// Runs only when UpdateEx returns true. In Normal state the AI may run first and WorkNormal
	/// then runs in the same frame.
	/// </summary>
	void Update()
	{
		//親クラス実行関数
		if(UpdateEx()){
			//AI処理
			if(enemyCtrl.State == BasePECtrl.States.Normal && TimerAct <= 0f){
				// The AI decides only between actions: in Normal state, and only once TimerAct,
				// which CheckSetAtk sets to the attack's total time, is at or below zero.
				CheckAI();
			}

			//状態に応じた処理
			if(enemyCtrl.State == BasePECtrl.States.Normal){
				WorkNormal();
			}
			else if(enemyCtrl.State == BasePECtrl.States.Attck){
				// WorkAttck returns true when the attack sequence ends. EndAct then starts the
				// return to base if the player is lost and goes back to Normal.
				if(WorkAttck()){
					EndAct();
				}
			}
			else if(enemyCtrl.State == BasePECtrl.States.Charge){
				//処理終了
				if(objWDogCrg.WorkCrg(false)){
					// The flag makes the next attack choice avoid an immediate second charge.
					// Every selector clears it at its end, so it affects only one choice.
					enemyCtrl.SetState(BasePECtrl.States.Normal);
					flagAftCrg = true;
					EndAct();
				}
			}
		}
	}

	//１：AIチェック
	private void CheckAI()
	{
		//キャラタイプ別条件分岐
		if(enemyCtrl.ChType == EnEnm.ChTypes.BSK){
			AIBsk();
		}
		else if(enemyCtrl.ChType == EnEnm.ChTypes.COW){
			AICow();
		}
		else{
			AINat();
		}

		//時間初期化
		if(TimerResetNext > 0){
			// Runs after the AI, so a value a selector has just set already loses this frame's
			// deltaTime. It stops at the first value at or below zero.
			TimerResetNext -= Time.deltaTime;
		}
	}

	//１－１：AI(NAT：通常)
	private void AINat()
	{
		//狩りモードによって近さ変更
		if(Situation == Situations.Find){
			// Find switches to B_Active. Lost reserves a return to base with 1.5 unless that is
			// already the tactic, where BSK uses 0.5 and COW uses 0.2.
			SetTactics(EnTactics.B_Active);
		}
		else if(Situation == Situations.Lost)
		{
			if(GetTactics() != EnTactics.S_RTB){
				ReserveRTB(1.5f);
			}
		}

		//発見中
		if(enemyCtrl.FlagFindPL)
		{
			//次回行動設定
			if(TimerResetNext <= 0){
				// A new attack is chosen only when the timer has run out. Until then the previous
				// indexNextAttck is checked against its range on every pass.
				AIAtkSelectNat();
			}

			//攻撃への偏移判定
			if (CheckSetAtk ()) {
				// Clearing the timer makes the first AI pass after this attack pick a new one
				// instead of repeating the old one.
				TimerResetNext = 0f;
				return;
			} 
			//判定されない場合
			else {
				//次回移動設定状態
				if(enemyCtrl.State == BasePECtrl.States.Normal){
					// Movement is set only while the state is still Normal, so a charge that
					// SetCrg started in this pass is not replaced by walking.
					objPLSeek.OrientedPlayer();		//プレイヤーに向かう

					//実行中の処理
					if(GetTactics() == EnTactics.B_Active){
						AiMove = EnMove.move;	//プレイヤーに近づく
					}
					else if(GetTactics() == EnTactics.B_Leave){
						// B_Leave first aims at the player and then reverses the heading, so the
						// enemy walks directly away.
						objPLSeek.OrientedPlayerRe();	//プレイヤーから離れる
						AiMove = EnMove.move;	//移動する
					}
					else{
						AiMove = EnMove.wait;		//待機
					}
				}
			}
		}
	}

	//１－１：AI(BSK：獰猛)
	private void AIBsk()
	{
		//狩りモードによって近さ変更
		if(Situation == Situations.Find){
			SetTactics(EnTactics.B_Active);
		}
		else if(Situation == Situations.Lost)
		{
			if(GetTactics() != EnTactics.S_RTB){
				ReserveRTB(0.5f);

				//プレイヤーが範囲内にいる時の停止中は誤魔化しの突進
				if (objPLSeek.CheckPlayerFind ()) {
					// Random.Range on ints excludes 3, so a result of 0 or 1 out of 0–2 gives a
					// two-in-three feint charge on each pass while the player is in sight.
					if(Random.Range(0,3) <= 1) {
						enemyCtrl.SetState (BasePECtrl.States.Charge);
					}
				}
			}
		}

		//発見中
		if(enemyCtrl.FlagFindPL)
		{
			//次回行動設定
			if(TimerResetNext <= 0){
				AIAtkSelectBsk();
			}

			//攻撃への偏移判定
			if (CheckSetAtk ()) {
				TimerResetNext = 0f;
				return;
			} 
			//判定されない場合
			else {
				//次回移動設定状態
				if(enemyCtrl.State == BasePECtrl.States.Normal){
					objPLSeek.OrientedPlayer();		//プレイヤーに向かう

					//実行中の処理
					if(GetTactics() == EnTactics.B_Active){
						AiMove = EnMove.move;	//プレイヤーに近づく
					}
					else if(GetTactics() == EnTactics.B_Leave){
						objPLSeek.OrientedPlayerRe();	//プレイヤーから離れる
						AiMove = EnMove.move;	//移動する
					}
					else{
						AiMove = EnMove.wait;		//待機
					}
				}
			}
		}
	}

	//１－１：AI(COW：臆病)
	private void AICow()
	{
		//狩りモードによって近さ変更
		if(Situation == Situations.Find){
			// COW starts in B_Passive, so its movement falls to wait until a selector sets
			// B_Active or B_Leave.
			SetTactics(EnTactics.B_Passive);
		}
		else if(Situation == Situations.Lost)
		{
			if(GetTactics() != EnTactics.S_RTB){
				ReserveRTB(0.2f);
			}
		}

		//発見中
		if(enemyCtrl.FlagFindPL)
		{
			//次回行動設定
			if(TimerResetNext <= 0){
				AIAtkSelectCow();
			}

			//攻撃への偏移判定
			if (CheckSetAtk ()) {
				TimerResetNext = 0f;
				return;
			} 
			//判定されない場合
			else {
				//次回移動設定状態
				if(enemyCtrl.State == BasePECtrl.States.Normal){
					objPLSeek.OrientedPlayer();		//プレイヤーに向かう

					//実行中の処理
					if(GetTactics() == EnTactics.B_Active){
						AiMove = EnMove.move;	//プレイヤーに近づく
					}
					else if(GetTactics() == EnTactics.B_Leave){
						objPLSeek.OrientedPlayerRe();	//プレイヤーから離れる
						AiMove = EnMove.move;	//移動する
					}
					else{
						AiMove = EnMove.wait;		//待機
					}
				}
			}
		}
	}

	//１－１－１：AI攻撃選択部(通常)
	private void AIAtkSelectNat()
	{
		int ene_num = 0;
		// select is 0–99, so each "< n" test covers the values from the previous bound up to n.
		// For example, 50 to 69 is 20%.
		int select = Random.Range(0,100);

		// Both flags are read once before the roll, and only some branches consult them.
		bool flagCTW = objPLSeek.CheckCTW (this.transform.position.x);		//後ろを向いているか
		bool flagOOO = objPLSeek.CheckOOO (this.transform.position.x);		//出口にいるか

		//戦闘ブロック外の場合ブロック内への移動を最優先とする
		if(GetTactics() != EnTactics.B_Active){
			// Every NAT choice starts from B_Active, and only the mid-range sweep may switch it to
			// B_Leave.
			SetTactics(EnTactics.B_Active);
		}

		//対象によって条件分岐
		if(ene_num == 0) {
			//行動を選択する
			if (objPLSeek.Distance > EA_03.RangeMax + 0.1f) {
				//待機無しの連投を減らす
				TimerResetNext = Random.Range(1.8f, 3f);
				// Far band: 0–49 fireball (beam if the last pick was FB), 50–69 beam, 70–89
				// forward charge (fireball right after a charge), 90–99 sweep. A previous FBS does
				// not count as FB, so a fireball can follow it.
				if(select < 50){
					//50%で火球発射
					if(indexNextAttck != (int)EnAtkInd.FB){
						//状態からの復旧でなければ
						indexNextAttck = (int)EnAtkInd.FB;
					}
					else{
						//状態から復旧した場合はビーム
						indexNextAttck = (int)EnAtkInd.Beam;
					}
				}
				else if(select < 70){
					//ビーム発射
					indexNextAttck = (int)EnAtkInd.Beam;
				}
				else if(select < 90){
						if(!flagAftCrg){	//振り向き直後で無い場合
							//振向突進(通常のチャージ)
							SetCrg(EnTypeCrg.NORMAL);
						}else{
							//振り向き直後の場合は火球発射
							indexNextAttck = (int)EnAtkInd.FB;
						}
				}
				else{
					//左右振払い
					indexNextAttck = (int)EnAtkInd.LRT;
				}
			}
			else if (objPLSeek.Distance > EA_01.RangeMax + 0.1f) {
				//待機無しの連投を減らす
				TimerResetNext = Random.Range(1.6f, 2.5f);
				// Mid band, between the sweep and beam limits: 0–29 beam (sweep if the last pick
				// was beam), 30–59 sweep while backing off, 60–89 fireball (a charge if the last
				// pick was FB), 90–99 charge.
				if(select < 30){
					//30%でビーム発射
					if(indexNextAttck != (int)EnAtkInd.Beam){
						//状態からの復旧でなければ
						indexNextAttck = (int)EnAtkInd.Beam;
					}
					else{
						//状態から復旧した場合は払い攻撃
						indexNextAttck = (int)EnAtkInd.LRT;
					}
				}
				else if(select < 60){
					if((indexNextAttck != (int)EnAtkInd.LRT)
					&&(flagOOO == false)){
						//直前が振り払いでなくかつ出口に居ない場合
						indexNextAttck = (int)EnAtkInd.LRT;
						SetTactics(EnTactics.B_Leave);
					}else{
						//直前が振り払い攻撃または出口にいる場合
						indexNextAttck = (int)EnAtkInd.Beam;
					}

				}
				else if(select < 90){
					if(indexNextAttck != (int)EnAtkInd.FB){
						//状態からの復旧でなければ
						indexNextAttck = (int)EnAtkInd.FB;
					}else{
						//直前が火球でかつ近接範囲内の場合
						SetCrg(EnTypeCrg.NORMAL);
					}
				}
				else{
					//近接範囲内の場合振向突進(逃避)
					SetCrg(EnTypeCrg.NORMAL);
				}
			}
			else {
				//次回行動設定時間変更
				TimerResetNext = Random.Range(1f, 2f);
				//近接範囲内の場合
				if(select < 70){
					//左右振払い
					indexNextAttck = (int)EnAtkInd.LRT;
				}else if(select < 80) {
					// Near band: 0–69 sweep, 70–79 fireball unless the last pick was FB, 80–89
					// turn away and charge unless at the exit, 90–99 forward charge unless just
					// after a charge or while CTW is set.
					if(indexNextAttck != (int)EnAtkInd.FB){
						//状態からの復旧でなければ
						indexNextAttck = (int)EnAtkInd.FB;
					}else{
						//状態から復旧した場合は左右振払い
						indexNextAttck = (int)EnAtkInd.LRT;
					}
				}else if(select < 90){
					if(flagOOO == false){					
						//出口に居ない場合
						//振り向き逃避
						SetCrg(EnTypeCrg.BACK);
					}else{
						//出口にいる場合
						//左右振払い
						indexNextAttck = (int)EnAtkInd.LRT;
					}
				}
				else{
					if((flagAftCrg == false)
					&&(flagCTW == false)){	//振り向き直後でなくかつ後ろ向きでない場合
						//振向突進
						SetCrg(EnTypeCrg.NORMAL);
					}else{
						//振り向き直後または後ろ向きの場合
						//左右振払い
						indexNextAttck = (int)EnAtkInd.LRT;
					}
				}
			}
		}

		//振り向き直後フラグ初期化
		flagAftCrg = false;
	}

	//１－１－１：AI攻撃選択部(獰猛)
	private void AIAtkSelectBsk()
	{
		int ene_num = 0;
		int select = Random.Range(0,100);
		
		bool flagCTW = objPLSeek.CheckCTW (this.transform.position.x);		//後ろを向いているか
		bool flagOOO = objPLSeek.CheckOOO (this.transform.position.x);		//出口にいるか
		
		//戦闘ブロック外の場合ブロック内への移動を最優先とする
		if(GetTactics() != EnTactics.B_Active){
			SetTactics(EnTactics.B_Active);
		}
		
		//対象によって条件分岐
		if(ene_num == 0) {
			//行動を選択する
			if (objPLSeek.Distance > EA_03.RangeMax - 0.5f) {
				//待機無しの連投を減らす
				TimerResetNext = Random.Range(1.6f, 2.8f);
				// The BSK far band starts 0.5 below the beam range instead of 0.1 above it, so its
				// close options cover more distance. Far band: 0–49 forward charge unless just
				// after a charge or CTW is set, 50–59 fireball, 60–69 beam, 70–99 sweep.
				if(select < 50){
					//近付く
					if((flagAftCrg == false)
					&(flagCTW == false))	//振り向き直後でなくかつ
					{		//後ろ向きでない場合
						//振向突進
						SetCrg(EnTypeCrg.NORMAL);
					}else{
						//振り向き直後または後ろ向きの場合
						//左右振払い
						indexNextAttck = (int)EnAtkInd.LRT;
					}
				}
				else if(select < 60){
					//火球発射
					indexNextAttck = (int)EnAtkInd.FB;
				}
				else if(select < 70){
					//ビーム発射
					indexNextAttck = (int)EnAtkInd.Beam;
				}			
				else{
					//左右振払い
					indexNextAttck = (int)EnAtkInd.LRT;
				}
			}else {
				//次回行動設定時間変更
				TimerResetNext = Random.Range(1f, 2f);
				//近接範囲内の場合
				if(select < 70){
					//左右振払い
					indexNextAttck = (int)EnAtkInd.LRT;
				}else if(select < 90){
					//左右振払い
					indexNextAttck = (int)EnAtkInd.LRT;
					// Near band: 0–89 is always a sweep, and the 70–89 part also backs off unless
					// at the exit. 90–99 charges, turning away unless at the exit.
					if(flagOOO == false){					
						//出口に居ない場合
						//離れる
						SetTactics(EnTactics.B_Leave);
					}
				}else {
					if(flagOOO == false){					
						//出口に居ない場合
						//振り向き逃避
						SetCrg(EnTypeCrg.BACK);
					}else{
						//出口にいる場合
						//振向突進
						SetCrg(EnTypeCrg.NORMAL);
					}
				}
			}
		}
		
		//振り向き直後フラグ初期化
		flagAftCrg = false;
	}

	//１－１－１：AI攻撃選択部(臆病)
	private void AIAtkSelectCow()
	{
		int ene_num = 0;
		int select = Random.Range(0,100);
		
		bool flagCTW = objPLSeek.CheckCTW (this.transform.position.x);		//後ろを向いているか
		bool flagOOO = objPLSeek.CheckOOO (this.transform.position.x);		//出口にいるか
		
		//戦闘ブロック外の場合ブロック内への移動を最優先とする
		if(GetTactics() != EnTactics.B_Active){
			SetTactics(EnTactics.B_Active);
		}
		
		//対象によって条件分岐
		if(ene_num == 0) {
			//行動を選択する
			if (objPLSeek.Distance > EA_03.RangeMax + 0.1f) {
				//待機無しの連投を減らす
				TimerResetNext = Random.Range(1.8f, 3f);
				// COW far band: 0–59 fireball, 60–79 beam, 80–99 fireball followed by S_Wait.
				if(select < 60){
					//火球発射
					indexNextAttck = (int)EnAtkInd.FB;
				}
				else if(select < 80){
					//ビーム発射
					indexNextAttck = (int)EnAtkInd.Beam;
				}
				else{
					//火球発射後待機
					indexNextAttck = (int)EnAtkInd.FB;
					// The movement code in AICow has no branch for S_Wait, so the enemy waits
					// there until the next choice resets the tactic to B_Active.
					SetTactics(EnTactics.S_Wait);
				}
			}
			else if (objPLSeek.Distance > EA_01.RangeMax + 0.1f) {
				//待機無しの連投を減らす
				TimerResetNext = Random.Range(1.6f, 2.5f);
				// Mid band: 0–39 fireball, or a backing-off sweep after a fireball. 40–69
				// backing-off sweep, or beam. 70–89 turn away and charge, or beam right after a
				// charge. 90–99 has no branch and keeps the previous indexNextAttck.
				if(select < 40){
					if(indexNextAttck != (int)EnAtkInd.FB){
						//直前が火球でなければ
						indexNextAttck = (int)EnAtkInd.FB;
					}
					else{
						//直前が火球の場合は払い攻撃で離れる
						indexNextAttck = (int)EnAtkInd.LRT;
						SetTactics(EnTactics.B_Leave);
					}
				}
				else if(select < 70){
					if((indexNextAttck != (int)EnAtkInd.LRT)
					&&(flagOOO == false)){
						//直前が振り払いでなくかつ出口に居ない場合
						indexNextAttck = (int)EnAtkInd.LRT;
						SetTactics(EnTactics.B_Leave);
					}else{
						//直前が振り払い攻撃または出口にいる場合
						indexNextAttck = (int)EnAtkInd.Beam;
					}
				}
				else if(select < 90){
					if(!flagAftCrg){	//振り向き直後で無い場合
						//振り向き逃避
						SetCrg(EnTypeCrg.BACK);
					}else{
						//振り向き直後の場合はビーム発射
						indexNextAttck = (int)EnAtkInd.Beam;
					}
				}
			}
			else {
				//次回行動設定時間変更
				TimerResetNext = Random.Range(1f, 2f);
				//近接範囲内の場合
				if(select < 30){
					// Near band: 0–29 backing-off sweep, or a forward charge if the last pick was
					// a sweep or at the exit. 30–59 fireball, or sweep after a fireball. 60–79
					// turn-away charge. 80–99 forward charge.
					if((indexNextAttck != (int)EnAtkInd.LRT)
					&&(flagOOO == false)){
						//直前が振り払いでなくかつ出口に居ない場合
						indexNextAttck = (int)EnAtkInd.LRT;
						SetTactics(EnTactics.B_Leave);
					}else{
						//直前が振り払い攻撃または出口にいる場合
						//振向突進
						SetCrg(EnTypeCrg.NORMAL);
					}
				}else if(select < 60){
					if(indexNextAttck != (int)EnAtkInd.FB){
						//直前が火球でなければ
						indexNextAttck = (int)EnAtkInd.FB;
					}else{
						//直前が火球の場合は左右振払い
						indexNextAttck = (int)EnAtkInd.LRT;
					}
				}else if(select < 80){
					if((flagAftCrg == false)
					&&(flagOOO == false)){	//振り向き直後でなくかつ出口に居ない場合
						//振り向き逃避
						SetCrg(EnTypeCrg.BACK);
					}else{
						//振り向き直後または出口にいる場合
						//左右振払い
						indexNextAttck = (int)EnAtkInd.LRT;
					}
				}
				else{
					if((flagAftCrg == false)
					&&(flagCTW == false)){	//振り向き直後でなくかつ後ろ向きでない場合
						//振向突進
						SetCrg(EnTypeCrg.NORMAL);
					}else{
						//振り向き直後または後ろ向きの場合
						//左右振払い
						indexNextAttck = (int)EnAtkInd.LRT;
					}
				}
			}
		}
		
		//振り向き直後フラグ初期化
		flagAftCrg = false;
	}

	//１－１－１：攻撃への遷移チェック
	private bool CheckSetAtk()
	{
		// Range and total time come from the chosen attack's ElemAtk. FBS and any other index
		// return false without attacking.
		float atkRange = 0f;
		float atkTime = 0f;
		bool flagAtk = false;

		//＊＊＊ 攻撃種類加筆 ＊＊＊//
		//攻撃TYPE別射程セット
		if (indexNextAttck == (int)EnAtkInd.LRT) {
			atkRange = EA_01.RangeMax;
			atkTime = EA_01.TimeAll;
		}
		else if (indexNextAttck == (int)EnAtkInd.FB) {
			atkRange = EA_02.RangeMax;
			atkTime = EA_02.TimeAll;
		}
		else if (indexNextAttck == (int)EnAtkInd.Beam) {
			atkRange = EA_03.RangeMax;
			atkTime = EA_03.TimeAll;
		}
		else{
			return false;
		}

		//射程内にいる場合
		if(objPLSeek.CheckPlayerFind (atkRange)) {
			flagAtk = true;
		}
		
		//攻撃に移行するなら
		if (flagAtk) {
			//次回火球攻撃乱射状態の場合分岐
			if ((indexNextAttck == (int)EnAtkInd.FB)
				&& (Random.Range(0, 100) < 50)) {
				// Only a plain FB in range can become FBS, at 50% odds. The range and time already
				// taken from EA_02 are kept.
				indexNextAttck = (int)EnAtkInd.FBS;
			}

			objWAtk.WoakAtkPre();	//歪みエフェクト
			enemyCtrl.SetState (BasePECtrl.States.Attck);
			AiMove = EnMove.wait;
			// Update calls CheckAI only while TimerAct is at or below zero, so setting it here
			// holds off new decisions.
			TimerAct = atkTime;
			
			//走るフラグ変更
			flagSetRun = true;
		}
	
		return flagAtk;
	}

	//ＡＩ実行行動終了
	private void EndAct()
	{
		//プレイヤーを発見できていない状況の場合
		if(enemyCtrl.FlagFindPL == false){
			// EndAct serves both attacks and charges, so losing the player during either one
			// starts the return to base.
			ReserveRTB(0.5f);	//帰投開始
		}

		enemyCtrl.SetState(BasePECtrl.States.Normal);
	}

	//リセット：振り向きセット
	private void SetCrg(EnTypeCrg type)
	{
		// The charge starts in whichever facing results from this step.
		if(type == EnTypeCrg.NORMAL){
			if(objPLSeek.CheckPlayerFind () == false){
				objData.SetTurn();		//振り向き
			}
		}else if(type == EnTypeCrg.BACK){
			if(objPLSeek.CheckPlayerFind () == true){
				objData.SetTurn();		//振り向き(上記でやっているようだが振り向き逃避="正面"を向かれると１秒間振り向かない)
			}
		}
		
		//強制チャージ行動
		enemyCtrl.SetState(BasePECtrl.States.Charge);
		// Zeroing the timer makes the first AI pass after the charge pick a fresh attack.
		// flagAftCrg, set when the charge ends, steers that pick away from another charge.
		TimerResetNext = 0f;	//次回攻撃タイマー初期化
	}

	//攻撃つまり振り下ろし種類設定関数
	private void SetAtkInfo()
	{
		// Each AtkInfo is a timed list of actions in which the plain-number entries are waits.
		ObjWAtk.AtkInfo ai = new ObjWAtk.AtkInfo ();
		//＊＊＊ 攻撃種類加筆 ＊＊＊//
		
		//左右振り払い
		ai.ListAction.Add(
			new ObjWAtk.AtkAction(0.20f));		//次コマンドまでの待ち時間
		ai.ListAction.Add(
			new ObjWAtk.AtkAction(EA_01.AnmAtkInt));		//次コマンドまでの待ち時間
		ai.ListAction.Add(
			new ObjWAtk.AtkAction(SPEED_IV_LRT,ObjWAtk.Kinds.move)		//動き
		);
		ai.ListAction.Add(
			new ObjWAtk.AtkAction(0.10f));		//次コマンドまでの待ち時間
		// The invulnerable window opens 0.1 s after the move and closes 0.1 s after the effect, so
		// it lasts TimeSetEfc - 0.1 + 0.1 = TimeSetEfc. The two -0.1 corrections keep the effect
		// and the end of the attack on their intended times.
		ai.ListAction.Add(
			new ObjWAtk.AtkAction(ObjWAtk.State.through,true)		//無敵状態設定
		);
		ai.ListAction.Add(
			new ObjWAtk.AtkAction(		//指定行動実行
				EA_01.TimeSetEfc -0.1f		//次コマンドまでの待ち時間１(0.1は上で指定している時間)
			)
		);
		ai.ListAction.Add(
			new ObjWAtk.AtkAction(efcPen0101,new Vector2(0f,-0.4f),EA_01.FEfcInfo)		//エフェクト住み分け＆エフェクト発生
		);
		ai.ListAction.Add(
			new ObjWAtk.AtkAction(		//指定行動実行
				0.1f		//次コマンドまでの待ち時間２(0.1は上で指定している時間)
			)
		);
		ai.ListAction.Add(
			new ObjWAtk.AtkAction(ObjWAtk.State.through,false)		//無敵状態解除
		);
		ai.ListAction.Add(
			new ObjWAtk.AtkAction(		//指定行動実行
				EA_01.TimeAftEfc +		//1行目に続けて記入
				EA_01.TimeRest			//硬直時間
				-0.1f					//次コマンドまでの待ち時間３(0.1は上で指定している時間)
			)
		);
		objWAtk.ListAtkInfo.Add (ai);	//格納

		//火球
		ai = new ObjWAtk.AtkInfo ();
		//＊＊＊ 攻撃種類加筆 ＊＊＊//
		//火球
		ai.ListAction.Add(
			new ObjWAtk.AtkAction(EA_02.AnmAtkInt));		//次コマンドまでの待ち時間
		ai.ListAction.Add(
			new ObjWAtk.AtkAction(EA_02.TimeSetEfc));		//次コマンドまでの待ち時間
		// The rapid entry is the same except for this last vector, which is (4,0) instead of
		// (7,0).
		ai.ListAction.Add(
			new ObjWAtk.AtkAction(efcFB01,new Vector2(0.6f,-0.44f),EA_02.FEfcInfo,
			                      new Vector2(7.0f,0.0f))		//エフェクト住み分け＆エフェクト発生
		);
		ai.ListAction.Add(
			new ObjWAtk.AtkAction(		//指定行動実行
				EA_02.TimeAftEfc +		//1行目に続けて記入
				EA_02.TimeRest			//硬直時間
			)
		);
		objWAtk.ListAtkInfo.Add (ai);	//格納

		//火球
		ai = new ObjWAtk.AtkInfo ();
		//火球(連射)
		ai.ListAction.Add(
			new ObjWAtk.AtkAction(EA_02.AnmAtkInt));		//次コマンドまでの待ち時間
		ai.ListAction.Add(
			new ObjWAtk.AtkAction(EA_02.TimeSetEfc));		//次コマンドまでの待ち時間
		ai.ListAction.Add(
			new ObjWAtk.AtkAction(efcFB01,new Vector2(0.6f,-0.44f),EA_02.FEfcInfo,
			                      new Vector2(4.0f,0.0f))		//エフェクト住み分け＆エフェクト発生
			                      );
		ai.ListAction.Add(
			new ObjWAtk.AtkAction(		//指定行動実行
				EA_02.TimeAftEfc +		//1行目に続けて記入
				EA_02.TimeRest			//硬直時間
				)
			);
		objWAtk.ListAtkInfo.Add (ai);	//格納
		
		//ビーム
		ai = new ObjWAtk.AtkInfo ();
		//＊＊＊ 攻撃種類加筆 ＊＊＊//
		//ビーム
		ai.ListAction.Add(
			new ObjWAtk.AtkAction(EA_03.AnmAtkInt));		//次コマンドまでの待ち時間
		ai.ListAction.Add(
			new ObjWAtk.AtkAction(TIME_PICT_ATK01));		//次コマンドまでの待ち時間
		// The glows come at TIME_PICT_ATK01 and TIME_PICT_ATK01 + 0.15 after the wind-up, and the
		// beam comes at EA_03.TimeSetEfc. The later wait stays non-negative only if TimeSetEfc is
		// at least 0.417 + 0.15 = 0.567.
		ai.ListAction.Add(
			new ObjWAtk.AtkAction(efcGain01R,PI_GAIN01_H)		//エフェクト住み分け＆エフェクト発生
		);
		ai.ListAction.Add(
			new ObjWAtk.AtkAction(0.15f)		//次コマンドまでの待ち時間
		);
		ai.ListAction.Add(
			new ObjWAtk.AtkAction(efcGain01R,PI_GAIN01_V)		//エフェクト住み分け＆エフェクト発生
		);
		ai.ListAction.Add(
			new ObjWAtk.AtkAction(
				EA_03.TimeSetEfc -		//1行目に続けて記入
				TIME_PICT_ATK01 -		//上記で選択した時間
				0.15f
			)
		);
		ai.ListAction.Add(
			new ObjWAtk.AtkAction(efcBeam01,new Vector2(2.7f,-0.06f),EA_03.FEfcInfo)		//エフェクト住み分け＆エフェクト発生
		);
		ai.ListAction.Add(
			new ObjWAtk.AtkAction(		//指定行動実行
				EA_03.TimeAftEfc +		//1行目に続けて記入
				EA_03.TimeRest			//硬直時間
			)
		);
		objWAtk.ListAtkInfo.Add (ai);	//格納
	}

	//攻撃関数ピクト情報設定関数
	private void SetPictInfo()
	{
		//攻撃関数ピクト生成
		PI_GAIN01_H.Init (new Vector2 (0f, 0f),-20f,0.3f,true);
		// The H and V glows differ only in the second value, -20 against 70. Both use a zero
		// offset, 0.3 and true.
		PI_GAIN01_V.Init (new Vector2 (0f, 0f),70f,0.3f,true);
	}
}
