/*
 * Drives one melee enemy type through a per-frame state machine. Start wires up the base class,
 * the charge, stomp and enemy-seek workers, and four scripted attack patterns. In Update, once the
 * enemy is in Normal state and TimerAct has run out, CheckAI picks one of four AI routines by
 * ChType. Each routine sets tactics, and when TimerResetNext expires a matching selector rolls
 * percentages by distance band, either storing an attack index in indexNextAttck or starting a
 * charge through SetCrg. CheckSetAtk then turns the stored index into the Attck state once the
 * player is within that attack's range. Attacks and charges run until their workers report
 * completion, and EndAct may then queue a return to base.
 */
using UnityEngine;

public class Usa06Ctrl : EnemyBase
{
	/// <summary>
	/// Passed unchanged to enemyCtrl.Init in Start.
	/// </summary>
	public GameObject sdw;
	
	private static readonly float MAX_HP = 45f;		//最大体力
	private static readonly float TIME_WARNING = 7f; //退却警告時間
	
	private static readonly float TIME_ANM_DMG = 0.267f; //ダメージ硬直時間
	
	/// <summary>
	/// Fetched from the same GameObject in Start and used without null checks afterwards.
	/// </summary>
	private ObjWDogCrg objWDogCrg = null;
	private ObjWStep objWStep = null;
	private ObjENMSeek objENMSeek = null;

	/// <summary>
	/// Seconds until the next attack selection. A selector runs only when this is zero or less. It
	/// is set to 0 after an attack or charge starts so that the next decision picks afresh.
	/// </summary>
	private float TimerResetNext;

	/// <summary>
	/// Values 0 to 3 match the order in which SetAtkInfo adds patterns to objWAtk.ListAtkInfo, and
	/// these values are what the selectors store in indexNextAttck, so reorder both together.
	/// </summary>
	private enum EnAtkInd{
		mimiAtk,mimiAtkJ,tykA,tykB,
	}

	//エフェクト関連
	public GameObject efcUsa01;
	public GameObject efcTyk;
	/// <summary>
	/// Effect offset for patterns 0 and 1; SetAtkInfo multiplies both components by
	/// transform.localScale.y.
	/// </summary>
	private static readonly Vector2 FFSET_EFC1 = new Vector2(1.05f, -0.8f);	//エフェクト表示１オフセット

	/// <summary>
	/// Passed to objWStep.Init together with the offset on the next line.
	/// </summary>
	private static readonly float COLSIZEY_STEP_ON = 0.72f;	//踏み付け成立サイズ
	private static readonly float COLOFFSY_STEP_ON = -1.03f;	//踏み付け成立オフセット

	//突進パラメーター
	private static readonly float FORCE_RUN = 112f;
	/// <summary>
	/// Also the base for SPEED_X_MOVEATK, so changing the top run speed moves the moving-attack
	/// threshold too.
	/// </summary>
	private static readonly float SPEED_MAX_RUN = 6f;

	/// <summary>
	/// Added to an attack's range by CheckSetAtk when the run speed is at least SPEED_X_MOVEATK,
	/// that is 6 - 0.25 = 5.75.
	/// </summary>
	private static readonly float PLUS_X_MOVEATK = 0.8f; //移動攻撃範囲増加
	private static readonly float SPEED_X_MOVEATK = Usa06Ctrl.SPEED_MAX_RUN - 0.25f; //移動攻撃最低速度;

	/// <summary>
	/// Look-ahead distance given to objENMSeek.CheckEnmFront in AIBsk; when that check passes while
	/// active, the enemy switches straight to Charge.
	/// </summary>
	private static readonly float RANGE_PASSING = 2.75f;
	
	// 攻撃アプリ名, 硬直tim, 攻撃tim, 攻撃時間長, 攻撃範囲最大距離, 攻撃範囲最小距離, エフェクト情報
	private static readonly ElemAtk EA_01 = new ElemAtk(0,0.683f*1f,0.5f,0.28f,2.22f,0f,
	                                           new EfcData.EfcInfo(EfcData.attribute.blow,ObjShake.Impacts.mid,new Vector2(3f,0f),12f,EfcData.StopPwrs.light,true));
	/// <summary>
	/// Differs from EA_01 only in the fourth argument (0.3 against 0.28) and a shorter maximum
	/// range, 1.8 against 2.22 by the argument order above; CheckSetAtk uses it for mimiAtkJ.
	/// </summary>
	private static readonly ElemAtk EA_01J = new ElemAtk(0,0.683f*1f,0.5f,0.3f,1.8f,0f,
	                                            new EfcData.EfcInfo(EfcData.attribute.blow,ObjShake.Impacts.mid,new Vector2(3f,0f),12f,EfcData.StopPwrs.light,true));
	
	/// <summary>
	/// Shared by both chop patterns. Its maximum range, 6 by the argument order above, is the outer
	/// distance band in every selector, and tykB uses only 70% of it.
	/// </summary>
	private static readonly ElemAtk EA_02 = new ElemAtk(1,0.517f*1f,0.217f,0.5f,6f,0f,
	                                           new EfcData.EfcInfo(EfcData.attribute.blow,ObjShake.Impacts.low,new Vector2(0.3f,0f),7f,EfcData.StopPwrs.light,false));

	/// <summary>
	/// NORMAL charges from the current facing; BACK makes SetCrg turn the enemy first.
	/// </summary>
	private enum EnTypeCrg{NORMAL,BACK,}
	
	// Use this for initialization
	private void Start ()
	{
		
		// Read first because ChType selects the SearchInfo below.
		enemyCtrl = GetComponent<EnemyCtrl>();

		//基本情報設定を作る(硬直時間, 強突進力, 強突最大速度, 索敵情報)
		BasicInfo bi = new BasicInfo(Usa06Ctrl.TIME_ANM_DMG, FORCE_RUN, SPEED_MAX_RUN,
		                             new FindInfo(6f,4f,World.SIZE_1MAP + World.SIZE_HALFMAP,World.SIZE_1MAP));

		// Only COW and SCM get search settings; every other type passes null to Init.
		SearchInfo si = null;
		if(enemyCtrl.ChType == EnEnm.ChTypes.COW){
			si = new SearchInfo(1f,0.7f);
		}
		else if(enemyCtrl.ChType == EnEnm.ChTypes.SCM){
			si = new SearchInfo(0.5f,1.5f);
		}
		
		//インスタンス生成
		Init(bi,si);
		
		//ワーカー作り
		objWDogCrg = GetComponent<ObjWDogCrg>();
		objWStep = GetComponent<ObjWStep>();
		objENMSeek = GetComponent<ObjENMSeek>();

		enemyCtrl.Init(EnemyCtrl.Types.Normal,Usa06Ctrl.MAX_HP,Usa06Ctrl.TIME_WARNING,sdw);
		objWDogCrg.Init();
		objWDogCrg.SetElement(0.433f,0f,15f);	//ミミトビ突進情報設定
		objWAtk.Init();
		objWStep.Init(Usa06Ctrl.COLSIZEY_STEP_ON,
		              Usa06Ctrl.COLOFFSY_STEP_ON);
		objENMSeek.Init();

		//攻撃設定
		SetAtkInfo();
		
	}
	
	// Update is called once per frame
	private void Update ()
	{
		//行動停止/警戒/戦闘の場合踏みつけ可能とする
		if(enemyCtrl.State == BasePECtrl.States.DontFight
		   || enemyCtrl.State == BasePECtrl.States.Normal
		   || enemyCtrl.State == BasePECtrl.States.Attck){
			// Stomp handling runs only in these three states; the flag tells the worker whether
			// the enemy is mid-attack.
			objWStep.WorkStep(enemyCtrl.State == BasePECtrl.States.Attck);
		}

		//踏み付けされていない場合の処理,されている場合の無敵処理
		if(objWStep.StateStep == ObjWStep.EnStep.none)
		{
			// UpdateEx is the base-class frame step; the AI below runs only when it returns true.
			if(UpdateEx())
			{

				//踏みつけされていない場合行動
				if(objWStep.StateStep == ObjWStep.EnStep.none){

					// A new decision is made only while idle and once TimerAct has run out, so
					// both the attack duration set in CheckSetAtk and the stomp stiffness delay
					// it.
					if(enemyCtrl.State == BasePECtrl.States.Normal
					   && TimerAct <= 0f){
						CheckAI();
					}

					//敵ＡＩ処理
					if(enemyCtrl.State == BasePECtrl.States.Normal){
						WorkNormal();
					}
					else if(enemyCtrl.State == BasePECtrl.States.Attck){
						//攻撃中
						if(WorkAttck()){
							// When the attack sequence reports it is done, EndAct queues a return
							// to base if the player is no longer found.
							EndAct();
						}
					}
					else if(enemyCtrl.State == BasePECtrl.States.Charge){
						//突進中
						if(objWDogCrg.WorkCrg(false)){
							// Unlike the attack branch, a finished charge sets Normal here before
							// EndAct.
							enemyCtrl.SetState(BasePECtrl.States.Normal);
							EndAct();
						}
					}
				}
				//踏みつけされた場合行動
				else
				{
					// Reached only if the stomp state changed during UpdateEx, since the outer
					// check required none. A stun then clears both the stun and the stomp and
					// holds the enemy for BasicData.TimeAnmDmg.
					if(enemyCtrl.FlagStan){
						enemyCtrl.SetFlagStanOff();
						objWStep.SetStepOff();
						
						TimerAct = BasicData.TimeAnmDmg;
					}
				}
			}
		}
	}

	//AI処理
	private void CheckAI(){

		//キャラタイプによってAI変更
		if(enemyCtrl.ChType == EnEnm.ChTypes.COW)
		{
			// COW, BSK and SCM each have their own routine; any other ChType uses the natural one.
			AICow();
		}
		else if(enemyCtrl.ChType == EnEnm.ChTypes.BSK)
		{
			AIBsk();
		}
		else if(enemyCtrl.ChType == EnEnm.ChTypes.SCM)
		{
			AIScm();
		}
		else{
			AINat();
		}

		//次AI(攻撃)までの時間チェック更新
		if(TimerResetNext > 0f){
			// Counted down only on frames where CheckAI runs, that is Normal state with TimerAct
			// spent, so time spent attacking or charging does not shorten the wait.
			TimerResetNext -= Time.deltaTime;
		}
	}

	//AI(ナチュラル)
	private void AINat()
	{
		// Finding the player switches to active tactics. Losing it queues ReserveRTB(1.5) unless a
		// return is already the current tactic.
		if(Situation == EnemyBase.Situations.Find){
			SetTactics(EnemyBase.EnTactics.B_Active);
		}
		else if(Situation == EnemyBase.Situations.Lost)
		{
			if(GetTactics() != EnemyBase.EnTactics.S_RTB){
				ReserveRTB(1.5f);
			}
		}

		if(enemyCtrl.FlagFindPL){
			//プレイヤーを見つけている場合
			
			//次アクション決定
			if(TimerResetNext <= 0f){
				// A new pick is made only once the timer expires; otherwise the stored
				// indexNextAttck is retried on each decision frame.
				AIAtkSelectNat();
			}
			
			//攻撃するかチェック
			if(CheckSetAtk()){
				// Zeroing the timer makes the next decision after this attack pick afresh.
				TimerResetNext = 0f;
			}
			else if(enemyCtrl.State == BasePECtrl.States.Normal){
				//攻撃しないのなら平常状態
				objPLSeek.OrientedPlayer();
				
				// Reached only while still Normal, so a charge started by the selector is not
				// replaced with a movement order.
				if(GetTactics() == EnemyBase.EnTactics.B_Active){
					AiMove = EnemyBase.EnMove.move;
				}
				else{
					AiMove = EnemyBase.EnMove.wait;
				}
			}
		}
	}
	
	//AI(牛)
	private void AICow()
	{
		// Cow turns passive on finding the player and passes 3 to ReserveRTB once it is lost.
		if(Situation == EnemyBase.Situations.Find){
			SetTactics(EnemyBase.EnTactics.B_Passive);
		}
		else if(Situation == EnemyBase.Situations.Lost)
		{
			if(GetTactics() != EnemyBase.EnTactics.S_RTB){
				ReserveRTB(3f);
			}
		}
		
		if(enemyCtrl.FlagFindPL){
			//プレイヤーを見つけている場合
			
			//次アクション決定
			if(TimerResetNext <= 0f){
				AIAtkSelectCow();
			}
			
			//攻撃するかチェック
			if(CheckSetAtk()){
				TimerResetNext = 0f;
			}
			else if(enemyCtrl.State == BasePECtrl.States.Normal){
				//攻撃しないのなら平常状態

				if(GetTactics() == EnemyBase.EnTactics.B_Leave){
					// Under B_Leave it turns with OrientedPlayerRe instead of OrientedPlayer and
					// keeps moving.
					objPLSeek.OrientedPlayerRe();
					AiMove = EnemyBase.EnMove.move;
				}
				else{

					objPLSeek.OrientedPlayer();
					
					if(GetTactics() == EnemyBase.EnTactics.B_Active){
						AiMove = EnemyBase.EnMove.move;
					}
					else{
						AiMove = EnemyBase.EnMove.wait;
					}
				}
			}
		}
	}

	//AI(バスケ)
	private void AIBsk()
	{
		if(Situation == EnemyBase.Situations.Find){
			SetTactics(EnemyBase.EnTactics.B_Active);
		}
		else if(Situation == EnemyBase.Situations.Lost)
		{
			if(GetTactics() != EnemyBase.EnTactics.S_RTB){
				// Bsk passes only 0.5 to ReserveRTB. If CheckPlayerFind still passes,
				// Random.Range(0,2) returns 0 or 1, giving a 1 in 2 chance to charge instead.
				ReserveRTB(0.5f);

				if(objPLSeek.CheckPlayerFind()){
					if(UnityEngine.Random.Range(0,2) == 0){
						enemyCtrl.SetState(BasePECtrl.States.Charge);
					}
				}
			}
		}

		if(enemyCtrl.FlagFindPL){
			//プレイヤーを見つけている場合

			//次アクション決定
			if(TimerResetNext <= 0f){
				AIAtkSelectBsk();
			}
			
			//攻撃するかチェック
			if(CheckSetAtk()){
				TimerResetNext = 0f;
			}
			else if(enemyCtrl.State == BasePECtrl.States.Normal){
				//攻撃しないのなら平常状態
				objPLSeek.OrientedPlayer();

				if(GetTactics() == EnemyBase.EnTactics.B_Active){
					AiMove = EnemyBase.EnMove.move;

					// While active, a pass from CheckEnmFront at 2.75 triggers an immediate charge
					// and a fresh pick afterwards.
					if(objENMSeek.CheckEnmFront(Usa06Ctrl.RANGE_PASSING,true)){
						//すれ違う場合
						enemyCtrl.SetState(BasePECtrl.States.Charge);
						TimerResetNext = 0f;
					}
				}
				else{
					AiMove = EnemyBase.EnMove.wait;
				}
			}
		}
	}

	//AI(天魔)
	private void AIScm()
	{
		if(Situation == EnemyBase.Situations.Find){
			SetTactics(EnemyBase.EnTactics.B_Passive);
		}
		else if(Situation == EnemyBase.Situations.Lost)
		{
			if(GetTactics() != EnemyBase.EnTactics.S_RTB){
				ReserveRTB(1.5f);

				// When CheckPlayerFind fails, a 1 in 2 roll turns the enemy through
				// objData.SetTurn.
				if(!objPLSeek.CheckPlayerFind() && UnityEngine.Random.Range (0,2) == 0){
					objData.SetTurn();
				}
			}
		}

		if(enemyCtrl.FlagFindPL){
			//プレイヤーを見つけている場合

			//次アクション決定
			if(TimerResetNext <= 0f){
				AIAtkSelectScm();
			}
			
			//攻撃するかチェック
			if(CheckSetAtk()){
				TimerResetNext = 0f;
			}
			else if(enemyCtrl.State == BasePECtrl.States.Normal){
				//攻撃しないのなら平常状態
				objPLSeek.OrientedPlayer();

				if(GetTactics() == EnemyBase.EnTactics.B_Active){
					AiMove = EnemyBase.EnMove.move;
				}
				else{
					AiMove = EnemyBase.EnMove.wait;
				}
			}
		}
	}

	//攻撃選択(ナチュラル)
	private void AIAtkSelectNat()
	{
		bool flagPassing = false;
		// Two independent rolls of 0 to 99 are made: the first sets tactics and the second picks
		// the action.
		int num = UnityEngine.Random.Range(0,100);
		
		SetTactics(EnemyBase.EnTactics.B_Active);
		
		if(num < 25)
		{
			// Only rolls 0 to 24 reach here. A start farther than SIZE_MAP3P4 with IsTurnStartPos
			// true becomes a charge that skips the second roll; otherwise tactics become passive.
			if(GetDiffPosXStart() > World.SIZE_MAP3P4
			   && IsTurnStartPos()){
				//離れた距離からスタートした場合すれ違いを敢行;確率25%
				SetTactics(EnemyBase.EnTactics.S_Wait);
				SetCrg(Usa06Ctrl.EnTypeCrg.NORMAL);
				flagPassing = true;
			}
			else if(GetTactics() != EnemyBase.EnTactics.B_Passive){
				SetTactics(EnemyBase.EnTactics.B_Passive);
			}
		}
		
		num = UnityEngine.Random.Range(0,100);
		
		if(!flagPassing)
		{
			// Distance bands are beyond EA_02's range, beyond EA_01's range, or inside it. Far
			// band: rolls 0–39 give tykA, 40–69 a charge, 70–89 tykB and 90–99 mimiAtk.
			if(objPLSeek.Distance > EA_02.RangeMax){
				//突進攻撃範囲外の場合
				TimerResetNext = 2.5f;

				if(num < 40){
					indexNextAttck = (int)EnAtkInd.tykA;
				}
				else if(num < 70){
					SetCrg(Usa06Ctrl.EnTypeCrg.NORMAL);
				}
				else if(num < 90){
					indexNextAttck = (int)EnAtkInd.tykB;
				}
				else{
					indexNextAttck = (int)EnAtkInd.mimiAtk;
				}
			}
			else if(objPLSeek.Distance > EA_01.RangeMax){
				//見つけている場合の処理
				TimerResetNext = UnityEngine.Random.Range(1.7f,3f);
				
				if(num < 20){
					indexNextAttck = (int)EnAtkInd.tykA;
				}
				else if(num < 40){
					// This 20% slot charges unless CheckCTW is true, in which case it falls back
					// to tykA.
					if(!objPLSeek.CheckCTW(transform.position.x)){
						SetCrg(Usa06Ctrl.EnTypeCrg.NORMAL);
					}
					else{
						indexNextAttck = (int)EnAtkInd.tykA;
					}
				}
				else if(num < 50){
					indexNextAttck = (int)EnAtkInd.tykB;
				}
				else if(num < 80){
					indexNextAttck = (int)EnAtkInd.mimiAtk;
				}
				else{
					indexNextAttck = (int)EnAtkInd.mimiAtkJ;
				}
			}
			else{
				//見つけている場合の処理
				TimerResetNext = UnityEngine.Random.Range(1.2f,1.7f);
				
				if(num < 40){
					indexNextAttck = (int)EnAtkInd.mimiAtk;
				}
				else if(num < 80){
					indexNextAttck = (int)EnAtkInd.mimiAtkJ;
				}
				else if(num < 90){
					indexNextAttck = (int)EnAtkInd.tykB;
				}
				else{
					
					// The final 10% charges backwards unless CheckOOO is true, in which case it
					// charges forward.
					if(!objPLSeek.CheckOOO(transform.position.x)){
						SetCrg(Usa06Ctrl.EnTypeCrg.BACK);
					}
					else{
						SetCrg(Usa06Ctrl.EnTypeCrg.NORMAL);
					}
				}
			}
		}

		//射程外ならじっとしている時間を延長する
		if(GetTactics() == EnemyBase.EnTactics.B_Passive){
			// Overrides whatever timer the bands set, including the 0 from SetCrg, so a passive
			// enemy waits 0.5 to 2 before the next pick.
			TimerResetNext = UnityEngine.Random.Range(0.5f,2f);
		}
	}

	//攻撃選択(牛)
	private void AIAtkSelectCow()
	{
		// num is never changed, so the attack block below always runs.
		int num = 0;
		
		int per = UnityEngine.Random.Range(0,100);
		
		//壁が近い
		bool flagWallNear = objPLSeek.CheckOOO(transform.position.x);//壁が近いか判定
		bool flagWall = false;//壁が傍にあるか判定
		
		// Either check starts the wall roll. If CheckOOO is true and the player is within 3, the
		// enemy makes a forward charge; otherwise it gets 10% active, 30% leave and 60% passive.
		if(flagWallNear || objPLSeek.CheckCTW(transform.position.x)){
			//壁が近い場合
			flagWall = true;
			
			if(flagWallNear && objPLSeek.CheckPlayerFind(3f)){
				//壁が近く、自分もある程度近い場合
				SetTactics(EnemyBase.EnTactics.S_Wait);
				SetCrg(Usa06Ctrl.EnTypeCrg.NORMAL);//近くにいるならもう動けないので通常突進させる
			}
			else{
				if(per < 10){
					SetTactics(EnemyBase.EnTactics.B_Active);
				}
				else if(per < 40){
					SetTactics(EnemyBase.EnTactics.B_Leave);
				}
				else{
					SetTactics(EnemyBase.EnTactics.B_Passive);
				}
			}
		}
		else if(per < 20){
			
			// Without either check, rolls 0–19 toggle between leave and passive, 20–29 between
			// leave and active, and 30–99 always give leave.
			if(GetTactics() == EnemyBase.EnTactics.B_Leave){
				SetTactics(EnemyBase.EnTactics.B_Passive);
			}
			else{
				SetTactics(EnemyBase.EnTactics.B_Leave);
			}
		}
		else if(per < 30){
			
			if(GetTactics() == EnemyBase.EnTactics.B_Leave){
				SetTactics(EnemyBase.EnTactics.B_Active);
			}
			else{
				SetTactics(EnemyBase.EnTactics.B_Leave);
			}
		}
		else{
			SetTactics(EnemyBase.EnTactics.B_Leave);
		}
		
		
		//攻撃選択
		per = UnityEngine.Random.Range(0,100);
		
		if(num == 0)
		{
			if(objPLSeek.Distance > EA_02.RangeMax){
				TimerResetNext = 2.5f;
				
				// The far band leans toward tykA: 60% tykA, 10% charge, 20% tykB and 10% mimiAtk.
				if(per < 60){
					indexNextAttck = (int)EnAtkInd.tykA;
				}
				else if(per < 70){
					SetCrg(Usa06Ctrl.EnTypeCrg.NORMAL);
				}
				else if(per < 90){
					indexNextAttck = (int)EnAtkInd.tykB;
				}
				else{
					indexNextAttck = (int)EnAtkInd.mimiAtk;
				}
			}
			else if(objPLSeek.Distance > EA_01.RangeMax){
				//見つけている場合の処理
				
				TimerResetNext = UnityEngine.Random.Range(1.7f,3f);
				
				if(per < 30){
					indexNextAttck = (int)EnAtkInd.tykA;
				}
				else if(per < 40){
					// Here a true CheckCTW falls back to tykB, not tykA as in the natural
					// selector.
					if(!objPLSeek.CheckCTW(transform.position.x)){
						SetCrg(Usa06Ctrl.EnTypeCrg.NORMAL);
					}
					else{
						indexNextAttck = (int)EnAtkInd.tykB;
					}
				}
				else if(per < 60){
					indexNextAttck = (int)EnAtkInd.tykB;
				}
				else if(per < 90){
					indexNextAttck = (int)EnAtkInd.mimiAtk;
				}
				else{
					indexNextAttck = (int)EnAtkInd.mimiAtkJ;
				}
			}
			else{
				//見つけている場合の処理
				TimerResetNext = UnityEngine.Random.Range(1.2f,1.7f);
				
				if(per < 30){
					indexNextAttck = (int)EnAtkInd.mimiAtk;
				}
				else if(per < 60){
					indexNextAttck = (int)EnAtkInd.mimiAtkJ;
				}
				else if(per < 80){
					indexNextAttck = (int)EnAtkInd.tykB;
				}
				else{
					if(!objPLSeek.CheckOOO(transform.position.x)){
						SetCrg(Usa06Ctrl.EnTypeCrg.BACK);
					}
					else{
						SetCrg(Usa06Ctrl.EnTypeCrg.NORMAL);
					}
				}
			}
		}
		
		
		//射程外ならじっとしている時間を延長する
		if(GetTactics() == EnemyBase.EnTactics.B_Passive){
			// Leave and passive both override the band timer; leave draws from 0.8 to 1.9.
			TimerResetNext = UnityEngine.Random.Range(0.5f,1.9f);
		}
		else if(GetTactics() == EnemyBase.EnTactics.B_Leave){
			TimerResetNext = UnityEngine.Random.Range(0.8f,1.9f);
		}
	}

	//攻撃選択ＡＩ(バスケ)
	private void AIAtkSelectBsk()
	{
		int per = UnityEngine.Random.Range(0,100);
		
		// 10% flips between passive and active; every other roll gives active.
		if(per < 10){
			if(GetTactics() != EnemyBase.EnTactics.B_Passive){
				SetTactics(EnemyBase.EnTactics.B_Passive);
			}
			else{
				SetTactics(EnemyBase.EnTactics.B_Active);
			}
		}
		else{
			SetTactics(EnemyBase.EnTactics.B_Active);
		}
		
		//攻撃選択
		per = UnityEngine.Random.Range(0,100);
		
		if(objPLSeek.Distance > EA_02.RangeMax){
			TimerResetNext = 2.5f;
			
			// The far band favours charging: rolls 0–59 charge, 60–79 give tykA and 80–99 mimiAtk;
			// tykB is not chosen in this band.
			if(per < 60){
				SetCrg(Usa06Ctrl.EnTypeCrg.NORMAL);
			}
			else if(per < 80){
				indexNextAttck = (int)EnAtkInd.tykA;
			}
			else{
				indexNextAttck = (int)EnAtkInd.mimiAtk;
			}
		}
		else if(objPLSeek.Distance > EA_01.RangeMax){
			//見つけている場合の処理
			
			TimerResetNext = UnityEngine.Random.Range(1.6f,2.7f);
			
			if(per < 10){
				indexNextAttck = (int)EnAtkInd.tykA;
			}
			else if(per < 30){
				if(!objPLSeek.CheckCTW(transform.position.x)){
					
					SetCrg(Usa06Ctrl.EnTypeCrg.NORMAL);
				}
				else{
					indexNextAttck = (int)EnAtkInd.tykA;
				}
			}
			else if(per < 40){
				indexNextAttck = (int)EnAtkInd.tykB;
			}
			else if(per < 80){
				indexNextAttck = (int)EnAtkInd.mimiAtk;
			}
			else{
				indexNextAttck = (int)EnAtkInd.mimiAtkJ;
			}
		}
		else{
			//見つけている場合の処理
			TimerResetNext = UnityEngine.Random.Range(1.2f,1.5f);
			
			if(per < 20){
				indexNextAttck = (int)EnAtkInd.mimiAtk;
			}
			else if(per < 80){
				// Close band: 20% mimiAtk, 60% mimiAtkJ, 5% tykB and 15% charge, with mimiAtkJ
				// replacing the charge when CheckCTW is true.
				indexNextAttck = (int)EnAtkInd.mimiAtkJ;
			}
			else if(per < 85){
				indexNextAttck = (int)EnAtkInd.tykB;
			}
			else{
				
				if(!objPLSeek.CheckCTW(transform.position.x)){
					SetCrg(Usa06Ctrl.EnTypeCrg.NORMAL);
				}
				else{
					indexNextAttck = (int)EnAtkInd.mimiAtkJ;
				}
			}
		}

		//射程外ならじっとしている時間を延長する
		if(GetTactics() == EnemyBase.EnTactics.B_Passive){
			TimerResetNext = UnityEngine.Random.Range(0.4f,1.8f);
		}
	}

	//攻撃選択(天魔)
	private void AIAtkSelectScm()
	{
		bool flagPassing = false;
		int num = UnityEngine.Random.Range(0,100);
		
		// For rolls below 40, a passing CheckPlayerFind while IsTurnStartPos is false starts a
		// charge and skips the attack roll. Otherwise rolls 0–19 become passive and 20–39 active.
		if(num < 40)
		{
			if(objPLSeek.CheckPlayerFind()
			  && !IsTurnStartPos()){
				//近くからスタートした場合回避行動を取る;確率40%
				SetTactics(EnemyBase.EnTactics.S_Wait);
				SetCrg(Usa06Ctrl.EnTypeCrg.NORMAL);
				flagPassing = true;
			}
			else if(num < 20){
				SetTactics(EnemyBase.EnTactics.B_Passive);
			}
			else{
				SetTactics(EnemyBase.EnTactics.B_Active);
			}
		}
		else if(num < 50){
			
			// Rolls 40–49 toggle between passive and active; 50 and above stay active.
			if(GetTactics() != EnemyBase.EnTactics.B_Passive){
				SetTactics(EnemyBase.EnTactics.B_Passive);
			}
			else{
				SetTactics(EnemyBase.EnTactics.B_Active);
			}
		}
		else{
			SetTactics(EnemyBase.EnTactics.B_Active);
		}
		
		num = UnityEngine.Random.Range(0,100);
		
		if(!flagPassing)
		{
			if(objPLSeek.Distance > EA_02.RangeMax){
				//突進攻撃範囲外の場合
				TimerResetNext = 2.2f;
				
				// Far band: 30% tykA, 30% charge, 30% tykB and 10% mimiAtk, with a fixed 2.2 until
				// the next pick unless a charge zeroes it.
				if(num < 30){
					indexNextAttck = (int)EnAtkInd.tykA;
				}
				else if(num < 60){
					SetCrg(Usa06Ctrl.EnTypeCrg.NORMAL);
				}
				else if(num < 90){
					indexNextAttck = (int)EnAtkInd.tykB;
				}
				else{
					indexNextAttck = (int)EnAtkInd.mimiAtk;
				}
			}
			else if(objPLSeek.Distance > EA_01.RangeMax){
				//見つけている場合の処理
				TimerResetNext = UnityEngine.Random.Range(1.6f,2f);
				
				if(num < 20){
					indexNextAttck = (int)EnAtkInd.tykA;
				}
				else if(num < 40){
					if(!objPLSeek.CheckCTW(transform.position.x)){
						SetCrg(Usa06Ctrl.EnTypeCrg.NORMAL);
					}
					else{
						indexNextAttck = (int)EnAtkInd.tykB;
					}
				}
				else if(num < 50){
					indexNextAttck = (int)EnAtkInd.tykB;
				}
				else if(num < 90){
					indexNextAttck = (int)EnAtkInd.mimiAtk;
				}
				else{
					indexNextAttck = (int)EnAtkInd.mimiAtkJ;
				}
			}
			else{
				//見つけている場合の処理
				TimerResetNext = UnityEngine.Random.Range(1.2f,1.7f);
				
				if(num < 40){
					indexNextAttck = (int)EnAtkInd.mimiAtk;
				}
				else if(num < 60){
					indexNextAttck = (int)EnAtkInd.mimiAtkJ;
				}
				else if(num < 80){
					indexNextAttck = (int)EnAtkInd.tykB;
				}
				else if(num < 90){
					// Rolls 80–89 charge forward unless CheckCTW is true, then backward; rolls
					// 90–99 charge backward unless CheckOOO is true, then forward.
					if(!objPLSeek.CheckCTW(transform.position.x)){
						SetCrg(Usa06Ctrl.EnTypeCrg.NORMAL);
					}
					else{
						SetCrg(Usa06Ctrl.EnTypeCrg.BACK);
					}
				}
				else{
					
					if(!objPLSeek.CheckOOO(transform.position.x)){
						
						SetCrg(Usa06Ctrl.EnTypeCrg.BACK);
					}
					else{
						SetCrg(Usa06Ctrl.EnTypeCrg.NORMAL);
					}
				}
			}
		}

		//射程外ならじっとしている時間を延長する
		if(GetTactics() == EnemyBase.EnTactics.B_Passive){
			TimerResetNext = UnityEngine.Random.Range(0.5f,2f);
		}
	}

	//攻撃するかチェック
	private bool CheckSetAtk()
	{
		// Maps the stored index to a range and a duration; any value outside the four indices
		// returns false with no state change.
		float range = 0f;
		float tim = 0f;


		bool setatk = false;

		//攻撃情報取得
		if(indexNextAttck == (int)EnAtkInd.mimiAtk){
			range = EA_01.RangeMax;
			tim = EA_01.TimeAll;
		}
		else if(indexNextAttck == (int)EnAtkInd.mimiAtkJ){
			range = EA_01J.RangeMax;
			tim = EA_01J.TimeAll;
		}
		else if(indexNextAttck == (int)EnAtkInd.tykA){
			range = EA_02.RangeMax;
			tim = EA_02.TimeAll;
		}
		else if(indexNextAttck == (int)EnAtkInd.tykB){
			// tykB reuses the chop timing but needs the player closer. With EA_02's range of 6 it
			// needs 4.2, or 5.0 when running fast.
			range = EA_02.RangeMax * 0.7f;
			tim = EA_02.TimeAll;
		}
		else{
			return false;
		}

		//移動攻撃なら増量
		if(objWStdRun.GetRunSpeed() >= Usa06Ctrl.SPEED_X_MOVEATK){
			range += Usa06Ctrl.PLUS_X_MOVEATK;
		}
		
		if(objPLSeek.CheckPlayerFind(range)){
			//攻撃範囲内
			setatk = true;
		}

		//攻撃設定
		if(setatk){

			//攻撃前処理
			objWAtk.WoakAtkPre();

			// Entering Attck also stops movement and sets TimerAct to the attack's total time,
			// which together with the Normal check in Update gates the next decision.
			enemyCtrl.SetState(BasePECtrl.States.Attck);
			AiMove = EnemyBase.EnMove.wait;
			TimerAct = tim;
			flagSetRun = true;
		}

		// Every AI routine zeroes TimerResetNext when this returns true.
		return setatk;
	}

	//突進設定
	private void SetCrg(EnTypeCrg type)
	{
		// Turning happens before the state switches to Charge.
		if(type == EnTypeCrg.BACK){
			objData.SetTurn();
		}


		enemyCtrl.SetState(BasePECtrl.States.Charge);
		// Because this runs after a band's own timer assignment, it wins over that value, so a new
		// pick follows once the charge ends and CheckAI runs again.
		TimerResetNext = 0f;
	}

	//行動終了時処理
	private void EndAct()
	{
		// Only queues the return when the player is no longer found.
		if(!enemyCtrl.FlagFindPL){
			ReserveRTB(0.5f);
		}
	}

	//攻撃設定
	private void SetAtkInfo()
	{
		// Each AtkInfo is an ordered list of actions (animation, waits, armor toggles and effect
		// spawns), appended to objWAtk.ListAtkInfo in EnAtkInd order.
		ObjWAtk.AtkInfo ai;
		
		//0,突進
		ai = new ObjWAtk.AtkInfo();

		ai.ListAction.Add(new ObjWAtk.AtkAction(Usa06Ctrl.EA_01.AnmAtkInt));
		// Armor is switched on before the wait and effect and switched off after them.
		ai.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.armor,true));
		ai.ListAction.Add(new ObjWAtk.AtkAction(Usa06Ctrl.EA_01.TimeSetEfc));
		// Both components are scaled by localScale.y; with a y scale of 2 the offset becomes (2.1,
		// -1.6).
		Vector2 FfsetOnce = new Vector2(FFSET_EFC1.x * transform.localScale.y,FFSET_EFC1.y * transform.localScale.y);
		ai.ListAction.Add(new ObjWAtk.AtkAction(efcUsa01,FfsetOnce,Usa06Ctrl.EA_01.FEfcInfo));
		
		ai.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.armor,false));

		// The trailing wait combines EA_01's after-effect and rest times.
		ai.ListAction.Add(new ObjWAtk.AtkAction(Usa06Ctrl.EA_01.TimeAftEfc + Usa06Ctrl.EA_01.TimeRest));
		
		objWAtk.ListAtkInfo.Add(ai);

		//1,突進ジャンプ
		ai = new ObjWAtk.AtkInfo();
		
		ai.ListAction.Add(new ObjWAtk.AtkAction(Usa06Ctrl.EA_01J.AnmAtkInt));
		ai.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.armor,true));
		ai.ListAction.Add(new ObjWAtk.AtkAction(Usa06Ctrl.EA_01J.TimeSetEfc));
		FfsetOnce = new Vector2(FFSET_EFC1.x * transform.localScale.y,FFSET_EFC1.y * transform.localScale.y);
		ai.ListAction.Add(new ObjWAtk.AtkAction(efcUsa01,FfsetOnce,Usa06Ctrl.EA_01J.FEfcInfo));
		
		ai.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.armor,false));
		
		ai.ListAction.Add(new ObjWAtk.AtkAction(Usa06Ctrl.EA_01J.TimeAftEfc + Usa06Ctrl.EA_01J.TimeRest));
		
		objWAtk.ListAtkInfo.Add(ai);

		//2,チョップ
		ai = new ObjWAtk.AtkInfo();
		
		ai.ListAction.Add(new ObjWAtk.AtkAction(Usa06Ctrl.EA_02.AnmAtkInt));
		ai.ListAction.Add(new ObjWAtk.AtkAction(Usa06Ctrl.EA_02.TimeSetEfc));
		// Two effects fire together, then after a 0.2 pause two more fire with larger vectors.
		ai.ListAction.Add(new ObjWAtk.AtkAction(efcTyk,new Vector2(0,0.2f),Usa06Ctrl.EA_02.FEfcInfo,new Vector2(4.5f,11f)));
		ai.ListAction.Add(new ObjWAtk.AtkAction(efcTyk,new Vector2(0,0.2f),Usa06Ctrl.EA_02.FEfcInfo,new Vector2(3f,9f)));
		ai.ListAction.Add(new ObjWAtk.AtkAction(0.2f));
		ai.ListAction.Add(new ObjWAtk.AtkAction(efcTyk,new Vector2(0,0.2f),Usa06Ctrl.EA_02.FEfcInfo,new Vector2(4.5f,16f)));
		ai.ListAction.Add(new ObjWAtk.AtkAction(efcTyk,new Vector2(0,0.2f),Usa06Ctrl.EA_02.FEfcInfo,new Vector2(3f,14f)));
		// 0.2 is subtracted to offset the mid-sequence pause, so the waits still add up to
		// TimeSetEfc + TimeAftEfc + TimeRest.
		ai.ListAction.Add(new ObjWAtk.AtkAction(Usa06Ctrl.EA_02.TimeAftEfc + Usa06Ctrl.EA_02.TimeRest - 0.2f));
		
		objWAtk.ListAtkInfo.Add(ai);

		//3,ダブルチョップ

		ai = new ObjWAtk.AtkInfo();
		
		ai.ListAction.Add(new ObjWAtk.AtkAction(Usa06Ctrl.EA_02.AnmAtkInt));
		ai.ListAction.Add(new ObjWAtk.AtkAction(Usa06Ctrl.EA_02.TimeSetEfc));

		// The double chop mirrors each pair on x: ±1.8 first, then ±2.5 after the pause.
		ai.ListAction.Add(new ObjWAtk.AtkAction(efcTyk,new Vector2(0,0.2f),Usa06Ctrl.EA_02.FEfcInfo,new Vector2(1.8f,9f)));
		ai.ListAction.Add(new ObjWAtk.AtkAction(efcTyk,new Vector2(0,0.2f),Usa06Ctrl.EA_02.FEfcInfo,new Vector2(-1.8f,9f)));

		ai.ListAction.Add(new ObjWAtk.AtkAction(0.2f));
		
		ai.ListAction.Add(new ObjWAtk.AtkAction(efcTyk,new Vector2(0,0.2f),Usa06Ctrl.EA_02.FEfcInfo,new Vector2(2.5f,15.5f)));
		ai.ListAction.Add(new ObjWAtk.AtkAction(efcTyk,new Vector2(0,0.2f),Usa06Ctrl.EA_02.FEfcInfo,new Vector2(-2.5f,15.5f)));
		ai.ListAction.Add(new ObjWAtk.AtkAction(Usa06Ctrl.EA_02.TimeAftEfc + Usa06Ctrl.EA_02.TimeRest - 0.2f));
		
		objWAtk.ListAtkInfo.Add(ai);

	}
}
