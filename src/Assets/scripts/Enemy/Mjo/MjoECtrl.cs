/*
 * Controls one enemy type. Start sets the base data and builds this enemy's attack action lists,
 * and Update then either picks an action, steps away, or runs the current attack or step until it
 * ends. AIAtkSelectNat rolls a number from 0 to 99, reads the player's distance and sets
 * indexNextAttck. CheckSetAtkCommon starts that attack once the player is within its range, and
 * objWAtk then plays the action list that SetAtkInfo stored at the same index. TimerResetNext sets
 * how often a new roll happens, and flagAftEx stops a step from being picked twice in a row.
 * flagMoveReAct controls the quick dodge check that runs every 0.1 s.
 */
using UnityEngine;
using System;

public class MjoECtrl : EnemyBase
{
	///=============================
	/// パブリック変数
	///=============================
	public GameObject sdw;
	/// <summary>
	/// Effect prefabs spawned by the action lists in SetAtkInfo. efcFrwR and efcFrwB are reused by
	/// the Hima3, Tutu, TutuL and KamaSP lists.
	/// </summary>
	public GameObject efcAtk1;
	public GameObject efcAtk2;
	public GameObject efcAtk2L;
	public GameObject efcAtk2R;
	public GameObject efcFrwR;
	public GameObject efcFrwB;
	public GameObject efcCoin;
	public GameObject efcAtk5A;
	public GameObject efcAtk5B;
	
	/// <summary>
	/// Sound objects played as a step of the Kama, KamaSP, Coin and Coin2 action lists.
	/// </summary>
	public GameObject seKama;
	public GameObject seCoin;

	///=============================
	// 定数
	///=============================
	
	/// baseクラスデフォルト値初期化定数
	private const float MAX_HP = 30.0f;
	private const float TIME_BST = 0.433f;			// 俯せ中の回避モーション時間
	private const float SPEED_IV_BST = 9.0f;		// 回避後の移動速度
	private const float TIME_DMG = 0.35f;
	private const float TIME_WARNING = 7.0f;
	private const float FORCE_RUN = 100f;
	private const float SPEED_MAX_RUN = 3.2f;
	private const float SPEED_MAX_RUN2 = 3.5f;
	
	/// 攻撃ごと後の後隙、次行動まで時間（攻撃時間とは別、未定とそれ以外の場合に後隙を作る）
	private const float TIME_AFT_ATK_REST = 0.0f;

	/// 攻撃ごと処理配列番号
	private enum EnAtkInd
	{
		/// <summary>
		/// Each value is an index into objWAtk.ListAtkInfo. It must match the order in which
		/// SetAtkInfo adds the lists: Rol first and KamaSP ninth.
		/// </summary>
		Rol		= 0,
		Hima	= 1,
		Hima3	= 2,
		Tutu	= 3,
		TutuL	= 4,
		Coin	= 5,
		Coin2	= 6,
		Kama	= 7,
		KamaSP	= 8
	}

	/// 攻撃情報　ーーーーー
	///	反映後AI毎にする
	//// 攻撃ごと情報
	private static readonly ElemAtk EA_01 = new ElemAtk(
							(int)EnAtkInd.Rol,		// 攻撃配列番号
							1.1f,			// 攻撃モーション時間
							0.517f,			// 攻撃前に移動を許可するモーション範囲の時間
							1.2f,			// 攻撃射程（0でなしの距離です）
							World.SIZE_MAPMAX,			// 攻撃見切り射程（0は不使用）
							0.0f,			// 攻撃距離ブレ
							new EfcData.EfcInfo(			// 攻撃エフェクト情報
								EfcData.attribute.slash, ObjShake.Impacts.mid,
								new Vector2( 5.0f, 0.0f ), 25.0f, EfcData.StopPwrs.heavy, true));
	// 中制圧（炎後隙あり）
	private static readonly ElemAtk EA_02 = new ElemAtk(
							(int)EnAtkInd.Hima,		// 攻撃配列番号
							0.517f,			// 攻撃モーション時間
							0.217f,			// 攻撃前に移動を許可するモーション範囲の時間
							0.8f,			// 攻撃射程（0でなしの距離です）
							World.SIZE_MAPMAX,			// 攻撃見切り射程（0は不使用）
							0.0f,			// 攻撃距離ブレ
							new EfcData.EfcInfo(			// 攻撃エフェクト情報
								EfcData.attribute.blow, ObjShake.Impacts.mid,
								new Vector2( 4.0f, 0.0f ), 30.0f, EfcData.StopPwrs.heavy));
	// 雲発射
	private static readonly ElemAtk EA_03 = new ElemAtk(
							(int)EnAtkInd.Hima3,	// 攻撃配列番号
							0.517f,			// 攻撃モーション時間
							0.417f,			// 攻撃前に移動を許可するモーション範囲の時間
							0.8f,			// 攻撃射程（0でなしの距離です）
							3.5f,			// 攻撃見切り射程（0は不使用）
							0.0f,			// 攻撃距離ブレ
							new EfcData.EfcInfo(			// 攻撃エフェクト情報
								EfcData.attribute.elec, ObjShake.Impacts.low,
								new Vector2( 0.5f, 0.0f ), 20.0f, EfcData.StopPwrs.light));
	// 雲発射（近距離用）
	private static readonly ElemAtk EA_03L = new ElemAtk(
							(int)EnAtkInd.Hima3,	// 攻撃配列番号
							0.517f,			// 攻撃モーション時間
							0.417f,			// 攻撃前に移動を許可するモーション範囲の時間
							0.6f,			// 攻撃射程（0でなしの距離です）
							4.4f,			// 攻撃見切り射程（0は不使用）
							0.0f,			// 攻撃距離ブレ
							new EfcData.EfcInfo(			// 攻撃エフェクト情報
								EfcData.attribute.elec, ObjShake.Impacts.low,
								new Vector2( 0.5f, 0.0f ), 20.0f, EfcData.StopPwrs.light));
	// コイン手投げ
	private static readonly ElemAtk EA_04 = new ElemAtk(
							(int)EnAtkInd.Tutu,		// 攻撃配列番号
							0.617f,			// 攻撃モーション時間
							0.417f,			// 攻撃前に移動を許可するモーション範囲の時間
							0.9f,			// 攻撃射程（0でなしの距離です）
							5.8f,			// 攻撃見切り射程（0は不使用）
							0.0f,			// 攻撃距離ブレ
							new EfcData.EfcInfo(			// 攻撃エフェクト情報
								EfcData.attribute.blow, ObjShake.Impacts.low,
								new Vector2( 0.5f, 0.0f ), 10.0f, EfcData.StopPwrs.light));
	// 鎌振り
	private static readonly ElemAtk EA_05 = new ElemAtk(
							(int)EnAtkInd.TutuL,	// 攻撃配列番号
							0.717f,			// 攻撃モーション時間
							0.317f,			// 攻撃前に移動を許可するモーション範囲の時間
							0.7f,			// 攻撃射程（0でなしの距離です）
							2.5f,			// 攻撃見切り射程（0は不使用）
							0.0f,			// 攻撃距離ブレ
							new EfcData.EfcInfo(			// 攻撃エフェクト情報
								EfcData.attribute.slash, ObjShake.Impacts.mid,
								new Vector2( 3.0f, 0.0f ), 50.0f, EfcData.StopPwrs.heavy, true));
	// 鎌振りブースト
	private static readonly ElemAtk EA_05SP = new ElemAtk(
							(int)EnAtkInd.TutuL,	// 攻撃配列番号
							0.717f,			// 攻撃モーション時間
							0.317f,			// 攻撃前に移動を許可するモーション範囲の時間
							0.7f,			// 攻撃射程（0でなしの距離です）
							2.7f,			// 攻撃見切り射程（0は不使用）
							0.0f,			// 攻撃距離ブレ
							new EfcData.EfcInfo(			// 攻撃エフェクト情報
								EfcData.attribute.slash, ObjShake.Impacts.mid,
								new Vector2( 3.0f, 0.0f ), 50.0f, EfcData.StopPwrs.heavy, true));
	// 攻撃ごと情報　ーーーーー

	/// Ex前行動（回避以外も使える予定）
	enum EnBeforeExAct
	{
		NONE,
		BST,			// 回避
		ROL,			// 前転
	}

	/// OnDangerirsChange 回避行動時の状態
	//// 反映後AI毎にする
	enum EnOnDnf			
	{
		Init,
		Move,
		End
	}

	///=============================
	//// この敵だけが使うもの
	//// 反映後AI毎にする
	///=============================
	private ObjWDogCrg objWDogCrg;		// 回避移動管理
	private ObjENMSeek objENMSeek;		// 移動管理用
	private bool flag1stAtk	= true;		// 初回だけ遠くても攻撃する
	//// 反映後AI毎にする
	// RndResetNext 次の計算までの残り時間


	private float TimerResetNext;
	/// <summary>
	/// Counts up to 0.1 s in Update, then goes back to 0 and runs CheckMoveReAct. The dodge check
	/// therefore runs about ten times a second while the enemy is in Normal state.
	/// </summary>
	private float TimerMoveReAct;			// 行動キャンセルの時間計測
	private bool flagMoveReAct = true;		// 移動計算をしても良い（SetStanで変更）
	/// <summary>
	/// CheckSand writes the x coordinate of the nearest other enemy here just before AIAtkSelectNat
	/// compares it with 2.0.
	/// </summary>
	private float rangeAvt = 2.0f;			// 近い攻撃発生距離を格納しておく

	/// <summary>
	/// SetBst sets this to BST, and each AIAtkSelectNat reads it and clears it. A step chosen in
	/// one roll therefore blocks a step in the next roll.
	/// </summary>
	EnBeforeExAct flagAftEx;				// AIで行動する際に使った行動を格納しておく（行動前によって追加ハンドラする）

	///=============================
	/// 初期化
	///=============================
	void Start () {

		//// 基本データ初期化
		enemyCtrl = GetComponent<EnemyCtrl>();

		float speedRun;
		speedRun = SPEED_MAX_RUN;
		// The BSK variant gets the higher top run speed, 3.5 instead of 3.2.
		if( enemyCtrl.ChType == EnEnm.ChTypes.BSK ){
			speedRun = SPEED_MAX_RUN2;
		}

		// All four search ranges passed to FindInfo are World.SIZE_3MAP.
		BasicInfo bInfo = new BasicInfo(TIME_DMG, FORCE_RUN, speedRun, new FindInfo( World.SIZE_3MAP, World.SIZE_3MAP, World.SIZE_3MAP, World.SIZE_3MAP ));
		Init( bInfo );

		//// 特殊挙動用変数初期化
		objWDogCrg = GetComponent<ObjWDogCrg>();
		objENMSeek = GetComponent<ObjENMSeek>();
		
		//// 個別基本データ初期化
		enemyCtrl.Init( EnemyCtrl.Types.Heavy, MAX_HP, TIME_WARNING, EnemyCtrl.AHMPows.large );
		objWAtk.Init();
		objENMSeek.Init();
		objWDogCrg.Init();
		objWDogCrg.SetElement( TIME_BST, SPEED_IV_BST );

		//// 攻撃パラメータ初期設定
		objWAtk.Init();
		// SetAtkInfo appends to objWAtk.ListAtkInfo, so it runs after objWAtk.Init. The list
		// positions it fills are the EnAtkInd values.
		SetAtkInfo();

	}

	//// AI更新（固有処理は下部でまとめて処理する）
	void Update(){
		// When UpdateEx returns false, the rest of this frame's AI is skipped.
		if( UpdateEx() == false ){
			return;
		}
		/////// キャラそれぞれの処理
		//// 状態ごと
		// ヌルはAiチェンジしない
		if( enemyCtrl.State == BasePECtrl.States.Normal && TimerAct <= 0.0f ){
			// A new decision is made only in Normal state and only after TimerAct has run out.
			// SetAtk sets TimerAct to the attack's length.
			CheckAI();
		}
		// AIによる行動
		if( enemyCtrl.State == BasePECtrl.States.Normal ){

			// MVRA更新 -----
			bool flagAITrue = false;
			// タイマー更新
			if( TimerMoveReAct < 0.1f ){
				TimerMoveReAct += Time.deltaTime;
				if( TimerMoveReAct >= 0.1f ){
					TimerMoveReAct = 0.0f;
					flagAITrue = CheckMoveReAct();
				}
			}
			// If CheckMoveReAct started a step, normal movement is skipped this frame. A stun
			// re-arms the dodge check for later.
			if( flagAITrue == false ){
				if( enemyCtrl.FlagStan == true ){
					flagMoveReAct = true;
				}
				WorkNormal();
			}
		}
		// ステート処理
		else if( enemyCtrl.State == BasePECtrl.States.BkStep ){
			// 回避
			if(objWDogCrg.WorkBst( false ) == true ){
				EndAct();
			}
		}
		else if( enemyCtrl.State == BasePECtrl.States.Attck){
			if( WorkAttck() == true ){
				EndAct();
			}
		}
	}

	///=============================
	/// 共通関数
	///=============================
	//// AI更新
	void CheckAI(){
		// The decision runs before the countdown. A TimerResetNext set to 0 by an attack start or
		// a step therefore causes a new roll on the next call.
		AINat();
		if( TimerResetNext > 0.0f ){
			TimerResetNext -= Time.deltaTime;
		}
	}

	//// 更新関数（通常安定AI）
	void AINat(){
		bool flagAITrue = false;

		// 移動テンプートチェンジ
		if( GetTactics() != EnTactics.B_Active ){
			SetTactics( EnTactics.B_Active );
		}
		
		// 攻撃発見
		if( enemyCtrl.FlagFindPL == true ){
		//// 攻撃場合分け
			// 再計算可能な場合はソートし直し
			if( TimerResetNext <= 0.0f ){
				// A new choice is rolled only after TimerResetNext has counted down. Between
				// rolls, the same indexNextAttck keeps being tested against its range.
				AIAtkSelectNat();
			}
			// 攻撃射程チェック
			if( enemyCtrl.State == BasePECtrl.States.Normal && CheckSetAtkCommon() == true ){
				TimerResetNext = 0.0f;
				flagAITrue = false;
			//// 行動による
			// 待機中
			}else{
				flagAITrue = true;
			}
		}

		// The player is out of range of the chosen attack, so the enemy faces the player and sets
		// its movement mode.
		if( flagAITrue == true && enemyCtrl.State == BasePECtrl.States.Normal ){
			// プレイヤー方向を向く
			objPLSeek.OrientedPlayer();

			// 待機中
			if( GetTactics() == EnTactics.B_Active ){
				AiMove = EnemyBase.EnMove.move;
			}else{
				AiMove = EnemyBase.EnMove.wait;
			}
		}

	}

	//// 攻撃するなら判定し、攻撃する（攻撃の強弱優先度判断はない）
	void AIAtkSelectNat(){
		// Set when the first-attack case or the early step has already decided, so the distance
		// table below is skipped.
		bool flagCntFin = false;
		bool flagContainEnmB = CheckSand();		// 敵が近く攻撃機会多く
		// Range with int arguments excludes the maximum, so val runs from 0 to 99 and each
		// threshold below reads as a percentage.
		int val = UnityEngine.Random.Range( 0, 100 );

		// Keeps the previous roll's action, then clears it so only a step made during this roll is
		// remembered.
		EnBeforeExAct beforeEx = flagAftEx;
		flagAftEx = EnBeforeExAct.NONE;

		// 移動テンプレに戻す
		if( GetTactics() != EnTactics.B_Active ){
			SetTactics( EnTactics.B_Active );
		}

		// 初回攻撃
		if( flag1stAtk == true ){
			flag1stAtk = false;
			indexNextAttck = (int)EnAtkInd.Rol;
			TimerResetNext = 1.0f;
			flagCntFin = true;
		}
		// 50%で回避
		else if( rangeAvt < 2.0f && val < 50 && beforeEx != EnBeforeExAct.BST ){
			SetBst();
			flagCntFin = true;
		}

		if( flagCntFin == false ){
			// 攻撃射程外
			if( objPLSeek.Distance > EA_04.RangeMax ){
				TimerResetNext = 2.0f;
				if( val < 20 ){
					indexNextAttck = (int)EnAtkInd.Rol;
				}else if( val < 50 ){
					indexNextAttck = (int)EnAtkInd.Hima;
				}else if( val < 80 ){
					indexNextAttck = (int)EnAtkInd.Coin;
				}else{
					indexNextAttck = (int)EnAtkInd.Tutu;
				}
			}
			// 中距離
			else if( objPLSeek.Distance > 2.2f ){
				TimerResetNext = 1.6f;
				if( val < 20 ){
					if( flagContainEnmB == false ){
						indexNextAttck = (int)EnAtkInd.Rol;
					}else{
						indexNextAttck = (int)EnAtkInd.Tutu;
					}
				}else if( val < 35 ){
					indexNextAttck = (int)EnAtkInd.Hima;
				}else if( val < 50 ){
					indexNextAttck = (int)EnAtkInd.Coin;
				}else if( val < 70 ){
					indexNextAttck = (int)EnAtkInd.Tutu;
				}else if( val < 90 ){
					indexNextAttck = (int)EnAtkInd.Kama;
				}else{
					if( flagContainEnmB == true ){
						if( beforeEx != EnBeforeExAct.BST ){
							// SetBst runs after TimerResetNext was set to 1.6 and resets it to 0,
							// so a new roll follows right after the step. In a step case,
							// indexNextAttck keeps its earlier value.
							SetBst();				// 回避
						}else{
							indexNextAttck = (int)EnAtkInd.Coin;
						}
					}else{
						indexNextAttck = (int)EnAtkInd.Rol;
					}
				}
			}
			// 近距離
			else{
				// Close range: Rol 10%, Tutu 25%, Kama 40%. The last 25% steps back unless the
				// previous roll was already a step.
				TimerResetNext = 1.0f;
				if( val < 10 ){
					indexNextAttck = (int)EnAtkInd.Rol;
				}else if( val < 35 ){
					indexNextAttck = (int)EnAtkInd.Tutu;
				}else if( val < 75 ){
					indexNextAttck = (int)EnAtkInd.Kama;
				}else{
					if( beforeEx != EnBeforeExAct.BST ){
						SetBst();										// 回避
						flagCntFin = true;
					}else if( flagContainEnmB == true ){
						indexNextAttck = (int)EnAtkInd.Coin;
					}else{
						// With frontStep true, SetBst turns the enemy in either branch, so this
						// step goes the opposite way from a plain SetBst when CheckOOO is false.
						SetBst( true );
					}
				}
			}
		}
	}

	//// 攻撃射程チェック
	bool CheckSetAtkCommon(){
		bool flagResult = false;
		float range;
		float time;
		// Maps indexNextAttck to the ElemAtk whose RangeMax and TimeAll apply. Hima and Hima3
		// share EA_02, and Coin and Coin2 share EA_04. Any other index returns false without
		// starting anything.
		if( indexNextAttck == (int)EnAtkInd.Rol ){
			range = EA_01.RangeMax;
			time = EA_01.TimeAll;
		}else if( indexNextAttck == (int)EnAtkInd.Hima ||indexNextAttck == (int)EnAtkInd.Hima3 ){
			range = EA_02.RangeMax;
			time = EA_02.TimeAll;
		}else if( indexNextAttck == (int)EnAtkInd.Tutu ){
			range = EA_03.RangeMax;
			time = EA_03.TimeAll;
		}else if( indexNextAttck == (int)EnAtkInd.TutuL ){
			range = EA_03L.RangeMax;
			time = EA_03L.TimeAll;
		}else if( indexNextAttck == (int)EnAtkInd.Coin || indexNextAttck == (int)EnAtkInd.Coin2 ){
			range = EA_04.RangeMax;
			time = EA_04.TimeAll;
		}else if( indexNextAttck == (int)EnAtkInd.Kama ){
			range = EA_05.RangeMax;
			time = EA_05.TimeAll;
		}else if( indexNextAttck == (int)EnAtkInd.KamaSP ){
			range = EA_05SP.RangeMax;
			time = EA_05SP.TimeAll;
		}else{
			return flagResult;
		}
		
		if( objPLSeek.CheckPlayerFind( range ) == true ){
			flagResult = true;
			// TIME_AFT_ATK_REST is 0.0, so for Kama, TimerAct becomes exactly EA_05.TimeAll.
			time += TIME_AFT_ATK_REST;
		}
		
		if( flagResult == true ){
			SetAtk( time );
		}

		return flagResult;
	}

	//// 攻撃開始セット
	void SetAtk( float timerVal ){
		// TimerAct holds off the next CheckAI for timerVal seconds. During that time Update calls
		// WorkAttck until it returns true, and EndAct then restores Normal.
		objWAtk.WoakAtkPre();
		enemyCtrl.SetState( BasePECtrl.States.Attck);
		AiMove = EnemyBase.EnMove.wait;
		TimerAct = timerVal;
		flagSetRun = true;
	}

	//// 行動キャンセルチェック
	bool CheckMoveReAct(){
		bool flagResult = true;

		//// 行動キャンセル可能信号
		// ステータス条件一致の場合
		if( flagMoveReAct && objPLSeek.CheckInRangePLEfc( 1.25f ) == true ){
			if( UnityEngine.Random.Range( 0, 100 ) < 20 ){
				SetBst();
			}
			else{
				// A failed 20% roll disarms the check until Update sees FlagStan and sets
				// flagMoveReAct back to true. A successful roll leaves it armed.
				flagMoveReAct = false;
				flagResult = false;
			}
		}else{
			flagResult = false;
		}

		return flagResult;
	}
	
	//// 行動終了
	void EndAct(){
		enemyCtrl.SetState( BasePECtrl.States.Normal );
	}

	/// BSTステップセット
	void SetBst( bool frontStep ){
		// Turns first when CheckOOO is true for the current x, or when frontStep is requested. The
		// step itself then runs through objWDogCrg.WorkBst in BkStep state.
		if( objPLSeek.CheckOOO(transform.position.x) == true ){
			objData.SetTurn();
		}
		else if( frontStep == true ){
			objData.SetTurn();
		}
		enemyCtrl.SetState( BasePECtrl.States.BkStep );
		// Zero forces a fresh AIAtkSelectNat once the step ends, and BST blocks that roll from
		// choosing another step.
		TimerResetNext = 0.0f;
		flagAftEx = EnBeforeExAct.BST;
	}

	/// BSTステップセット（引数満たさバージョン）
	void SetBst(){
		SetBst( false );
	}

	/// 近くに誰かいればtrue（挟まれてるか判定するため）
	bool CheckSand(){
		bool flagResult = false;

		// Only x positions are compared.
		float rangeComp = objENMSeek.GetPosCompNear().x;	// 近い敵と距離
		float rangePL	= objPLSeek.GetPLPos().x;			// プレイヤー
		float rangeMouse = transform.position.x;			// 自身
		
		// Stores a position value, not a distance, for the 2.0 test in AIAtkSelectNat.
		rangeAvt = rangeComp;		// 攻撃射程チェック代入

		// 味方軍以外３分のarea内にプレイヤーが入る（味方よりプレイヤー優先にしたいので条件厳しく）
		if(( rangeMouse > rangePL && rangeComp < rangePL ) || ( rangeMouse < rangePL && rangeComp > rangePL )){
			flagResult = true;
		}
		return flagResult;
	}


	///=============================
	/// 個別関数
	///=============================
	//// 子クラスの個別攻撃情報初期化
	//// 攻撃ごと
	void SetAtkInfo(){
		//// アト＞攻撃情報初期化
		ObjWAtk.AtkInfo AIInfo;
		// Each AtkInfo is an ordered action list. Float entries are waits, and other entries play
		// the animation, toggle the hit state, play sounds, spawn effects or move.
		ObjWAtk.AtkAction AIOne;
		//// アト＞クロ１
		AIInfo = new ObjWAtk.AtkInfo();
		//再生時間
		AIInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_01.AnmAtkInt));
		// 攻撃判定ON
		AIInfo.ListAction.Add(new ObjWAtk.AtkAction( ObjWAtk.State.through, true));
		// The effect spawns after EA_01.TimeSetEfc, and the 15.8 x move follows 0.083 s later.
		AIInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_01.TimeSetEfc));
		//エフェクトジェネレート
		AIInfo.ListAction.Add(new ObjWAtk.AtkAction(efcAtk1, new Vector2(0.0f, 0.0f), EA_01.FEfcInfo));

		//▽▽▽▽▽弾幕見切り0.083秒
		AIInfo.ListAction.Add(new ObjWAtk.AtkAction(0.083f));
		//移動処理
		AIInfo.ListAction.Add(new ObjWAtk.AtkAction(new Vector2(15.8f , 0.0f ) , ObjWAtk.Kinds.move));
		//△▲△▲△▲△▲

		AIInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_01.TimeAftEfc - 0.083f - 0.1f));

		// アニメ終了
		AIInfo.ListAction.Add(new ObjWAtk.AtkAction(-2));
		// 攻撃判定OFF
		AIInfo.ListAction.Add(new ObjWAtk.AtkAction( ObjWAtk.State.through, false));
		// The 0.083 s wait and the 0.1 s taken from TimeAftEfc are balanced here. The total
		// waiting still equals TimeSetEfc + TimeAftEfc + TimeRest.
		AIInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_01.TimeRest + 0.1f));
		//情報を設定
		objWAtk.ListAtkInfo.Add( AIInfo );

		//// アト＞た０
		AIInfo = new ObjWAtk.AtkInfo();
		AIInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_02.AnmAtkInt));
		AIInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_02.TimeSetEfc));
		// The offset x is World.SIZE_MAPMAX with y at -0.77, and SetEfcPosYConst is applied to the
		// action before it is added.
		AIOne = new ObjWAtk.AtkAction(efcAtk2, new Vector2( World.SIZE_MAPMAX, -0.77f ), EA_02.FEfcInfo);
		AIOne.SetEfcPosYConst();
		AIInfo.ListAction.Add( AIOne );
		// A single effect, then one wait covering both the after-effect time and the rest time.
		AIInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_02.TimeRest + EA_02.TimeAftEfc));
		//情報を設定
		objWAtk.ListAtkInfo.Add( AIInfo );

		//// アト＞た１
		AIInfo = new ObjWAtk.AtkInfo();
		AIInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_02.AnmAtkInt));
		AIInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_02.TimeSetEfc));
		AIOne = new ObjWAtk.AtkAction(efcAtk2, new Vector2( World.SIZE_MAPMAX, -0.77f ), EA_02.FEfcInfo);
		AIOne.SetEfcPosYConst();
		AIInfo.ListAction.Add( AIOne );
		// Hima3 fires efcAtk2, efcAtk2L and efcAtk2R 0.1 s apart, all with the same offset.
		AIInfo.ListAction.Add(new ObjWAtk.AtkAction(0.1f));
		AIOne = new ObjWAtk.AtkAction(efcAtk2L, new Vector2( World.SIZE_MAPMAX, -0.77f ), EA_02.FEfcInfo);
		AIOne.SetEfcPosYConst();
		AIInfo.ListAction.Add( AIOne );
		AIInfo.ListAction.Add(new ObjWAtk.AtkAction(0.1f));
		AIOne = new ObjWAtk.AtkAction(efcAtk2R, new Vector2( World.SIZE_MAPMAX, -0.77f ), EA_02.FEfcInfo);
		AIOne.SetEfcPosYConst();
		AIInfo.ListAction.Add( AIOne );
		// The two 0.1 s gaps are subtracted, so this list waits as long in total as the
		// single-effect Hima list.
		AIInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_02.TimeRest + EA_02.TimeAftEfc - 0.2f));
		//情報を設定
		objWAtk.ListAtkInfo.Add( AIInfo );

		//// アト＞い
		AIInfo = new ObjWAtk.AtkInfo();
		AIInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_03.AnmAtkInt));
		AIInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_03.TimeSetEfc));
		// Three effects 0.1 s apart, placed 0.8 further forward each time (1.05, 1.85, 2.65) at
		// varying heights.
		AIInfo.ListAction.Add(new ObjWAtk.AtkAction(efcFrwR, new Vector2( 1.05f,  -0.2f ), EA_03.FEfcInfo));
		AIInfo.ListAction.Add(new ObjWAtk.AtkAction(0.1f));
		AIInfo.ListAction.Add(new ObjWAtk.AtkAction(efcFrwB, new Vector2( 1.85f, -0.6f ), EA_03.FEfcInfo));
		AIInfo.ListAction.Add(new ObjWAtk.AtkAction(0.1f));
		AIInfo.ListAction.Add(new ObjWAtk.AtkAction(efcFrwR, new Vector2( 2.65f, 0.3f ), EA_03.FEfcInfo));
		AIInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_03.TimeRest - 0.1f));
		//情報を設定
		objWAtk.ListAtkInfo.Add( AIInfo );

		//// アト＞う（近距離用）
		AIInfo = new ObjWAtk.AtkInfo();
		AIInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_03L.AnmAtkInt));
		AIInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_03L.TimeSetEfc));
		AIInfo.ListAction.Add(new ObjWAtk.AtkAction(efcFrwR, new Vector2( 1.05f,  -0.2f ), EA_03L.FEfcInfo));
		AIInfo.ListAction.Add(new ObjWAtk.AtkAction(0.1f));
		AIInfo.ListAction.Add(new ObjWAtk.AtkAction(efcFrwB, new Vector2( 1.85f, -0.6f ), EA_03L.FEfcInfo));
		AIInfo.ListAction.Add(new ObjWAtk.AtkAction(0.1f));
		AIInfo.ListAction.Add(new ObjWAtk.AtkAction(efcFrwR, new Vector2( 2.65f, 0.3f ), EA_03L.FEfcInfo));
		AIInfo.ListAction.Add(new ObjWAtk.AtkAction(0.1f));
		// TutuL adds a fourth effect at x 3.45 after a third 0.1 s gap.
		AIInfo.ListAction.Add(new ObjWAtk.AtkAction(efcFrwR, new Vector2( 3.45f, -0.7f ), EA_03L.FEfcInfo));
		AIInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_03L.TimeRest - 0.2f));
		//情報を設定
		objWAtk.ListAtkInfo.Add( AIInfo );

		//// アト＞こ
		AIInfo = new ObjWAtk.AtkInfo();
		AIInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_04.AnmAtkInt));
		AIInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_04.TimeSetEfc));
		// The coin sound plays at the moment the coin effect spawns.
		AIInfo.ListAction.Add(new ObjWAtk.AtkAction(seCoin));
		// The extra Vector2 (5.0, 1.4) is passed along with the efcCoin spawn.
		AIInfo.ListAction.Add(new ObjWAtk.AtkAction(efcCoin, new Vector2( 1.15f, -0.8f ), EA_04.FEfcInfo, new Vector2( 5.0f, 1.4f )));
		AIInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_04.TimeAftEfc + EA_04.TimeRest));
		//情報を設定
		objWAtk.ListAtkInfo.Add( AIInfo );

		//// アト＞こ２
		AIInfo = new ObjWAtk.AtkInfo();
		AIInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_04.AnmAtkInt));
		AIInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_04.TimeSetEfc));
		AIInfo.ListAction.Add(new ObjWAtk.AtkAction(seCoin));
		AIInfo.ListAction.Add(new ObjWAtk.AtkAction(efcCoin, new Vector2( 1.15f, -0.8f ), EA_04.FEfcInfo, new Vector2( 5.0f, 1.4f )));
		// Coin2 spawns a second coin from the same point, with (2.5, 4.0) as the extra vector.
		AIInfo.ListAction.Add(new ObjWAtk.AtkAction(efcCoin, new Vector2( 1.15f, -0.8f ), EA_04.FEfcInfo, new Vector2( 2.5f, 4.0f )));
		AIInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_04.TimeAftEfc + EA_04.TimeRest));
		//情報を設定
		objWAtk.ListAtkInfo.Add( AIInfo );
		
		//// アト＞か
		AIInfo = new ObjWAtk.AtkInfo();
		AIInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_05.AnmAtkInt));
		// 0.1 s is taken from TimeSetEfc and waited after the sound, so efcAtk5A still appears at
		// EA_05.TimeSetEfc.
		AIInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_05.TimeSetEfc - 0.1f));
		AIInfo.ListAction.Add(new ObjWAtk.AtkAction(seKama));
		AIInfo.ListAction.Add(new ObjWAtk.AtkAction(0.1f));
		// A slash effect behind the enemy (x -1.0), then one in front (x 1.1) 0.1 s later.
		AIInfo.ListAction.Add(new ObjWAtk.AtkAction(efcAtk5A, new Vector2( -1.0f, 0.0f ), EA_05.FEfcInfo));
		AIInfo.ListAction.Add(new ObjWAtk.AtkAction(0.1f));
		AIInfo.ListAction.Add(new ObjWAtk.AtkAction(efcAtk5B, new Vector2(  1.1f, 0.0f ), EA_05.FEfcInfo));
		// The closing wait is built from EA_04's after-effect and rest times, minus the 0.1 s gap
		// spent between the two slashes.
		AIInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_04.TimeAftEfc + EA_04.TimeRest - 0.1f));
		//情報を設定
		objWAtk.ListAtkInfo.Add( AIInfo );

		//// アト＞か＆い
		AIInfo = new ObjWAtk.AtkInfo();
		AIInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_05.AnmAtkInt));
		AIInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_05.TimeSetEfc - 0.1f));
		AIInfo.ListAction.Add(new ObjWAtk.AtkAction(seKama));
		AIInfo.ListAction.Add(new ObjWAtk.AtkAction(0.1f));
		AIInfo.ListAction.Add(new ObjWAtk.AtkAction(efcAtk5A, new Vector2( -1.0f, 0.0f ), EA_05.FEfcInfo));
		AIInfo.ListAction.Add(new ObjWAtk.AtkAction(0.1f));
		AIInfo.ListAction.Add(new ObjWAtk.AtkAction(efcAtk5B, new Vector2(  1.1f, 0.0f ), EA_05.FEfcInfo));
		AIInfo.ListAction.Add(new ObjWAtk.AtkAction(0.1f));
		// KamaSP follows the two slashes with four efcFrwR and efcFrwB effects around the body,
		// each 0.1 s apart.
		AIInfo.ListAction.Add(new ObjWAtk.AtkAction(efcFrwR, new Vector2( -1.6f,  0.3f ), EA_05.FEfcInfo));
		AIInfo.ListAction.Add(new ObjWAtk.AtkAction(0.1f));
		AIInfo.ListAction.Add(new ObjWAtk.AtkAction(efcFrwB, new Vector2( -0.7f, -0.7f ), EA_05.FEfcInfo));
		AIInfo.ListAction.Add(new ObjWAtk.AtkAction(0.1f));
		AIInfo.ListAction.Add(new ObjWAtk.AtkAction(efcFrwR, new Vector2(  0.75f, -0.6f ), EA_05.FEfcInfo));
		AIInfo.ListAction.Add(new ObjWAtk.AtkAction(0.1f));
		AIInfo.ListAction.Add(new ObjWAtk.AtkAction(efcFrwB, new Vector2(  1.7f, 0.5f ), EA_05.FEfcInfo));
		// Subtracts 0.5 for the five 0.1 s gaps that follow efcAtk5A.
		AIInfo.ListAction.Add(new ObjWAtk.AtkAction(EA_04.TimeAftEfc + EA_04.TimeRest - 0.5f));
		//情報を設定
		objWAtk.ListAtkInfo.Add( AIInfo );
	}
}
