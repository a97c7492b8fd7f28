/*
 * Drives a boss enemy built on EnemyBase: Start wires sibling components, registers charge and
 * dodge tuning, appends eight attack sequences to objWAtk.ListAtkInfo and sets up scripted-event
 * progress. Outside battle, Update walks a one-way Init, Move, End sequence that returns the boss
 * and switches it to DontFight; in battle it runs UpdateBttle. There CheckAI picks a move through
 * one of two selection routines, which either queue an attack index that CheckSetAtkCommon starts
 * once the player is in range, or enter Charge or Dodge directly. TimerAct, TimerResetNext,
 * TimerCcl and befAct gate how often and what the AI chooses next.
 */
using System.Collections.Generic;
using UnityEngine;

public class SZCtrl : EnemyBase {

	//--------------------------------------
	//能力
	//--------------------------------------

	//レイの距離
	private static readonly float GUIDE_OFFSET_Y = 1.8f;

	//メッセージのオフセットY
	private static readonly float OFFSET_Y_MSG = 1.8f;

	//ＨＰ
	private static readonly float MAX_HP = 200f;
	//突進速度の倍率
	private static readonly float TIME_CRG = 0.367f;
	//突進の戻り時間
	private static readonly float TIME_CCL = 0.267f;
	//突進ジャンプの時間
	private static readonly float TIME_DOG = 0.417f;
	//突進停止時間
	private static readonly float TIME_STP = 0.317f;
	//被ダメ硬直時間
	private static readonly float TIME_DMG = 0.267f;
	//警告テキスト表示時間
	private static readonly float TIME_WARNING = 5f;

	//主人公の接近判定（距離）
	private static readonly float DEST_CLOSE_PL = 4.50f;

	//突進の最大速度
	private static readonly float FORCE_RUN = 120f;
	/// <summary>
	/// Passed with FORCE_RUN and TIME_DMG into the EnemyBase.BasicInfo built in Start; nothing else
	/// in this class reads it.
	/// </summary>
	private static readonly float SPEED_MAX_RUN = 3.0f;
	//突進開始時の速度
	private static readonly float SPEED_IV_CRG = 25f;

	/// <summary>
	/// Cancel delay for a BACK_S charge: SetCrg copies it into TimerCcl, UpdateBttle counts it down
	/// and at zero sets flagCclStart, which becomes flagCcl on the next Charge frame and is passed
	/// to objWDogCrg.WorkCrg, so the cancel request arrives about 0.075 s after the charge starts.
	/// </summary>
	private static readonly float TIME_RSV_CCL_S = 0.075f;
	/// <summary>
	/// Longer variant of the same delay, armed by SetCrg for BACK_L and FRONT_L charges, so their
	/// cancel request arrives after about 0.155 s.
	/// </summary>
	private static readonly float TIME_RSV_CCL_L = 0.155f;

	//--------------------------------------
	//能力：攻撃
	//--------------------------------------

	//攻撃素　（キック）（１振り目）
	private static readonly ElemAtk EA_01 = new ElemAtk(
		0, 0.350f, 0.110f, 0.5f, 1.65f, 0f,
		new EfcData.EfcInfo(EfcData.attribute.cold, ObjShake.Impacts.mid, new Vector2(6f, 0f), 20f, EfcData.StopPwrs.light, true)
		);

	//攻撃素　（氷塊）（２振り目）
	private static readonly ElemAtk EA_02 = new ElemAtk(
		1, 0.517f, 0.267f, 0.7f, 2.5f, 0f,
		new EfcData.EfcInfo(EfcData.attribute.cold, ObjShake.Impacts.low, new Vector2(0.05f, 0f), 27f, EfcData.StopPwrs.light, true)
		);

	//攻撃素　（３回突進横殴り）
	private static readonly ElemAtk EA_03 = new ElemAtk(
		3, 0.993f, 0.683f, 0.75f, 5f, 0f,
		new EfcData.EfcInfo(EfcData.attribute.cold, ObjShake.Impacts.low, new Vector2(0.05f, 0f), 27f, EfcData.StopPwrs.light, false)
		);

	//攻撃素　（氷山下がる）（３段目）
	private static readonly ElemAtk EA_04 = new ElemAtk(
		3, 0.993f, 0.683f, 1.1f, 10.5f, 0f,
			new EfcData.EfcInfo(EfcData.attribute.cold, ObjShake.Impacts.high, new Vector2(6f, 1f), 70f, EfcData.StopPwrs.heavy, false)
		);

	//攻撃素　（エクトプラズム）
	private static readonly ElemAtk EA_05 = new ElemAtk(
		2, 0.517f, 0.317f, 0.4f, 5f, 0f,
		new EfcData.EfcInfo(EfcData.attribute.cold, ObjShake.Impacts.low, new Vector2(0.05f, 0f), 20f, EfcData.StopPwrs.light, true)
		);


	//攻撃素　（エクトプラズム）
	private static readonly EfcData.EfcInfo EFC_INFO_EPS = new EfcData.EfcInfo(EfcData.attribute.cold, ObjShake.Impacts.low, new Vector2(0.05f, 0f), 10f, EfcData.StopPwrs.light, false);



	//----------------------------------
	// 列挙型
	//----------------------------------

	//攻撃インデックスの処理
	enum EnAtkInd {
		/// <summary>
		/// Member positions match the order in which SetAtkInfo appends sequences to
		/// objWAtk.ListAtkInfo: Kick pairs with the first (kick), Ice with the second (single ice
		/// pillar), and so on to IceBlockS with the eighth. CheckSetAtkCommon maps each member to a
		/// trigger range and a duration and returns false for any other value.
		/// </summary>
		Kick,
		Ice,
		IceCharge,
		IceBlock,
		/// <summary>
		/// Queued only by AIAttckSelect2nd; its sequence spawns two effects one after the other.
		/// </summary>
		EctPls,
		/// <summary>
		/// Queued only in AIAttckSelect2nd and only when Option.FlagOVTreat is set; it shares
		/// EA_02's range with Ice but throws pillars in eight directions.
		/// </summary>
		IceAround,
		/// <summary>
		/// Same duration as IceCharge, but it triggers at EA_03.RangeMax + 1.5 and fires ten
		/// pillars 0.1 s apart instead of five 0.2 s apart.
		/// </summary>
		IceChargeL,
		/// <summary>
		/// Iceberg attack that triggers at EA_04.RangeMax + 13 and raises eight icebergs, so it can
		/// start much farther away than IceBlock.
		/// </summary>
		IceBlockS,

	}

	//行動状態
	private enum EnBefAct {
		/// <summary>
		/// Value of befAct until the first action ends through EndAct.
		/// </summary>
		NONE,
		ATK,
		/// <summary>
		/// Set when a charge ends; several AI branches check it so two charges are not chosen back
		/// to back.
		/// </summary>
		CRG,
		/// <summary>
		/// Set when a dodge ends; the closest-range branch of AIAttckSelect2nd then queues a kick
		/// instead of another dodge.
		/// </summary>
		DOG,
		WAIT,
	}

	/// <summary>
	/// Steps of the out-of-battle sequence in Update, advanced only forward: Init runs once, Move
	/// repeats while the return is under way, End stops the block from running again.
	/// </summary>
	private enum EnOnDnf {
		Init,
		Move,
		End,
	}

	/// <summary>
	/// SetCrg treats these differently: AROUND enables the lost-player cancel check, BACK_S and
	/// BACK_L turn the enemy and arm a short or long cancel timer, FRONT_L arms the long timer
	/// without turning, and NORMAL arms nothing.
	/// </summary>
	private enum EnTypeCrg {
		NORMAL,
		BACK_S,
		BACK_L,
		FRONT_L,
		AROUND,

		/// <summary>
		/// Marks no recorded charge in flagAftCrg; passed to SetCrg it only clears TimerResetNext
		/// and returns without entering Charge.
		/// </summary>
		NO_CRG,
	}
	
	//インスペクタ　---------------------------
	//影オブジェクト	[2]
	public GameObject	sdw;	//GameObject
	//レンジＲ
	public GameObject	evRangeR;	//GameObject
	//レンジＬ
	public GameObject	evRangeL;	//GameObject

	//-----------------------------
	//エフェクト一覧だぞ
	//-----------------------------
	//キック	[5]
	public GameObject	efcSZKick;	//GameObject
	//氷柱	[5]
	public GameObject	efcIce_E;	//GameObject
	//氷山	[5]
	public GameObject	efcIceberg_E;	//GameObject
	//EPS	[2]
	public GameObject	efcSzEPS;	//GameObject
	/// <summary>
	/// Second effect of the EPS sequence, spawned at (1.5, 0) after efcSzEPS and EA_05.TimeAftEfc,
	/// with EFC_INFO_EPS instead of EA_05's effect info.
	/// </summary>
	public GameObject	efcEctPls_E;	//GameObject

	//----------------------------------
	//画像一覧だぞ
	//----------------------------------
	public GameObject	pictGain01;	//GameObject

	//----------------------------------
	//SEだぞ
	//----------------------------------
	//SEリスト	[5]
	//!+:オートメーション
	public GameObject	seSwing1;	//GameObject
	//!+:オートメーション
	public GameObject	seSwing2;	//GameObject
	//!:オートメーション
	public GameObject	seIceberg;	//GameObject

	//プライベート　---------------------------

	//----------------

	//やられ処理
	private ObjBoss objBoss;
	//イベント
	private ObjEvent objEvent; //!:イベント
	/// <summary>
	/// Used only to fire AnmTrg.RstTrigger when the out-of-battle sequence starts.
	/// </summary>
	private Animator animator;
	/// <summary>
	/// Runs charge and dodge movement: Start gives it TIME_DOG, TIME_CRG, TIME_CCL and
	/// SPEED_IV_CRG, and UpdateBttle calls WorkCrg or WorkDog every frame until they report
	/// completion.
	/// </summary>
	private ObjWDogCrg objWDogCrg;
	//影スクリプト
	private SdwCtrl scSdw;

	//次行動までの時間
	private float TimerResetNext;
	//強化AI
	private bool flag2ndAIInit;
	//発動フラグ
	private bool flagCcl;
	/// <summary>
	/// Raised when TimerCcl counts down to zero and turned into flagCcl on the next Charge frame;
	/// cleared with the other cancel flags when the charge ends.
	/// </summary>
	private bool flagCclStart;
	/// <summary>
	/// Set only for AROUND charges; while set, a Charge frame where the player is neither found nor
	/// within 1.6 sets flagCcl.
	/// </summary>
	private bool flagCrgPLSeek;
	//解除カウント
	private float TimerCcl;
	//回避ジャンプキー
	private int valDogKey;
	//復帰移動の時間
	private float TimerMoveReAct;
	//移動復帰フラグ
	private bool flagMoveReAct = true;
	//突進フラグ
	private EnTypeCrg flagAftCrg = EnTypeCrg.NO_CRG;
	//最初攻撃
	private bool flag1stAtk = true;
	//イベント時の変数	
	private EnOnDnf flagSetDnfPos;
	//直前行動
	private EnBefAct befAct;

	//バトル
	private bool flagBtlStart;

	//----------------------------------
	//スタート：初期化部  Startメソッド
	//----------------------------------
	void Start(){

		//基本情報取得・初期化
		//オブジェクト情報を取得
		enemyCtrl = GetComponent<EnemyCtrl>();

		EnemyBase.BasicInfo basicInfo = new EnemyBase.BasicInfo(TIME_DMG, FORCE_RUN, SPEED_MAX_RUN);
		//初期化
		Init(basicInfo);

		//配置モードのセット
		gameObject.layer = NameLyr.Picture;

		//コンポーネントを取得 --------
		//スクリプト情報取得
		objWDogCrg = GetComponent<ObjWDogCrg>();
		objBoss = GetComponent<ObjBoss>();
		objEvent = GetComponent<ObjEvent>();	//!:イベント
		// sdw must be assigned in the inspector, since its SdwCtrl is fetched here and configured
		// later in Start.
		scSdw	= sdw.GetComponent<SdwCtrl>();
	
		//アニメーションコントローラ取得
		animator = GetComponent<Animator>();
		//-----------------------------
		//初期設定
		//-----------------------------
		//-------------------
		//イベント管理
		//-------------------
		//!:イベント
		objEvent.Init(NameEObj.Sizu);
		//エネミーコントローラー初期化
		enemyCtrl.Init(EnemyCtrl.Types.Boss, MAX_HP, TIME_WARNING, EnemyCtrl.AHMPows.None, 0, sdw);
		//素早さ初期化
		objWDogCrg.Init();
		//素早さの値登録
		objWDogCrg.SetElement(TIME_DOG, TIME_CRG, TIME_CCL, SPEED_IV_CRG, 1.5f);
		//攻撃設定初期化
		objWAtk.Init(); 

		//オートメーションサイズ変更初期化
		objBoss.Init(BossBarCtrl.BossNames.sizu, DEST_CLOSE_PL, 0);

		// LIST_PI_GAIN_H, LIST_PI_GAIN_V and LIST_ANGLE8 stay empty until these two calls fill
		// them, and SetAtkInfo indexes those lists, so both must run before it.
		SetPictInfo();
		SetAngle8Info();

		//攻撃データを設定
		SetAtkInfo();

		//影スクリプト設定
		scSdw.SetOffsetRightX(-0.07f);
		// The shadow script is registered with objData and then given the current facing, so the
		// shadow starts on the same side as the body.
		objData.SetScSdw(scSdw);
		scSdw.SetLR(objData.FlagLeft);

		//開始前アクティブExを登録
		objBoss.AddStartActOffList(evRangeR);
		objBoss.AddStartActOffList(evRangeL);

		//イベント初期化
		SetEvent(); //!:イベント

		//オフセットメッセージ設定
		objData.SetOffsetYMsg(OFFSET_Y_MSG);
	}
	//----------------------------------
	//アップデートメッセージ
	//----------------------------------
	void Update(){

		//配置モード時は戦わない
		if(objBoss.FlagBattleMode && enemyCtrl.State != BasePECtrl.States.DontFight){
			//バトル一回だけ処理
			if(!flagBtlStart){
				// Latched so the special-mode HP reset runs once; nothing in this class clears the
				// flag again.
				flagBtlStart = true;
				//スペシャル
				if(Option.FlagSpecial){
					//ＨＰ回復
					enemyCtrl.SetHpAndMaxHp(MAX_HP);
				}
			}
			//バトル処理
			UpdateBttle();
		}else{

			// Runs only outside battle after objBoss.FlagOnDnf is set, and stops for good once
			// flagSetDnfPos reaches End.
			if(objBoss.FlagOnDnf && flagSetDnfPos != EnOnDnf.End){
				//初期化
				if(flagSetDnfPos == EnOnDnf.Init){
					// Resets the animator and stun, then sets S_RTB tactics so the following Move
					// frames call CheckRTB; the weather setup happens only here.
					animator.SetTrigger(AnmTrg.RstTrigger);
					enemyCtrl.SetFlagStanOff();

					//ＲＴＢ
					SetTactics(EnTactics.S_RTB);
					// Advancing at once keeps the reset and weather setup from repeating on the
					// next frame.
					flagSetDnfPos = EnOnDnf.Move;

					//イベント時のみ吹雪
					GameObject.FindGameObjectWithTag(NameTag.GameController).GetComponent<GCAreaProc>().SetWeatherInit();
				}else if(flagSetDnfPos == EnOnDnf.Move){
					//移動状態に移行
					if(GetTactics() != EnTactics.S_RTB){
						//停止
						this.GetComponent<Rigidbody2D>().velocity = Vector2.zero;
						//追従なし　無敵モード
						enemyCtrl.SetState(BasePECtrl.States.DontFight);
						// Once tactics leave S_RTB, the body is stopped, switched to DontFight and
						// objBoss is told the battle is over; DontFight also keeps Update out of
						// battle processing from then on.
						objBoss.SetAftBttle();

						flagSetDnfPos = EnOnDnf.End;
					}else{
						//帰還処理
						bool flag = CheckRTB();
						//帰還処理終了時は初回状態に戻す
						if(!flag){
							//移動
							AiMove = EnMove.move;
							// While CheckRTB returns false the enemy keeps walking with normal
							// movement.
							WorkNormal();
						}
					}
				}
			}
		}
	}

	//----------------------------------
	//戦闘時の処理
	//----------------------------------
	void UpdateBttle (){
		//攻撃待機中は強制的に戦闘
		CheckFlagSetRun();

		//AI処理
		if(enemyCtrl.State == BasePECtrl.States.Normal && TimerAct <= 0f){
			// Runs only while Normal and after TimerAct has run out, so an attack's duration and
			// the TIME_STP pause after a charge both hold back the next decision.
			CheckAI();
		}

		//行動処理
		if(enemyCtrl.State == BasePECtrl.States.Normal){
			// Becomes true only when CheckMoveReAct started a charge or dodge this frame; normal
			// walking is then skipped.
			bool flagMove = false;
			if(TimerDmg <= 0f){
				//移動可能なら
				//復帰移動処理 
				if(TimerMoveReAct < 0.1f){
					// Throttles CheckMoveReAct to once per 0.1 s of accumulated time (about every
					// 6 frames at 60 fps), and only while TimerDmg has run out.
					TimerMoveReAct += Time.deltaTime;
					if(TimerMoveReAct >= 0.1f){
						TimerMoveReAct = 0f;
						flagMove = CheckMoveReAct();
					}
				}
			}
			//避けない時は通常歩き
			if(!flagMove){
				if(enemyCtrl.FlagStan){
					// A stunned enemy gets flagMoveReAct back, so it may roll for an escape move
					// again after recovering.
					flagMoveReAct = true;
				}
				//歩き処理
				WorkNormal();
			}
			
		}else if(enemyCtrl.State == BasePECtrl.States.Charge){
			//チャージ状態
			//解除処理
			if(!flagCcl){
				// flagCcl latches: once set, these checks are skipped until the charge ends and
				// the three flags are cleared.
				if(flagCclStart){
					//解除
					flagCcl = true;
				}
				// The 1.6 distance check keeps an AROUND charge going while the player is close,
				// even when not found.
				if(flagCrgPLSeek){
					//プレイヤー接近で虚空
					if(!objPLSeek.CheckPlayerFind() && !objPLSeek.CheckInRange(1.6f)){
						//プレイヤーが見失っていたら解除
						flagCcl = true;
					}
				}
			}
			// WorkCrg receives the current cancel flag every frame and returns true when the
			// charge is over; EndAct then records CRG and may add the TIME_STP pause.
			if (objWDogCrg.WorkCrg(false, flagCcl)){
				//終了時
				EndAct(BasePECtrl.States.Charge, flagCcl);
				flagCcl = false;
				flagCclStart = false;
				flagCrgPLSeek = false;
			}

		}else if(enemyCtrl.State == BasePECtrl.States.Dodge){
			//回避状態
			//回避処理
			if(objWDogCrg.WorkDog(valDogKey)){
				//終了時
				EndAct(BasePECtrl.States.Dodge, false);
			}

		}else if(enemyCtrl.State == BasePECtrl.States.Attck){
			//攻撃状態
			if(WorkAttck()){
				//アーマーを消す
				if(enemyCtrl.FlagBarrier){
					// When the attack sequence reports completion, the armor that
					// CheckSetAtkCommon adds in the enhanced phase, and any barrier, are removed.
					enemyCtrl.SetFlagBarrier(false);
				}
				if(enemyCtrl.FlagArmor){
					enemyCtrl.SetFlagArmor(false);
				}
			}
		}
		//AI　行動時間
		if(TimerAct > 0f){
			// Counts down in every battle state, so an attack's TimerAct runs out while the attack
			// itself plays.
			TimerAct -= Time.deltaTime;
		}
		//解除カウント
		if(TimerCcl > 0f){
			// Counts down regardless of state; a BACK_S value of 0.075 s reaches zero a few frames
			// into the charge and raises flagCclStart.
			TimerCcl -= Time.deltaTime;
			if(TimerCcl <= 0f){
				flagCclStart = true;
			}
		}
	}

	//----------------------------------
	//AIチェック
	//----------------------------------
	void CheckAI(){
		//AIのチェック
		AINormal();
		//次回までの時間
		if(TimerResetNext > 0f){
			// Decremented only on frames where CheckAI runs, so time spent attacking, charging or
			// dodging does not count toward the next replan.
			TimerResetNext -= Time.deltaTime;
		}
	}

	//----------------------------------
	//通常AI
	//----------------------------------
	void AINormal(){
		//移動状態なら強制移動cancelリセット
		//状態リセット
		if(TimerResetNext <= 0f){
			// flag2ndAI picks which selection routine refills the plan once TimerResetNext has run
			// out.
			if(!enemyCtrl.flag2ndAI){
				AIAttckSelect1st();
			}else{
				//強化法
				AIAttckSelect2nd();
			}
			// Each replan re-enables one escape roll in CheckMoveReAct.
			flagMoveReAct = true;
		}
		//行動可能な時のみ処理
		if(enemyCtrl.State == BasePECtrl.States.Normal){
			//攻撃可能なら攻撃する
			if(CheckSetAtkCommon()){
				// A started attack forces a replan at the next CheckAI pass, which comes only
				// after TimerAct ends.
				TimerResetNext = 0f;
			//操作対象外なら待機
			}else if(GetTactics() == EnTactics.B_Active){
				// With no attack in range, B_Active tactics walk toward the player, while
				// B_Passive, set by some AI branches, waits facing the player until the next
				// replan.
				objPLSeek.OrientedPlayer();
				AiMove = EnMove.move;
			}else {
				objPLSeek.OrientedPlayer();
				AiMove = EnMove.wait;
			}
		}
	}

	//----------------------------------
	//攻撃アクション選択AI
	//----------------------------------
	void AIAttckSelect1st(){
		//テンションをActiveに変更
		if(GetTactics() != EnTactics.B_Active){
			// Tactics are forced back to B_Active at each replan, undoing any B_Passive from the
			// previous pass.
			SetTactics(EnTactics.B_Active);
		}
		// One roll in 0..99 drives every branch below except the near-range fallback, which draws
		// again.
		int rndInt = Random.Range(0, 100);

		bool flagCrgAround = false;

		//初回の突進はまっすぐ飛ぶ
		if(flag1stAtk){
			//初回攻撃のみ天候変更
			GameObject.FindGameObjectWithTag(NameTag.GameController).GetComponent<GCAreaProc>().SetWeather(AreaCtrlProc.AreaWeathers.Snowstorm, PSysSnowCtrl.Volumes.Level4, 120f);
			// On the very first call only: snowstorm weather and a BACK_S charge; flag1stAtk then
			// stays false.
			SetCrg(EnTypeCrg.BACK_S);
			flag1stAtk = false;
			flagCrgAround = true;
		}
		
		//チャージフラグのセット
		//プレイヤーが見つからなかったら
		if(!objPLSeek.CheckPlayerFind()){
			//移動範囲内に入ったら
			if(objPLSeek.Distance <= EA_02.RangeMax){
				//プレイヤーが後ろにいたら突進して近づく
				if(rndInt < 33){
					// Player not found but within EA_02's range: rolls 0 to 32 charge FRONT_L,
					// anything else only turns the enemy.
					SetCrg(EnTypeCrg.FRONT_L);
					flagCrgAround = true;
				}else{
					//攻撃を優先
					objData.SetTurn();
				}
			}else{
				//範囲外なら攻撃優先
				objData.SetTurn();
			}
		}
		//移動入口の近くに行ったら戻る
		if(!flagCrgAround && objPLSeek.Distance > World.SIZE_1MAP + 3f){
			// Beyond SIZE_1MAP + 3 the enemy charges back instead of choosing an attack.
			SetCrg(EnTypeCrg.NORMAL);
			flagCrgAround = true;
		}
		//攻撃する
		if(!flagCrgAround){
			//かなり遠い時
			if(objPLSeek.Distance >= World.SIZE_MAP3P4){
				// Far tier (Distance at least SIZE_MAP3P4) replans after 2.4 s. Example: a roll of
				// 65 falls in 60 to 69 and queues Ice.
				TimerResetNext = 2.4f;

				
				if(rndInt < 40){
					//３
					if(indexNextAttck != (int)EnAtkInd.IceBlock){
						// Rolls below 40 queue IceBlock, but if IceBlock is already queued a
						// NORMAL charge is used so the iceberg attack is not picked twice in a
						// row.
						indexNextAttck = (int)EnAtkInd.IceBlock;
					}else{
						SetCrg(EnTypeCrg.NORMAL);
					}
				}else if(rndInt < 60){
					//２
					indexNextAttck = (int)EnAtkInd.IceCharge;
				}else if(rndInt < 70){
					//１
					indexNextAttck = (int)EnAtkInd.Ice;
				}else{
					//突進が連続しない
					if(befAct != EnBefAct.CRG){
						//突進して近づく
						SetCrg(EnTypeCrg.NORMAL);
					}else{
						//３
						indexNextAttck = (int)EnAtkInd.IceBlock;
					}
				}

			}else if(objPLSeek.Distance > EA_02.RangeMax){
				//４
				TimerResetNext = 1.9f;

					//突進が連続しない
					if(rndInt < 15){
						// Mid tier, rolls 0 to 14: a charge unless the last finished action was a
						// charge, in which case IceCharge is queued; the CheckOOO result chooses
						// AROUND over BACK_S.
						if(befAct != EnBefAct.CRG){
							//ジャンプ突進して近づく
							if(objPLSeek.CheckOOO(this.transform.position.x)){
								SetCrg(EnTypeCrg.AROUND);
							}else{
								SetCrg(EnTypeCrg.BACK_S);
							}
						}else{
							indexNextAttck = (int)EnAtkInd.IceCharge;
						}
					}else if(rndInt < 45){
						// Rolls 15 to 44 queue IceCharge, or start an AROUND charge if IceCharge
						// is already queued.
						if(indexNextAttck != (int)EnAtkInd.IceCharge){
							indexNextAttck = (int)EnAtkInd.IceCharge;
						}else{
							//竜巻突進
							SetCrg(EnTypeCrg.AROUND);
						}
					}else if(rndInt < 65){
						indexNextAttck = (int)EnAtkInd.IceBlock;
					}else if(rndInt < 80){
						indexNextAttck = (int)EnAtkInd.Ice;
					}else{
						// Rolls 80 to 99 queue Ice but switch to B_Passive and replan after a
						// random 0.75 to 1.75 s, so AINormal waits facing the player instead of
						// walking.
						indexNextAttck = (int)EnAtkInd.Ice;

						//操作優先
						SetTactics(EnTactics.B_Passive);
						TimerResetNext = Random.Range(0.75f, 1.75f);
					}

			}else{
				//視界内に入った
				//３５未満背後のプレイヤー接近
				if(rndInt < 30 && objPLSeek.CheckOOO(this.transform.position.x)){
					//突進して近づく
					SetCrg(EnTypeCrg.NORMAL);
					// Near tier (within EA_02's range): rolls below 30 with CheckOOO true charge
					// NORMAL.
					flagCrgAround = true;
				}
				
				if(rndInt < 40){
					//４０未満キック連射
					if(befAct != EnBefAct.ATK){
						// Rolls below 40 dodge backward unless the last finished action was an
						// attack.
						SetDog(false);
					}
				}else if(rndInt < 50){
					//３５未満正面
					if(!objPLSeek.CheckCTW(this.transform.position.x)){
						//竜巻突進
						SetCrg(EnTypeCrg.AROUND);
						// Rolls 40 to 49 with CheckCTW false start an AROUND charge.
						flagCrgAround = true;
					}
				}else if(rndInt < 65){
					//突進が連続しない
					if(befAct != EnBefAct.CRG){
						//３５未満背後から突進する
						if(!objPLSeek.CheckOOO(this.transform.position.x)){
							// Rolls 50 to 64 charge BACK_L when CheckOOO is false and the last
							// finished action was not a charge.
							SetCrg(EnTypeCrg.BACK_L);
							flagCrgAround = true;
						}
					}
				}

				//何も動作しなかったら
				if(!flagCrgAround){
					//100
					TimerResetNext = 1.4f;

					//振る行動
					rndInt = Random.Range(0, 100);
					//キック攻撃
					if(rndInt < 50){
						// Fallback when no charge was recorded: a fresh roll and a 1.4 s replan,
						// where each option swaps to another attack if it is already queued; e.g.
						// a roll of 60 queues Ice, or Kick if Ice is already queued.
						if(indexNextAttck != (int)EnAtkInd.Kick){
							indexNextAttck = (int)EnAtkInd.Kick;
						}else{
							indexNextAttck = (int)EnAtkInd.Ice;
						}
					}else if(rndInt < 80){
						if(indexNextAttck != (int)EnAtkInd.Ice){
							indexNextAttck = (int)EnAtkInd.Ice;
						}else{
							indexNextAttck = (int)EnAtkInd.Kick;
						}
					}else{
						if(indexNextAttck != (int)EnAtkInd.IceCharge){
							indexNextAttck = (int)EnAtkInd.IceCharge;
						}else{
							// Rolls 80 to 99 with IceCharge already queued become a FRONT_L
							// charge.
							SetCrg(EnTypeCrg.FRONT_L);
						}
					}
				}
			}
		}

	}

	//----------------------------------
	//攻撃アクション選択AI 強化
	//----------------------------------
	void AIAttckSelect2nd(){
		//テンションをActiveに変更
		if(GetTactics() != EnTactics.B_Active){
			SetTactics(EnTactics.B_Active);
		}
		//強化法
		if(!flag2ndAIInit && enemyCtrl.flag2ndAI){
			// Runs once on the first enhanced pass: a heavier Level5 snowstorm, latched by
			// flag2ndAIInit.
			GameObject.FindGameObjectWithTag(NameTag.GameController).GetComponent<GCAreaProc>().SetWeather(AreaCtrlProc.AreaWeathers.Snowstorm, PSysSnowCtrl.Volumes.Level5, 0f);
			flag2ndAIInit = true;
		}

		//次行動の補充チェック
		EnTypeCrg flagTmpCrg = flagAftCrg;
		// The charge type recorded by SetCrg is consumed here: copied into flagTmpCrg and cleared,
		// so only the pass right after a charge sees it; the far tier then follows any charge with
		// IceBlockS.
		flagAftCrg = EnTypeCrg.NO_CRG;

		int rndInt = Random.Range(0, 100);
		//チャージフラグのセット
		//攻撃範囲内のフラグ
		bool flagCrgAround = false;
		//プレイヤーが見つからなかったら
		if(!objPLSeek.CheckPlayerFind()){
			//移動範囲内に入ったら
			if(objPLSeek.Distance <= EA_02.RangeMax){
				//正面を向く
				//プレイヤーが後ろにいたら突進して近づく
				if(rndInt < 35 && befAct != EnBefAct.CRG){
					// Player not found within EA_02's range: rolls 0 to 34 charge FRONT_L unless
					// the last action was a charge; up to 74 queue IceAround when
					// Option.FlagOVTreat is set, otherwise the enemy only turns.
					SetCrg(EnTypeCrg.FRONT_L);
					flagCrgAround = true;
				}else if(rndInt < 75){
					//ランダムムーブ
					if(Option.FlagOVTreat){
						indexNextAttck = (int)EnAtkInd.IceAround;
						flagCrgAround = true;
					}else{
						//攻撃を優先
						objData.SetTurn();
					}
				}else{
					//攻撃を優先
					objData.SetTurn();
				}
			}else{
				//範囲外なら攻撃優先
				objData.SetTurn();
			}
		}
		//移動入口の近くに行ったら戻る
		if(!flagCrgAround && objPLSeek.Distance > World.SIZE_1MAP + 1f){
			// The threshold here is SIZE_1MAP + 1, tighter than the + 3 used by the first-phase
			// routine.
			SetCrg(EnTypeCrg.NORMAL);
			flagCrgAround = true;
		}
		//攻撃する
		if(!flagCrgAround){
			//かなり遠い時
			if(objPLSeek.Distance >= World.SIZE_MAP3P4){
				// Far tier replans after 1.8 s; with no charge just consumed, an already queued
				// IceBlockS becomes an AROUND charge, rolls 0 to 59 queue IceBlockS, 60 to 79
				// IceChargeL, 80 to 99 charge NORMAL.
				TimerResetNext = 1.8f;
				//左右
				if(flagTmpCrg != EnTypeCrg.NO_CRG){
					indexNextAttck = (int)EnAtkInd.IceBlockS;
				}else{
					if(indexNextAttck == (int)EnAtkInd.IceBlockS){
						SetCrg(EnTypeCrg.AROUND);
					}else if(rndInt < 60){
						//４
						indexNextAttck = (int)EnAtkInd.IceBlockS;
					}else if(rndInt < 80){
						//３
						indexNextAttck = (int)EnAtkInd.IceChargeL;
					}else{
						SetCrg(EnTypeCrg.NORMAL);
					}
				}
			}else if(objPLSeek.Distance > EA_02.RangeMax){
				//４
				TimerResetNext = 1.7f;
				//2になることがある
				if(rndInt < 20){
					// Mid tier, rolls 0 to 19: an AROUND charge when CheckCTW is false, otherwise
					// a ranged attack plus B_Passive and a random 0.5 to 1.25 s replan.
					if(!objPLSeek.CheckCTW(this.transform.position.x)){
						//正面突進して近づく
						SetCrg(EnTypeCrg.AROUND);
					}else{
						if(Option.FlagOVTreat){
							indexNextAttck = (int)EnAtkInd.IceAround;
						}else{
							indexNextAttck = (int)EnAtkInd.Ice;
						}
						//操作優先
						SetTactics(EnTactics.B_Passive);
						TimerResetNext = Random.Range(0.5f, 1.25f);
					}
				}else if(rndInt < 50){
					// Rolls 20 to 49 alternate between IceChargeL and IceBlockS.
					if(indexNextAttck != (int)EnAtkInd.IceChargeL){
						indexNextAttck = (int)EnAtkInd.IceChargeL;
					}else{
						indexNextAttck = (int)EnAtkInd.IceBlockS;
					}
				}else if(rndInt < 70){
					// Rolls 50 to 69 queue EctPls unless EctPls or Kick is already queued; then
					// Kick with B_Passive and a random 0.25 to 1 s replan.
					if(indexNextAttck != (int)EnAtkInd.EctPls && indexNextAttck != (int)EnAtkInd.Kick){
						indexNextAttck = (int)EnAtkInd.EctPls;
					}else{
						indexNextAttck = (int)EnAtkInd.Kick;

						//操作優先
						SetTactics(EnTactics.B_Passive);
						TimerResetNext = Random.Range(0.25f, 1f);
					}
				}else{
					if(flagAftCrg == EnTypeCrg.BACK_L || flagAftCrg == EnTypeCrg.BACK_S){
						indexNextAttck = (int)EnAtkInd.IceBlockS;
					}else{
						//ランダムムーブ
						if(Option.FlagOVTreat){
							// With Option.FlagOVTreat set, the eight-direction IceAround replaces
							// the single Ice pillar; the same switch recurs throughout this
							// routine.
							indexNextAttck = (int)EnAtkInd.IceAround;
						}else{
							indexNextAttck = (int)EnAtkInd.Ice;
						}
					}
				}
			}else if(objPLSeek.Distance > EA_01.RangeMax){

				//振る行動
				//視界内に入った
				//5未満キック連射
				if(rndInt < 5){
					// Between EA_01's and EA_02's ranges: rolls 0 to 4 dodge backward, and 5 to 59
					// may start a charge depending on CheckOOO or CheckCTW, recorded in
					// flagCrgAround.
					SetDog(false);
				}else if(rndInt < 35){
					//背後のプレイヤー接近
					if(objPLSeek.CheckOOO(this.transform.position.x)){
						//突進して近づく
						SetCrg(EnTypeCrg.NORMAL);
						flagCrgAround = true;
					}
				}else if(rndInt < 50){
					//正面のプレイヤー
					if(!objPLSeek.CheckCTW(this.transform.position.x)){
						//竜巻突進
						SetCrg(EnTypeCrg.AROUND);
						flagCrgAround = true;
					}
				}else if(rndInt < 60){
				//60未満背後に接触時
					if(!objPLSeek.CheckOOO(this.transform.position.x)){
						//ジャンプ突進
						SetCrg(EnTypeCrg.BACK_L);
						flagCrgAround = true;
					}
				}

				//何も動作しなかったら
				if(!flagCrgAround){
					//100
					TimerResetNext = 1f;

					//振る行動
					rndInt = Random.Range(0, 100);
					// Fallback with a fresh roll and a 1 s replan: 0 to 39 EctPls (an AROUND
					// charge if already queued), 40 to 64 Ice or IceAround, 65 to 89 Kick, 90 to
					// 99 IceChargeL, each avoiding an immediate repeat; e.g. a roll of 70 with
					// Kick queued gives IceAround or Ice.
					if(rndInt < 40){
						if(indexNextAttck != (int)EnAtkInd.EctPls){
							indexNextAttck = (int)EnAtkInd.EctPls;
						}else{
							//竜巻突進
							SetCrg(EnTypeCrg.AROUND);
							flagCrgAround = true;
						}
					}else if(rndInt < 65){
						if(indexNextAttck != (int)EnAtkInd.IceAround && indexNextAttck != (int)EnAtkInd.Ice){

							//ランダムムーブ
							if(Option.FlagOVTreat){
								indexNextAttck = (int)EnAtkInd.IceAround;
							}else{
								indexNextAttck = (int)EnAtkInd.Ice;
							}
						}else{
							indexNextAttck = (int)EnAtkInd.Kick;
						}
					}else if(rndInt < 90){
						if(indexNextAttck != (int)EnAtkInd.Kick){
							indexNextAttck = (int)EnAtkInd.Kick;
						}else{
							//ランダムムーブ
							if(Option.FlagOVTreat){
								indexNextAttck = (int)EnAtkInd.IceAround;
							}else{
								indexNextAttck = (int)EnAtkInd.Ice;
							}
						}
					}else{
						if(indexNextAttck != (int)EnAtkInd.IceChargeL){
							indexNextAttck = (int)EnAtkInd.IceChargeL;
						}else{
							//ランダムムーブ
							if(Option.FlagOVTreat){
								indexNextAttck = (int)EnAtkInd.IceAround;
							}else{
								indexNextAttck = (int)EnAtkInd.Ice;
							}
						}
					}
				}

			}else{
				// Closest tier (within EA_01's range) replans after 0.7 s: rolls 0 to 29 kick, 30
				// to 79 dodge forward unless the last action was a dodge, 80 to 99 charge BACK_L
				// or FRONT_L by CheckOOO.
				TimerResetNext = 0.7f;
				//２０未満キック連射
				if(rndInt < 30){
					indexNextAttck = (int)EnAtkInd.Kick;
				}else if(rndInt < 80){
					if(befAct != EnBefAct.DOG){
						SetDog(true);
					}else{
						//キック
						indexNextAttck = (int)EnAtkInd.Kick;
					}
				}else{
					//背後のプレイヤー接近
					if(!objPLSeek.CheckOOO(this.transform.position.x)){
						//ジャンプ突進
						SetCrg(EnTypeCrg.BACK_L);
					}else{
						//ジャンプ突進
						SetCrg(EnTypeCrg.FRONT_L);
					}
				}
			}
		}
	}

	//----------------
	//攻撃判定
	//----------------
	bool CheckSetAtkCommon(){
		//範囲内ならAIに任せず攻撃
		float range = 0f;
		// Becomes TimerAct, so the AI waits the attack's full duration before deciding again.
		float time = 0f;
		//通常
		bool flagRepeat = false;
		//ボス設定
		bool flagSetAtk = false;

		//種類ごとの処理
		if(indexNextAttck == (int)EnAtkInd.Kick){
			range = EA_01.RangeMax;
			time = EA_01.TimeAll;
		}else if(indexNextAttck == (int)EnAtkInd.Ice || indexNextAttck == (int)EnAtkInd.IceAround){
			range = EA_02.RangeMax;
			time = EA_02.TimeAll;
		}else if(indexNextAttck == (int)EnAtkInd.IceCharge){
			range = EA_03.RangeMax;
			time = EA_03.TimeAll;
		}else if(indexNextAttck == (int)EnAtkInd.IceChargeL){
			// IceChargeL triggers 1.5 farther out than IceCharge and IceBlockS 13 farther than
			// IceBlock, while each keeps its base attack's duration.
			range = EA_03.RangeMax + 1.5f;
			time = EA_03.TimeAll;
		}else if(indexNextAttck == (int)EnAtkInd.IceBlock){
			range = EA_04.RangeMax;
			time = EA_04.TimeAll;
		}else if(indexNextAttck == (int)EnAtkInd.IceBlockS){
			range = EA_04.RangeMax + 13f;
			time = EA_04.TimeAll;
		}else if(indexNextAttck == (int)EnAtkInd.EctPls){
			range = EA_05.RangeMax;
			time = EA_05.TimeAll;
		}else{
			// Any other index returns false at once, so AINormal falls through to walking or
			// waiting.
			return false;
		}
		//プレイヤー判定
		if(flagRepeat){
			if(objPLSeek.CheckPlayerFind(0f, range)){
				flagSetAtk = true;
			}
		}else{
			// The attack starts on the same frame the player is found within its range.
			if(objPLSeek.CheckPlayerFind(range)){
				flagSetAtk = true;
			}
		}

		//攻撃になったら
		if(flagSetAtk){
			//攻撃準備
			objWAtk.WoakAtkPre();
			//攻撃開始
			enemyCtrl.SetState(BasePECtrl.States.Attck);
			// Walking stops for the attack, and the attack's TimeAll goes into TimerAct so
			// UpdateBttle skips CheckAI until it has elapsed.
			AiMove = EnMove.wait;
			//攻撃時間
			TimerAct = time;
			flagSetRun = true;
			//強化ボス
			if(enemyCtrl.flag2ndAI){
				//アーマーをつける
				enemyCtrl.SetFlagArmor(true);
			}
		}

		return flagSetAtk;
	}

	//----------------
	//移動の判定
	//----------------
	//復帰移動チェック
	bool CheckMoveReAct(){
		// Returns true only when a charge or dodge was started.
		bool flagMove = true;
		//プレイヤーが見つかっていなかったら回避確率を下げる
		if(!objPLSeek.CheckPlayerFind()){
			// Turns the enemy when the player is not found, before any escape roll.
			objData.SetTurn();
		}

		//復帰移動状態
		if(flagMoveReAct && objPLSeek.CheckInRangePLEfc(1.25f)){
			// Only while flagMoveReAct is set and CheckInRangePLEfc(1.25) holds. First phase: 0 to
			// 9 charge, 10 to 39 dodge, 40 to 99 nothing; enhanced: 0 to 29, 30 to 69, 70 to 99.
			// Example: a roll of 50 does nothing in the first phase but dodges in the enhanced
			// one.
			int rndInt = Random.Range(0, 100);
			//通常
			if(!enemyCtrl.flag2ndAI){
				//復帰移動の方法を決める
				//ジャンプ回避
				if(rndInt < 10){
					//突進
					if(!objPLSeek.CheckCTW(this.transform.position.x)){
						//ジャンプ突進して近づく
						SetCrg(EnTypeCrg.AROUND);
					}else{
						SetCrg(EnTypeCrg.BACK_L);
					}
				//移動
				}else if(rndInt < 40){
					//ジャンプ
					if(!objPLSeek.CheckCTW(this.transform.position.x)){
						//ジャンプして近づく
						SetDog(true);
					}else{
						//ジャンプして離れる
						SetDog(false);
					}
				}else{
					//移動しない
					flagMoveReAct = false;
					// Choosing no move also clears flagMoveReAct, so no further rolls happen until
					// AINormal replans or a stun restores it.
					flagMove = false;
				}
			//強化型
			}else{
				//ジャンプ回避
				if(rndInt < 30){
					//突進
					if(!objPLSeek.CheckCTW(this.transform.position.x)){
						//ジャンプ突進して近づく
						SetCrg(EnTypeCrg.AROUND);
					}else{
						SetCrg(EnTypeCrg.BACK_L);
					}
					//移動
				}else if(rndInt < 70){
					//ジャンプ
					if(!objPLSeek.CheckCTW(this.transform.position.x)){
						//ジャンプして近づく
						SetDog(true);
					}else{
						//ジャンプして離れる
						SetDog(false);
					}
				}else{
					//移動しない
					flagMoveReAct = false;
					flagMove = false;
				}
			}
		}else{
			// Out of range or disabled: nothing starts, so UpdateBttle walks normally.
			flagMove = false;
		}

		return flagMove;
	}

	//終了時の処理
	void EndAct (BasePECtrl.States actSt, bool flag){
		//行動状態保存
		if(actSt == BasePECtrl.States.Charge){
			// When flag is false the charge ended without the cancel flag, and TimerAct = TIME_STP
			// delays the next AI pass by 0.317 s; a cancelled charge lets the AI resume next
			// frame.
			befAct = EnBefAct.CRG;
			if(!flag){
				//解除時は発動が遅れる
				TimerAct = TIME_STP;
			}
		}else if(actSt == BasePECtrl.States.Dodge){
			befAct = EnBefAct.DOG;
		}else if(actSt == BasePECtrl.States.Attck){
			befAct = EnBefAct.ATK;
		}

		//行動終了
		enemyCtrl.SetState(BasePECtrl.States.Normal);
	}

	//回避の設定
	void SetDog (bool goFront){
		//正面に回避はキーで変更
		valDogKey = 0;
		if(goFront){
			// A forward dodge passes objData.FlagLR as an int key to WorkDog; 0 is passed
			// otherwise.
			valDogKey = (int)objData.FlagLR;
		}
		//振る行動
		enemyCtrl.SetState(BasePECtrl.States.Dodge);
		// Clearing TimerResetNext makes the next AI pass replan at once.
		TimerResetNext = 0f;
	}

	//突進の設定
	void SetCrg (EnTypeCrg type){
		valDogKey = 0;

		//タイプを選択
		if(type == EnTypeCrg.AROUND){
			// AROUND charges depend on the lost-player check in UpdateBttle to end early.
			flagCrgPLSeek = true;
		}else if(type == EnTypeCrg.BACK_S){
			objData.SetTurn();
			TimerCcl = TIME_RSV_CCL_S;
		}else if(type == EnTypeCrg.BACK_L){
			objData.SetTurn();
			TimerCcl = TIME_RSV_CCL_L;
		}else if(type == EnTypeCrg.FRONT_L){
			//解除までの時間
			TimerCcl = TIME_RSV_CCL_L;
		}else if(type == EnTypeCrg.NO_CRG){
			// NO_CRG leaves the state and flagAftCrg unchanged.
			TimerResetNext = 0f;
			return;
		}
		
		//振る行動
		enemyCtrl.SetState(BasePECtrl.States.Charge);
		TimerResetNext = 0f;

		// Read and cleared by AIAttckSelect2nd on its next pass.
		flagAftCrg = type;
	}

	//----------------
	//データ設定
	//----------------
	//攻撃設定
	void SetAtkInfo(){
	//-----------------------------
	//攻撃１　キック
	//-----------------------------
		ObjWAtk.AtkInfo atkInfo = new ObjWAtk.AtkInfo();

		//攻撃予備動作　[6]
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_01.AnmAtkInt));
		//コリジョンオフ開始
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.through, true));

		//エフェクト設定位置まで待機
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_01.TimeSetEfc));

		//エフェクト　[1]
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcSZKick, new Vector2(0f, -0.5f), EA_01.FEfcInfo));
		//攻撃後動作　[7][1]
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_01.TimeAftEfc));

		//コリジョンオン開始
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.through, false));

		//休み
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_01.TimeRest));

		//攻撃リストに登録
		objWAtk.ListAtkInfo.Add(atkInfo);

	//-----------------------------
	//攻撃２　氷柱５
	//-----------------------------
		atkInfo = new ObjWAtk.AtkInfo();

		//移行時は予備を加算　ここは0.05f
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(0.1f));

		//攻撃予備動作　[7]
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_02.AnmAtkInt));
		//エフェクト設定位置まで待機
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_02.TimeSetEfc));

		//----------------
		//エフェクト　[1]
		//----------------
		//氷柱
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcIce_E, new Vector2(1.5f, -0.3f), EA_02.FEfcInfo));
		//音SE
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(seSwing1));

		//攻撃後動作　[7][1]
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_02.TimeAftEfc + EA_02.TimeRest));

		//攻撃リストに登録
		objWAtk.ListAtkInfo.Add(atkInfo);

	//-----------------------------
	//攻撃３　包囲連射
	//-----------------------------
		atkInfo = new ObjWAtk.AtkInfo();

		//攻撃予備動作　[6]
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_03.AnmAtkInt));
		//エフェクト設定位置まで待機

		//全体エフェクト　[1][1]
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(pictGain01, PI_GAIN01_H));
		// The two pictGain01 entries appear 0.15 s apart, and the following wait is shortened by
		// the same 0.15 so the pillars still start EA_03.TimeSetEfc after the animation.
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(0.15f));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(pictGain01, PI_GAIN01_V));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_03.TimeSetEfc - 0.15f));

		//音SE
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(seSwing2));
		
		//------------------
		//遠近攻撃設定
		//------------------
		//エフェクト	x5
		for(int i=0; i<5; i++){
			// Five pillars at x = 1.5, 2.0, 2.5, 3.0, 3.5, each followed by 0.2 s; those gaps
			// total 1 s, which the closing wait subtracts.
			atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcIce_E, new Vector2(0.5f * i + 1.5f, -0.3f), EA_03.FEfcInfo));
			atkInfo.ListAction.Add(new ObjWAtk.AtkAction(0.2f));
		}
		//攻撃後動作　[7][1]
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_03.TimeAftEfc + EA_03.TimeRest - 1f));

		//攻撃リストに登録
		objWAtk.ListAtkInfo.Add(atkInfo);

	//-----------------------------
	//攻撃４　氷山
	//-----------------------------
		atkInfo = new ObjWAtk.AtkInfo();

		//攻撃予備動作　[6]
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_04.AnmAtkInt));
		//全体エフェクト
		//四方向
		for(int i=0; i<4; i++){
			// Indicator i sits at x = 1.35 + 3.3i, 0.15 left of iceberg i at 1.5 + 3.3i, since
			// both step by 3.3.
			atkInfo.ListAction.Add(new ObjWAtk.AtkAction(pictGain01, LIST_PI_GAIN_H[i]));
		}
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(0.15f));
		for(int i=0; i<4; i++){
			atkInfo.ListAction.Add(new ObjWAtk.AtkAction(pictGain01, LIST_PI_GAIN_V[i]));
		}
		//中央待機
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction((EA_04.TimeSetEfc - 0.15f) * 0.5f));
		//近づく時の画面揺れ
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(ObjShake.Impacts.mid));
		// The remaining pre-effect time (EA_04.TimeSetEfc - 0.15) is split into two halves with a
		// mid-level screen shake between them, keeping the total equal to TimeSetEfc.
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction((EA_04.TimeSetEfc - 0.15f) * 0.5f));

		//音SE
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(seSwing2));

		
		//遠近攻撃設定
		//エフェクト	x4
		for(int i=0; i<4; i++){
			// Four icebergs at x = 1.5, 4.8, 8.1, 11.4, added with no waits between them.
			atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcIceberg_E, new Vector2(3.3f * i + 1.5f, 0f), EA_04.FEfcInfo));
		}
		//音SE
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(seIceberg));

		//攻撃後動作　[7][1]
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_04.TimeAftEfc + EA_04.TimeRest));

		//攻撃リストに登録
		objWAtk.ListAtkInfo.Add(atkInfo);

		//-----------------------------
		//攻撃６　EPS
		//-----------------------------
		atkInfo = new ObjWAtk.AtkInfo();

		//攻撃予備動作　[6]
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_05.AnmAtkInt));
		//エフェクト設定位置まで待機
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_05.TimeSetEfc));
		//---------------
		//エフェクト　[1]
		//---------------
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcSzEPS, new Vector2(1.5f, -0.3f), EA_05.FEfcInfo));
		//音SE
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(seSwing1));

		//攻撃後動作　[3]
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_05.TimeAftEfc));

		//---------------
		//エフェクト２　[1]
		//---------------
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcEctPls_E, new Vector2(1.5f, 0f), EFC_INFO_EPS));
		//攻撃後動作　[7]
		//攻撃後動作　[4]
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_05.TimeAftEfc + EA_05.TimeRest));

		//攻撃リストに登録
		objWAtk.ListAtkInfo.Add(atkInfo);

		//-----------------------------
		//攻撃７　竜巻氷柱
		//-----------------------------
		atkInfo = new ObjWAtk.AtkInfo();

		//移行時は予備を加算　ここは0.05f
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(0.1f));

		//攻撃予備動作　[7]
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_02.AnmAtkInt));
		//エフェクト設定位置まで待機
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_02.TimeSetEfc));

		//音SE
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(seSwing1));

		//エフェクト　[1]
		//氷柱
		for(int i=0; i<8; i++){
			// Each LIST_ANGLE8 vector is scaled by 1.5 and shifted down 0.3, with 0.05 s between
			// pillars; the 8 × 0.05 = 0.4 s is taken off the closing wait.
			atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcIce_E, new Vector2(LIST_ANGLE8[i].x * 1.5f, LIST_ANGLE8[i].y * 1.5f - 0.3f), EA_02.FEfcInfo));
			atkInfo.ListAction.Add(new ObjWAtk.AtkAction(0.05f));
		}

		//攻撃後動作　[7][1]
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_02.TimeAftEfc + EA_02.TimeRest -0.4f));

		//攻撃リストに登録
		objWAtk.ListAtkInfo.Add(atkInfo);

	//-----------------------------
	//攻撃８　包囲連射
	//-----------------------------
		atkInfo = new ObjWAtk.AtkInfo();

		//攻撃予備動作　[6]
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_03.AnmAtkInt));
		//エフェクト設定位置まで待機

		//全体エフェクト　[1][1]
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(pictGain01, PI_GAIN01_H));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(0.15f));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(pictGain01, PI_GAIN01_V));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_03.TimeSetEfc - 0.15f));

		//音SE
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(seSwing2));
		
		//------------------
		//遠近攻撃設定
		//------------------
		//エフェクト	x5
		for(int i=0; i<10; i++){
			// Ten pillars from x = 1.5 to 6.0 in 0.5 steps, each followed by 0.1 s; the 1 s total
			// again comes off the closing wait.
			atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcIce_E, new Vector2(0.5f * i + 1.5f, -0.3f), EA_03.FEfcInfo));
			atkInfo.ListAction.Add(new ObjWAtk.AtkAction(0.1f));
		}

		//攻撃後動作　[7][1]
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_03.TimeAftEfc + EA_03.TimeRest - 1f));

		//攻撃リストに登録
		objWAtk.ListAtkInfo.Add(atkInfo);

	//-----------------------------
	//攻撃９　包囲氷山
	//-----------------------------
		atkInfo = new ObjWAtk.AtkInfo();

		//攻撃予備動作　[6]
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_04.AnmAtkInt));
		//全体エフェクト
		//四方向
		for(int i=0; i<8; i++){
			atkInfo.ListAction.Add(new ObjWAtk.AtkAction(pictGain01, LIST_PI_GAIN_H[i]));
		}
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(0.15f));
		for(int i=0; i<4; i++){
			atkInfo.ListAction.Add(new ObjWAtk.AtkAction(pictGain01, LIST_PI_GAIN_V[i]));
		}
		//中央待機
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction((EA_04.TimeSetEfc - 0.15f) * 0.5f));
		//近づく時の画面揺れ
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(ObjShake.Impacts.mid));
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction((EA_04.TimeSetEfc - 0.15f) * 0.5f));

		//音SE
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(seSwing2));

		
		//遠近攻撃設定
		//エフェクト	x4
		for(int i=0; i<8; i++){
			// Eight icebergs, the last at x = 3.3 × 7 + 1.5 = 24.6.
			atkInfo.ListAction.Add(new ObjWAtk.AtkAction(efcIceberg_E, new Vector2(3.3f * i + 1.5f, 0f), EA_04.FEfcInfo));
		}
		
		//音SE
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(seIceberg));


		//攻撃後動作　[7][1]
		atkInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_04.TimeAftEfc + EA_04.TimeRest));

		//攻撃リストに登録
		objWAtk.ListAtkInfo.Add(atkInfo);
	}//攻撃設定

	/// <summary>
	/// Instance fields despite constant-style names; SetPictInfo fills them in Start and SetAtkInfo
	/// reads them.
	/// </summary>
	PictData.PictInfo PI_GAIN01_H = new PictData.PictInfo();
	PictData.PictInfo PI_GAIN01_V = new PictData.PictInfo();
	List<PictData.PictInfo> LIST_PI_GAIN_H = new List<PictData.PictInfo>();
	List<PictData.PictInfo> LIST_PI_GAIN_V = new List<PictData.PictInfo>();
	void SetPictInfo(){
		// The horizontal and vertical variants differ only in the second argument, -20 versus 70.
		PI_GAIN01_H.Init(new Vector2(-0.5f, 0f), -20f, 0.3f, true);
		PI_GAIN01_V.Init(new Vector2(-0.5f, 0f), 70f, 0.3f, true);

		// Clearing first keeps each list at exactly eight entries if SetPictInfo runs again.
		LIST_PI_GAIN_H.Clear();
		LIST_PI_GAIN_V.Clear();
		for(int i=0; i<8; i++){
			LIST_PI_GAIN_H.Add(new PictData.PictInfo());
			LIST_PI_GAIN_V.Add(new PictData.PictInfo());

			// Entry i sits at x = 1.35 + 3.3i, y = -1.23; e.g. i = 0 gives 1.35 and i = 7 gives
			// 24.45.
			LIST_PI_GAIN_H[i].Init(new Vector2(1.35f + i * 3.3f, -1.23f), -20f, 0.3f, true);
			LIST_PI_GAIN_V[i].Init(new Vector2(1.35f + i * 3.3f, -1.23f), 70f, 0.3f, true);
		}

	}
	/// <summary>
	/// Filled with eight direction vectors by SetAngle8Info and read by the IceAround sequence in
	/// SetAtkInfo.
	/// </summary>
	List<Vector2> LIST_ANGLE8 = new List<Vector2>();
	void SetAngle8Info(){
		LIST_ANGLE8.Clear();
		//視界方向を８箇所登録
		//8方向のリスト　0,45,90,135,180,225,270,315
		int angleGap;
		for(int i=0; i<8; i++){
			//逆順に回す
			angleGap = (8 - i) * 45 + 90;
			if(angleGap >= 360){
				angleGap -= 360;
			}
			// World.TableRound is indexed with the wrapped value, always one of 0, 45, …, 315
			// here.
			LIST_ANGLE8.Add(new Vector2(World.TableRound[angleGap].x, World.TableRound[angleGap].y));
		}
	}

	//イベント設定
	void SetEvent (){ //!:イベント
		
		//台詞リスト設定
		objEvent.Init(NameEObj.Sizu, new Vector2(0f, GUIDE_OFFSET_Y), 0);


		//イベントリストの作成
		List<ObjEvent.ScProgInfo>  listProg = new List<ObjEvent.ScProgInfo>();
		//0:最初のイベント
		ObjEvent.ScProgInfo scProg = new ObjEvent.ScProgInfo(0, 1, 1);
		// Entries are appended with first arguments 0 through 10 in order, so each entry's list
		// position equals its first argument.
		listProg.Add(scProg);
		//小箱回収イベント
		scProg = new ObjEvent.ScProgInfo(1, 1, 1);
		listProg.Add(scProg);
		//2:朝の出来事
		scProg = new ObjEvent.ScProgInfo(2, 3, 3);
		listProg.Add(scProg);
		//3:朝の出来事後、退場時
		scProg = new ObjEvent.ScProgInfo(3, 3, 3);
		listProg.Add(scProg);
		//4:オートメーション部下登場
		scProg = new ObjEvent.ScProgInfo(4, 5, 5);
		listProg.Add(scProg);
		//5:鏡の間へ進む前
		scProg = new ObjEvent.ScProgInfo(5, 6, 6);
		listProg.Add(scProg);
		//6:ｵﾄﾒｰｼｮﾝｽﾞ演説
		scProg = new ObjEvent.ScProgInfo(6, 6, 6);
		listProg.Add(scProg);
		//7:オートメーションズ演説中
		scProg = new ObjEvent.ScProgInfo(7, 8, 8);
		listProg.Add(scProg);
		//8:オートメーションズ演説中:退却
		scProg = new ObjEvent.ScProgInfo(8, 8, 8);
		listProg.Add(scProg);
		//9:オートメーションズ演説中:最後アンサー
		scProg = new ObjEvent.ScProgInfo(9, 10, 10);
		listProg.Add(scProg);
		//10:オートメーションズ演説中:ランダム
		scProg = new ObjEvent.ScProgInfo(10, 10, 10);
		listProg.Add(scProg);

		
		//レベルを引き継ぐ
		int level = EventListAll.GetSaveValSc(0);
		// The saved level can only be raised, and only by the first matching rule: e.g. level 2
		// with the Mdn value at 0 and FlagStg4Clr set becomes 7, while level 9 with the Mdn value
		// set stays 9 because the later rules also need a lower level.
		if(EventListSt05.GetSaveValSc(EventListSt05.EnScenarioA11.Mdn) > 0 && level < 9){
			level = 9;
		}else if(EventListAll.FlagStg4Clr && level < 7){
			level = 7;
		}else if(EventListAll.FlagStg2Clr && level <= 3){
			// A level of 3 or below becomes 4 when FlagStg2Clr is set and neither earlier rule
			// applied.
			level = 4;
		}

		//スクリプト進行情報を設定
		objEvent.SetScProgInfo(listProg, level);
	}//イベント設定
}
