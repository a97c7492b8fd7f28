/*
 * Runs one enemy's per-frame behaviour on top of EnemyBase. Start links the sibling components:
 * EnemyCtrl for state, ObjWDogCrg for charging, ObjENMSeek for other enemies and ObjWStep for
 * damage steps. It also fills objWAtk.ListAtkInfo with four attack sequences in EnAtkInd order.
 * Update lets the step logic run first; when no step is active and UpdateEx returns true, it
 * branches on enemyCtrl.State: Normal runs the AI, Attck plays the attack, and Charge runs the
 * charge. The AI routine is picked by ChType. Each routine chooses tactics and then either sets
 * indexNextAttck or starts a charge, and CheckSetAtk starts the chosen attack once the player is
 * inside that attack's range. TimerResetNext and flagAftCrg are shared between Update and the
 * selectors.
 */
using UnityEngine;

public class IcCtrl : EnemyBase
{
	private static readonly float MAX_HP = 30;          //最大ヘルス
	private static readonly float TIME_WARNING = 5;		//警告弾を放つ時間
	private static readonly float TIME_ANM_DMG = 0.267f;	//ダメージ時の硬直時間
	/// <summary>
	/// Collider height and offset handed to objWStep.Init in Start.
	/// </summary>
	private static readonly float COLSIZEY_STEP_ON = 0.4f;
	private static readonly float COLOFFSY_STEP_ON = -0.42f;
	private static readonly float RANGE_PASSING = 1.9f;		//AI用　すれ違いの距離
	/// <summary>
	/// FORCE_RUN and SPEED_MAX_RUN only reach the base class through BasicInfo in Start.
	/// </summary>
	private static readonly float FORCE_RUN = 98f;
	private static readonly float SPEED_MAX_RUN = 1.9f;
	/// <summary>
	/// Charge duration, passed to objWDogCrg.SetElement together with SPEED_IV_CRG.
	/// </summary>
	private static readonly float TIME_CRG = 0.517f;
	private static readonly float SPEED_IV_CRG	= 	17f; //突進時の初速度
	/// <summary>
	/// In the hop sequences this delay comes before the move action and is subtracted from
	/// TimeSetEfc in the next wait, so the effect still appears TimeSetEfc seconds after the
	/// sequence starts.
	/// </summary>
	private static readonly float TIME_START_HOP	= 	0.317f;	//ホップ時、タイムアタック開始までの時間
	private static readonly Vector2 SPEED_IV_HOP	= 	new Vector2(9,0);	//ホップ初速度
	//各攻撃行動時のデータ
	private static readonly ElemAtk EA_01 = new ElemAtk(0, 0.817f, 0.417f, 0.9f, 2.5f, 0,
		new EfcData.EfcInfo(EfcData.attribute.elec, ObjShake.Impacts.mid, new Vector2(3.5f, 0), 18, EfcData.StopPwrs.light, true));
	/// <summary>
	/// Every selector also uses EA_01Q.RangeMax + 0.1 as its near/far threshold, so changing this
	/// range changes how those choices are made.
	/// </summary>
	private static readonly ElemAtk EA_01Q = new ElemAtk(0, 0.817f, 0.417f, 0.1f, 3.6f, 0,
		new EfcData.EfcInfo(EfcData.attribute.elec, ObjShake.Impacts.mid, new Vector2(3.5f, 0), 18, EfcData.StopPwrs.light, true));
	private static readonly ElemAtk EA_02 = new ElemAtk(1, 0.417f, 0.217f, 0.5f, 1.25f, 0,
		new EfcData.EfcInfo(EfcData.attribute.blow, ObjShake.Impacts.mid, new Vector2(3f, 0), 20, EfcData.StopPwrs.light, true));
	/// <summary>
	/// Only TimeAll is read from this entry; it drives the wait1s sequence, which has no hit
	/// effect.
	/// </summary>
	private static readonly ElemAtk EA_03 = new ElemAtk(-1, 0, 0, 1.0f, 3.5f, 0, null);//システム用

	/// <summary>
	/// Filled by SetPictInfo, which Start calls before SetAtkInfo hands this same instance to the
	/// charged-hop sequence.
	/// </summary>
	private PictData.PictInfo PI_GAIN02 = new PictData.PictInfo();

	/// <summary>
	/// Values are used as indexes into objWAtk.ListAtkInfo, and SetAtkInfo adds the sequences in
	/// this exact order, so the enum and that method must be reordered together.
	/// </summary>
	private enum EnAtkInd
	{//攻撃動作への参照インデックス
		hopAtk = 0,
		hopAtkQ,
		topSpin,
		wait1s
	}
	/// <summary>
	/// SetCrg only turns the enemy for NORMAL when CheckPlayerFind is false, and for BACK when it
	/// is true.
	/// </summary>
	private enum EnTypeCrg
	{//突進行動の指示
		BACK = 0,
		NORMAL,
		NO_CRG
	}
	public GameObject sdw;			//自分の影
	public GameObject efcIcAtk01; 	//攻撃時の効果用スプライト
	public GameObject efcIcAtk02;	//追加効果
	public GameObject seLockOn;		//攻撃直前に鳴らす待機音
	public GameObject pictGain02;	//攻撃時、スプライト変更時の変化量

	private ObjWDogCrg objWDogCrg;	//突進に関連するスクリプト群
	private ObjENMSeek objENMSeek; //他の敵の位置を取得

	private ObjWStep objWStep;	//ダメージ時の行動スクリプト

	private EnemyCtrl spcECtrl = null;	//スポットを準備するのに必要なスクリプト

	/// <summary>
	/// Set to true in Update when a charge finishes; the selectors read it to avoid an immediate
	/// second charge and clear it at the end of every selection.
	/// </summary>
	private bool flagAftCrg;//突進後の選択肢を限定するのに使われるフラグ
	/// <summary>
	/// Counts down only inside CheckAI, so it stalls whenever TimerAct is positive; CheckSetAtk
	/// success and SetCrg reset it to 0 so the next AI pass reselects.
	/// </summary>
	private float TimerResetNext = 0;//この秒数を経過したら、次の行動抽選を行う

	/// <summary>
	/// Set by SetPosRTBtoGO; AIAtkSelectCow copies its position into PosStart on every selection.
	/// </summary>
	private Transform rtbPosTF = null;//帰投先として優先選択されるスポットがある場合、取得しておく

	void Start(){
		// Has to be fetched first, because ChType is read from it just below.
		enemyCtrl = GetComponent<EnemyCtrl>();

		BasicInfo BInfo = new BasicInfo(TIME_ANM_DMG, 
							FORCE_RUN, 
							SPEED_MAX_RUN,
							new FindInfo(7, 2.5f, World.SIZE_1MAP + World.SIZE_HALFMAP , World.SIZE_1MAP));

		// Stays null for any ChType other than NAT and BSK, and Init receives it as null in that
		// case.
		SearchInfo SInfo = null;
		if(enemyCtrl.ChType == EnEnm.ChTypes.NAT){
			SInfo = new SearchInfo (1, 0.75f);
		}else if (enemyCtrl.ChType == EnEnm.ChTypes.BSK){
			SInfo = new SearchInfo (3, 0.5f);
		}else if(enemyCtrl.ChType == EnEnm.ChTypes.COW){
			// The COW type registers SetWarningSpc as EnemyCtrl's damage callback and delays its
			// first selection by 1.5 seconds.
			enemyCtrl.SetDRWorkDmg(SetWarningSpc);
			TimerResetNext = 1.5f;
		}

		Init(BInfo, SInfo);	//EnemyBaseのInitの呼び出し

		objWDogCrg = GetComponent<ObjWDogCrg>();
		objENMSeek = GetComponent<ObjENMSeek>();
		objWStep = GetComponent<ObjWStep>();

		enemyCtrl.Init(EnemyCtrl.Types.Normal, MAX_HP, TIME_WARNING, sdw);
		objWDogCrg.Init();
		objWDogCrg.SetElement(TIME_CRG, 0, SPEED_IV_CRG);
		objENMSeek.Init();

		// objWAtk is initialised before SetAtkInfo adds sequences to its list, and SetPictInfo
		// must run before SetAtkInfo.
		objWAtk.Init();
		objWStep.Init(COLSIZEY_STEP_ON, COLOFFSY_STEP_ON);
		SetPictInfo();
		SetAtkInfo();
		
	}


	void Update () {
		// Step handling runs in DontFight, Normal and Attck; its argument is true only while
		// attacking.
		if(enemyCtrl.State == BasePECtrl.States.DontFight || enemyCtrl.State == BasePECtrl.States.Normal || enemyCtrl.State == BasePECtrl.States.Attck){
			objWStep.WorkStep(enemyCtrl.State == BasePECtrl.States.Attck);
		}

		if(objWStep.StateStep == ObjWStep.EnStep.none && UpdateEx()){
			// StateStep is checked again after UpdateEx. If it is no longer none, the else branch
			// only acts on a stun.
			if(objWStep.StateStep == ObjWStep.EnStep.none){
				// The AI only runs in Normal once TimerAct has run out, so an attack's TimerAct
				// holds off reselection until it elapses.
				if(enemyCtrl.State == BasePECtrl.States.Normal && TimerAct <= 0){
					CheckAI();
				}
		  		if(enemyCtrl.State == BasePECtrl.States.Normal){
					WorkNormal();
		  		}else if(enemyCtrl.State == BasePECtrl.States.Attck){
					// WorkAttck returns true when the sequence ends, and EndAct then returns the
					// enemy to Normal.
					if(WorkAttck())EndAct();
				}else if(enemyCtrl.State == BasePECtrl.States.Charge){
					// When the charge completes, flagAftCrg stops the next selection from charging
					// again at once.
					if(objWDogCrg.WorkCrg(false)){
						enemyCtrl.SetState(BasePECtrl.States.Normal);
						flagAftCrg = true;
						EndAct();
					}
				}
			}else{
				// A stun during a step clears both the stun flag and the step, then holds the AI
				// off for the damage animation time.
				if(enemyCtrl.FlagStan){
					enemyCtrl.SetFlagStanOff();
					objWStep.SetStepOff();
					TimerAct = BasicData.TimeAnmDmg;
				}
			}
		}
			
	}
	//※行動を決める機能。個体により違うのでそれぞれ内容が異なる
	//行動(戦闘関係)終了後に、その後の行動全般を抽選（プレイヤー発見に伴う、発見済み）
	//現在：待機か移動を（戦闘拒否、AI：待機アイドルの場合は他のモチベーション用メソッドを使用）
	private void CheckAI(){
		// Any ChType other than BSK, SCM and COW falls through to the NAT routine.
		if(enemyCtrl.ChType == EnEnm.ChTypes.BSK){
			AIBsk();
		}else if(enemyCtrl.ChType == EnEnm.ChTypes.SCM){
			AIScm();
		}else if(enemyCtrl.ChType == EnEnm.ChTypes.COW){
			AICow();
		}else{
			AINat();
		}
		// Decrements by one frame's deltaTime only on frames where CheckAI runs. For example,
		// COW's initial 1.5 needs about 90 such frames at 60 fps.
		if(TimerResetNext > 0){
			TimerResetNext -= Time.deltaTime;
		}

	}
	//ナチュラル個体
	private void AINat(){
		//プレイヤー認識に伴う処理
		if(Situation == EnemyBase.Situations.Find){
			SetTactics(EnemyBase.EnTactics.B_Active);
		}else if(Situation == EnemyBase.Situations.Lost){
			// The return-to-base reservation is skipped when the tactic is already S_RTB, so it is
			// not queued twice.
			if(GetTactics() != EnemyBase.EnTactics.S_RTB)ReserveRTB(1.5f);//帰投行動予約をする
		}

		if(enemyCtrl.FlagFindPL){//プレイヤー発見時の私用
			//戦術指針　※攻撃やチャージの行動指針
			if(TimerResetNext <= 0)AIAtkSelectNat();
			if(CheckSetAtk()){//攻撃行動の可不可判定
				// A started attack sets the timer to zero, so the pass after the attack picks
				// again right away.
				TimerResetNext = 0;	//完了次第、直後に再抽選
			}else{
				if(enemyCtrl.State == BasePECtrl.States.Normal){
					objPLSeek.OrientedPlayer();
					//行動選択
					if(GetTactics() == EnemyBase.EnTactics.B_Active){
						AiMove = EnemyBase.EnMove.move;
						//すれ違い突進行動
						if(objENMSeek.CheckEnmFront(RANGE_PASSING, true)){
							SetCrg(EnTypeCrg.NORMAL);
						}
					}else{
						AiMove = EnemyBase.EnMove.wait;
					}
				}

			}
		}
	}
	//ブラスク
	private void AIBsk(){
		//プレイヤー認識に伴う処理
		if(Situation == EnemyBase.Situations.Find){
			//チャージに伴う攻撃設定
			SetTactics(EnemyBase.EnTactics.B_Active);
		}else if(Situation == EnemyBase.Situations.Lost){
			if(GetTactics() != EnemyBase.EnTactics.S_RTB){
				ReserveRTB(0.5f);//帰投行動予約をする
				// Random.Range(0,3) returns 0, 1 or 2, so when the player is found this charges
				// with probability 2/3.
				if(objPLSeek.CheckPlayerFind () && Random.Range(0,3) <= 1)enemyCtrl.SetState(BasePECtrl.States.Charge);
			}
		}

		if(enemyCtrl.FlagFindPL){//プレイヤー発見時の私用
			//戦術指針　※攻撃やチャージの行動指針
			if(TimerResetNext <= 0)AIAtkSelectBsk();
			if(CheckSetAtk()){//攻撃行動の可不可判定
				TimerResetNext = 0;	//完了次第、直後に再抽選
			}else{

				if(enemyCtrl.State == BasePECtrl.States.Normal){
					objPLSeek.OrientedPlayer();
					//行動選択
					if(GetTactics() == EnemyBase.EnTactics.B_Active){
						AiMove = EnemyBase.EnMove.move;
						if(objENMSeek.CheckEnmFront(RANGE_PASSING, true)){
							SetCrg(EnTypeCrg.NORMAL);
						}
					}else{
						AiMove = EnemyBase.EnMove.wait;
					}
				}
			}
		}

	}
	//おおざっぱ個体
	private void AIScm(){
		//プレイヤー認識に伴う処理
		if(Situation == EnemyBase.Situations.Find){
			//距離を取る、近づかないatk
			SetTactics(EnemyBase.EnTactics.B_Passive);
		}else if(Situation == EnemyBase.Situations.Lost){
			if(GetTactics() != EnemyBase.EnTactics.S_RTB){
				ReserveRTB(1.5f);//帰投行動予約をする
				// Turns around when the player is not found while losing track.
				if(objPLSeek.CheckPlayerFind () == false)objData.SetTurn();
			}
		}

		if(enemyCtrl.FlagFindPL){//プレイヤー発見時の私用
			//戦術指針　※攻撃やチャージの行動指針
			if(TimerResetNext <= 0)AIAtkSelectScm();
			if(CheckSetAtk()){//攻撃行動の可不可判定
				TimerResetNext = 0;	//完了次第、直後に再抽選
			}else{
				if(enemyCtrl.State == BasePECtrl.States.Normal){
					objPLSeek.OrientedPlayer();
					//行動選択
					if(GetTactics() == EnemyBase.EnTactics.B_Active){
						AiMove = EnemyBase.EnMove.move;
						if(objENMSeek.CheckEnmFront(RANGE_PASSING, true)){
							SetCrg(EnTypeCrg.NORMAL);
						}
					}else{
						AiMove = EnemyBase.EnMove.wait;
					}
				}
			}
		}

	}

	//カウカウ
	private void AICow(){
		if(Situation == EnemyBase.Situations.Find){
			SetTactics(EnemyBase.EnTactics.B_Passive);
		}else if(Situation == EnemyBase.Situations.Lost){
			if(GetTactics() != EnemyBase.EnTactics.S_RTB)ReserveRTB(0.2f);//帰投行動予約をする
		}

		if(enemyCtrl.FlagFindPL){//プレイヤー発見時の私用
			//戦術指針　※攻撃やチャージの行動指針
			if(TimerResetNext <= 0)AIAtkSelectCow();
			if(CheckSetAtk()){//攻撃行動の可不可判定
				TimerResetNext = 0;	//完了次第、直後に再抽選
			}else{
				if(enemyCtrl.State == BasePECtrl.States.Normal){
					objPLSeek.OrientedPlayer();
					//行動選択
					if(GetTactics() == EnemyBase.EnTactics.B_Active){
						AiMove = EnemyBase.EnMove.move;
						if(objENMSeek.CheckEnmFront(RANGE_PASSING, true)){
							SetCrg(EnTypeCrg.NORMAL);
						}
					}else{
						// B_Leave moves using OrientedPlayerRe instead of waiting; every other
						// non-active tactic waits.
						if(GetTactics() == EnemyBase.EnTactics.B_Leave){
							objPLSeek.OrientedPlayerRe();
							AiMove = EnemyBase.EnMove.move;
						}else{
							AiMove = EnemyBase.EnMove.wait;
						}
					}
				}
			}
		}
	}
		
	//3種類の攻撃を攻撃後に選択
	//擬態
	private void AIAtkSelectNat(){	//プレイヤー発見時に動作毎間(≒)のインターバルをランダムで。EnemyCtrlでcallする
		bool flagPrgh = false;
		// The integer overload gives 0 to 99, so rand < 30 is a 30% band.
		int rand = Random.Range(0,100);
		if(rand < 30){//近くにいる場合
			// Charges only when the enemy is more than one map size from its start and
			// IsTurnStartPos holds; flagPrgh then skips the second draw, but only if a charge
			// actually started.
			if(GetDiffPosXStart() > World.SIZE_1MAP && IsTurnStartPos()){
				SetTactics(EnemyBase.EnTactics.B_Active);
				if(!flagAftCrg){
					SetCrg(EnTypeCrg.NORMAL);
					flagPrgh = true;
				}
			}else if(GetTactics() != EnemyBase.EnTactics.B_Passive){
				SetTactics(EnemyBase.EnTactics.B_Passive);
			}else{
				SetTactics(EnemyBase.EnTactics.B_Active);
			}
		}else{
			SetTactics(EnemyBase.EnTactics.B_Active);
		}

		rand = Random.Range(0,100);
		if(!flagPrgh){	//次の行動インデックスのみ、再抽選する時使用
			//次の行動抽選
			if(objPLSeek.Distance > EA_01Q.RangeMax + 0.1f){
				// With the second draw far from the player, rand 0–39 picks hopAtkQ, or a charge
				// if that was already pending; 40–49 picks hopAtk, 50–89 charges and 90–99 picks
				// topSpin. SetCrg sets this timer back to 0.
				TimerResetNext = Random.Range(1.9f,3.3f);
				if(rand < 40){//攻撃
					if(indexNextAttck != (int)EnAtkInd.hopAtkQ){
						indexNextAttck = (int)EnAtkInd.hopAtkQ;
					}else{
						SetCrg(EnTypeCrg.NORMAL);
					}
				}else if(rand < 50){
					indexNextAttck = (int)EnAtkInd.hopAtk;
				}else if(rand < 90){//突進
					SetCrg(EnTypeCrg.NORMAL);
				}else{//バレルロール的なやつ
					indexNextAttck = (int)EnAtkInd.topSpin;
				}
			}else{
				// Near the player, 0–29 picks topSpin and 30–79 picks hopAtk. Above that it picks
				// hopAtkQ unless that is already pending, then a BACK charge unless the enemy just
				// charged, then hopAtk.
				TimerResetNext = Random.Range(0.8f, 1.7f);
				if(rand < 30){//あちょ様
					indexNextAttck = (int)EnAtkInd.topSpin;
				}else if(rand < 80){
					indexNextAttck = (int)EnAtkInd.hopAtk;
				}else if(indexNextAttck != (int)EnAtkInd.hopAtkQ){//チャージ攻撃
					indexNextAttck = (int)EnAtkInd.hopAtkQ;
				}else if(!flagAftCrg){//突進（バック）
					SetCrg(EnTypeCrg.BACK);
				}else{
					indexNextAttck = (int)EnAtkInd.hopAtk;
				}
			}
		}
		flagAftCrg = false;
	}
	//ブラスク
	private void AIAtkSelectBsk(){//プレイヤー発見時に攻撃決定。継続発見時に動作開始して問題ない
		bool flagPrgh = false;
		int rand = Random.Range(0,100);
		float rtnTimerRst = 0;
		if(rand < 50){//チャージ狙い
			// Charges only if the player is found and outside EA_01Q's range plus 0.5; flagPrgh is
			// set only then.
			if(objPLSeek.CheckPlayerFind() && objPLSeek.CheckInRange(EA_01Q.RangeMax + 0.5f) == false){
				SetCrg(EnTypeCrg.NORMAL);
				flagPrgh = true;
			}
			SetTactics(EnemyBase.EnTactics.B_Active);
		}else if(rand < 60){
			if(objPLSeek.CheckInRange(EA_01Q.RangeMax + 0.5f) == false){
				rtnTimerRst = Random.Range(0.5f, 1);
			}else{
				rtnTimerRst = Random.Range(0.1f, 0.4f);
			}
			SetTactics(EnemyBase.EnTactics.B_Passive);
		}else{
			SetTactics(EnemyBase.EnTactics.B_Active);
		}

		rand = Random.Range(0,100);
		if(!flagPrgh){
			//次の行動抽選
			if(objPLSeek.Distance > EA_01Q.RangeMax + 0.1f){
				rtnTimerRst = Random.Range(1.7f,3);
				if(rand < 40){//攻撃
					if(indexNextAttck != (int)EnAtkInd.hopAtkQ){
						indexNextAttck = (int)EnAtkInd.hopAtkQ;
					}else{
						SetCrg(EnTypeCrg.NORMAL);
					}
				}else if(rand < 50){
					indexNextAttck = (int)EnAtkInd.hopAtk;
				}else if(rand < 90){//突進
					// Right after a charge, this band falls back to hopAtk.
					if(!flagAftCrg){
						SetCrg(EnTypeCrg.NORMAL);
					}else{
						indexNextAttck = (int)EnAtkInd.hopAtk;
					}
				}else{//バトルクリークっぽいの
					indexNextAttck = (int)EnAtkInd.topSpin;
				}
			}else{
				rtnTimerRst = Random.Range(0.8f, 1.7f);
				if(rand < 30){//あちょ様
					indexNextAttck = (int)EnAtkInd.topSpin;
				}else if(rand < 80){
					indexNextAttck = (int)EnAtkInd.hopAtk;
				}else if(indexNextAttck != (int)EnAtkInd.hopAtkQ){//チャージ攻撃
					indexNextAttck = (int)EnAtkInd.hopAtkQ;
				}else{
					indexNextAttck = (int)EnAtkInd.hopAtk;
				}
			}
		}
		TimerResetNext = rtnTimerRst;
		flagAftCrg = false;
	}
	//おおざっぱ
	private void AIAtkSelectScm(){
		// Stays 0, so the second draw always runs.
		int flagPrgh = 0;
		int rand = Random.Range(0,100);
		if(rand < 50){//近くにいる場合
			// Charges BACK when the player is found and IsTurnStartPos is false, unless the enemy
			// has just charged.
			if(objPLSeek.CheckPlayerFind() && !IsTurnStartPos()){
				SetTactics(EnemyBase.EnTactics.B_Active);
				if(!flagAftCrg){
					SetCrg(EnTypeCrg.BACK);
				}
			}else{
				SetTactics(EnemyBase.EnTactics.B_Passive);
			}
		}else if(rand < 60){
			SetTactics(EnemyBase.EnTactics.B_Passive);
		}else{
			SetTactics(EnemyBase.EnTactics.B_Active);
		}

		rand = Random.Range(0,100);
		if(flagPrgh == 0){	//次の行動インデックスのみ、再抽選する時使用
			//次の行動抽選
			if(objPLSeek.Distance > EA_01Q.RangeMax + 0.1f){
				TimerResetNext = Random.Range(1.9f,3.3f);
				if(rand < 40){//攻撃
					if(indexNextAttck != (int)EnAtkInd.hopAtkQ){
						indexNextAttck = (int)EnAtkInd.hopAtkQ;
					}else{
						SetCrg(EnTypeCrg.NORMAL);
					}
				}else if(rand < 50){
					indexNextAttck = (int)EnAtkInd.hopAtk;
				}else{//突進
					SetCrg(EnTypeCrg.NORMAL);
				}
			}else{
				TimerResetNext = Random.Range(0.6f, 1.5f);
				if(rand < 50){//バトルクリーク
					indexNextAttck = (int)EnAtkInd.topSpin;
				}else if(rand < 80){
					indexNextAttck = (int)EnAtkInd.hopAtk;
				}else if(rand < 90){//ホバー攻撃
					// In this band topSpin replaces any pending index except hopAtkQ, which
					// instead leads to a BACK charge.
					if(indexNextAttck != (int)EnAtkInd.hopAtkQ){
						indexNextAttck = (int)EnAtkInd.topSpin;
					}else{
						SetCrg(EnTypeCrg.BACK);
					}
				}else if(!flagAftCrg){//突進（バック）
					SetCrg(EnTypeCrg.BACK);
				}else{
					indexNextAttck = (int)EnAtkInd.hopAtk;
				}
			}
		}
		// The integer overload yields 1, 2 or 3 seconds, and it replaces every timer value set
		// above, including SetCrg's zero.
		TimerResetNext = Random.Range(1,4);
		flagAftCrg = false;
	}
	//カウカウ
	private void AIAtkSelectCow(){
		int flagPrgh = 0;
		int rand = Random.Range(0,100);
		float rtnTimerRst = 0;
		if(rand < 40){//近くにいる場合
			// Switches to Passive only if the player is found, IsTurnStartPos is false and the
			// tactic is not already Passive.
			if(objPLSeek.CheckPlayerFind() && !IsTurnStartPos() && GetTactics() != EnemyBase.EnTactics.B_Passive){
				SetTactics(EnemyBase.EnTactics.B_Passive);
				rtnTimerRst = Random.Range(0.5f, 1.4f);
			}else{
				SetTactics(EnemyBase.EnTactics.B_Active);
			}
		}else if(rand < 80){
			// Toggles B_Leave: it enters Leave if not already leaving, otherwise it goes Active.
			if(GetTactics() != EnemyBase.EnTactics.B_Leave){
				SetTactics(EnemyBase.EnTactics.B_Leave);
				rtnTimerRst = Random.Range(0.8f, 1.7f);
			}else{
				SetTactics(EnemyBase.EnTactics.B_Active);
			}
		}else{
			SetTactics(EnemyBase.EnTactics.B_Active);
		}

		rand = Random.Range(0,100);
		if(flagPrgh == 0){	//次の行動インデックスのみ、再抽選する時使用
			//次の行動抽選
			if(objPLSeek.Distance > EA_01Q.RangeMax + 0.1f){
				rtnTimerRst = Random.Range(1.9f,3.3f);
				if(rand < 50){//攻撃
					if(indexNextAttck != (int)EnAtkInd.hopAtkQ){
						indexNextAttck = (int)EnAtkInd.hopAtkQ;
					}else{
						// A repeated hopAtkQ pick becomes wait1s here instead of a charge.
						indexNextAttck = (int)EnAtkInd.wait1s;
					}
				}else if(rand < 70){
					indexNextAttck = (int)EnAtkInd.hopAtk;
				}else{//突進
					SetCrg(EnTypeCrg.NORMAL);
				}
			}else{
				rtnTimerRst = Random.Range(0.6f, 1.5f);
				if(rand < 40){//バトルクリーク
					indexNextAttck = (int)EnAtkInd.topSpin;
				}else if(rand < 60){
					indexNextAttck = (int)EnAtkInd.hopAtk;
				}else if(rand < 80){//ホバー攻撃
					if(indexNextAttck != (int)EnAtkInd.hopAtkQ){
						indexNextAttck = (int)EnAtkInd.topSpin;
					}else{
						SetCrg(EnTypeCrg.BACK);
					}
				}else if(!flagAftCrg){//突進（バック）
					SetCrg(EnTypeCrg.BACK);
				}else{
					indexNextAttck = (int)EnAtkInd.wait1s;
				}
			}
		}
		// Because the second draw always runs, it overwrites the value set in the first block.
		TimerResetNext = rtnTimerRst;
		flagAftCrg = false;

		//帰巣限定フラグ
		if(rtbPosTF != null)PosStart = new Vector2(rtbPosTF.position.x, rtbPosTF.position.y);
	}


	//※攻撃設定関係
	//指定の攻撃く決定時に、再抽選が可能か判定する
	private bool CheckSetAtk(){
		// Each attack index maps to its ElemAtk range and total time. wait1s and any other index
		// return false without starting anything.
		float atkTimeAll = 0;	//攻撃設定がなされた場合の、最終設定
		float atkRange = 0;
		bool flagSetPrgh = false;
		//攻撃行動選考
		if(indexNextAttck == (int)EnAtkInd.hopAtk){
			atkRange = EA_01.RangeMax;
			atkTimeAll = EA_01.TimeAll;
		}else if(indexNextAttck == (int)EnAtkInd.hopAtkQ){
			atkRange = EA_01Q.RangeMax;
			atkTimeAll = EA_01Q.TimeAll;
		}else if(indexNextAttck == (int)EnAtkInd.topSpin){
			atkRange = EA_02.RangeMax;
			atkTimeAll = EA_02.TimeAll;
		}else{
			return false;
		}
		// The attack starts only when the player is found within that attack's RangeMax.
		if(objPLSeek.CheckPlayerFind(atkRange)){
			flagSetPrgh	= true;
		}
			
		if(flagSetPrgh){
			objWAtk.WoakAtkPre();
			enemyCtrl.SetState(BasePECtrl.States.Attck);
			AiMove = EnemyBase.EnMove.wait;
			// TimerAct takes the attack's full duration, so Update skips CheckAI until it has
			// elapsed.
			TimerAct = atkTimeAll;
			flagSetRun = true;
		}
		return flagSetPrgh;
	}
	private void EndAct(){
		//プレイヤーが見えていない場合は帰投を予約
		if(enemyCtrl.FlagFindPL == false)ReserveRTB(0.5f);
			
		enemyCtrl.SetState(BasePECtrl.States.Normal);
		
	}
	private void SetCrg(EnTypeCrg type){//単純に指定の突進を初速度と共に有効にして、行動選択
		if(type == EnTypeCrg.NORMAL){
			if(objPLSeek.CheckPlayerFind() == false)objData.SetTurn();
		}else if(type == EnTypeCrg.BACK){
			if(objPLSeek.CheckPlayerFind() == true)objData.SetTurn();
		}
		// Every call enters Charge and zeroes the selection timer, whatever the type.
		enemyCtrl.SetState(BasePECtrl.States.Charge);
		TimerResetNext = 0;

	}

	//攻撃スクリプト、画像の設定
	private void SetAtkInfo(){//攻撃全般を設定
		ObjWAtk.AtkInfo attack_tmp;
		//攻撃時の行動AtkInfoにぶち込んでいく
		//ジャンプ（通常）
		attack_tmp = new ObjWAtk.AtkInfo();
		// The numeric entries add up to TimeSetEfc + TimeAftEfc + TimeRest: TIME_START_HOP +
		// (TimeSetEfc − TIME_START_HOP) + 0.2 + (TimeAftEfc + TimeRest − 0.2).
		attack_tmp.ListAction.Add(new ObjWAtk.AtkAction(EA_01.AnmAtkInt));
		attack_tmp.ListAction.Add(new ObjWAtk.AtkAction(TIME_START_HOP));
		attack_tmp.ListAction.Add(new ObjWAtk.AtkAction(SPEED_IV_HOP, ObjWAtk.Kinds.move));
		attack_tmp.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.armor, true));
		attack_tmp.ListAction.Add(new ObjWAtk.AtkAction(EA_01.TimeSetEfc - TIME_START_HOP));
		attack_tmp.ListAction.Add(new ObjWAtk.AtkAction(efcIcAtk01, new Vector2(0.5f, 0.05f), EA_01.FEfcInfo));
		attack_tmp.ListAction.Add(new ObjWAtk.AtkAction(0.2f));
		attack_tmp.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.armor, false));
		attack_tmp.ListAction.Add(new ObjWAtk.AtkAction(EA_01.TimeAftEfc + EA_01.TimeRest - 0.2f));
		objWAtk.ListAtkInfo.Add(attack_tmp);
		//ジャンプ（チャージ）
		attack_tmp = new ObjWAtk.AtkInfo();
		attack_tmp.ListAction.Add(new ObjWAtk.AtkAction(EA_01Q.AnmAtkInt));
		// Same as the plain hop except for this extra picture change, which uses pictGain02 with
		// PI_GAIN02.
		attack_tmp.ListAction.Add(new ObjWAtk.AtkAction(pictGain02, PI_GAIN02));
		attack_tmp.ListAction.Add(new ObjWAtk.AtkAction(TIME_START_HOP));
		attack_tmp.ListAction.Add(new ObjWAtk.AtkAction(SPEED_IV_HOP, ObjWAtk.Kinds.move));
		attack_tmp.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.armor, true));
		attack_tmp.ListAction.Add(new ObjWAtk.AtkAction(EA_01Q.TimeSetEfc - TIME_START_HOP));
		attack_tmp.ListAction.Add(new ObjWAtk.AtkAction(efcIcAtk01, new Vector2(0.5f, 0.05f), EA_01Q.FEfcInfo));
		attack_tmp.ListAction.Add(new ObjWAtk.AtkAction(0.2f));
		attack_tmp.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.armor, false));
		attack_tmp.ListAction.Add(new ObjWAtk.AtkAction(EA_01Q.TimeAftEfc + EA_01Q.TimeRest - 0.2f));
		objWAtk.ListAtkInfo.Add(attack_tmp);
		//突進攻撃
		attack_tmp = new ObjWAtk.AtkInfo();
		attack_tmp.ListAction.Add(new ObjWAtk.AtkAction(EA_02.AnmAtkInt));
		// The lock-on sound object goes in before the wait leading to the effect.
		attack_tmp.ListAction.Add(new ObjWAtk.AtkAction(seLockOn));
		attack_tmp.ListAction.Add(new ObjWAtk.AtkAction(EA_02.TimeSetEfc));
		attack_tmp.ListAction.Add(new ObjWAtk.AtkAction(efcIcAtk01, new Vector2(0.65f, -0.1f), EA_02.FEfcInfo));
		attack_tmp.ListAction.Add(new ObjWAtk.AtkAction(EA_02.TimeAftEfc + EA_02.TimeRest));
		objWAtk.ListAtkInfo.Add(attack_tmp);
		//システム用（待機用）
		attack_tmp = new ObjWAtk.AtkInfo();
		// A single timed action taken from EA_03.TimeAll, matching the wait1s index.
		attack_tmp.ListAction.Add(new ObjWAtk.AtkAction(EA_03.TimeAll));
		objWAtk.ListAtkInfo.Add(attack_tmp);
	}
	//スプライト変更の情報詰め
	private void SetPictInfo(){
		PI_GAIN02.Init(new Vector2(0, -0.2f), 0, 0.283f, false);
	}


	//スポットを優先的に選択しろ、という命令
	public void SetPosRTBtoGO(GameObject go){
		// Stores the spot's transform for PosStart and its EnemyCtrl for SetWarningSpc.
		rtbPosTF = go.transform;
		spcECtrl = go.GetComponent<EnemyCtrl>();
	}
	//スポット地点に到着したら、スポットを起動させる
	private void SetWarningSpc(){
		// Relies on spcECtrl having been set by SetPosRTBtoGO beforehand.
		spcECtrl.SetWarning(true);
	}
}
