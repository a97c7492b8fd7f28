/*
 * Runs one boss enemy as a per-frame state machine: Start wires the sibling components, builds the
 * attack sequences and sets up scripted-event progress, and Update then either fights, walks the
 * boss home after the fight through Init, Move and End steps, or just faces the player. In battle,
 * UpdateBttle calls the AI only when TimerAct has run out. AINormal picks an attack index from
 * distance bands, a 0–99 roll and whether the summoned avatar has the player between them.
 * CheckSetAtkCommon then commits that attack only once the player is inside its range. Attacks and
 * steps return to Normal through EndAct, which also spawns the avatar when an avatar attack has
 * just finished.
 */
using UnityEngine;
using System.Collections.Generic;

public class MjoCtrl : EnemyBase {
	public GameObject sdw;          //影
	public GameObject evRange;
	public GameObject goAvtSoc;     //アバター生成
	//エフェクト
	public GameObject efcAtk1;
	public GameObject efcAtk2;
	public GameObject efcAtk2L;
	public GameObject efcAtk2R;
	public GameObject efcFrwR;      //炎：赤
	public GameObject  efcFrwB;     //炎:青
	public GameObject efcCoin;      //コイン
	public GameObject efcAtk5A;
	public GameObject efcAtk5B;
	//音
	public GameObject seKama;       //鎌
	public GameObject seCoin;       //コイン

	private static readonly float GUIDE_OFFSET_Y = 1.9f;		//フキダシ補正（Ｙ）
	private static readonly float OFFSET_Y_MSG = 1.9f;	//セリフ表示位置
	public static readonly float EVTVAL_WIN		= 5f;		//アリス戦勝利：セーブ値

	private static readonly float MAX_HP = 300f;				//最大HP
	private static readonly float TIME_BST = 0.433f;//バックステップ時間
	private static readonly float SPEED_IV_BST	= 9f;			//バックステップ時　慣性速度
	private static readonly float TIME_DMG = 0.35f;			//無敵時間
	//タイマー
	private static readonly float TIME_WARNING = 7f;        //警戒時間
	//プレイヤー位置
	private static readonly float DEST_CLOSE_PL = World.SIZE_1MAP;	//プレイヤー距離：至近
	//移動速度
	private static readonly float FORCE_RUN	= 100f;				//走る力
	private static readonly float SPEED_MAX_RUN = 3.2f;			//走る最高速度
	/// <summary>
	/// Run top speed used once the second AI starts; SetBattleEnd adds 0.4 to it, so the walk home
	/// runs at 3.9.
	/// </summary>
	private static readonly float SPEED_MAX_RUN2 = 3.5f;		//走る最高速度／2ndAI

	/// <summary>
	/// Each value matches the position at which SetAtkInfo appends its sequence to
	/// objWAtk.ListAtkInfo, from Rol at 0 to Avt at 9.
	/// </summary>
	private enum EnAtkInd {			//攻撃一覧
		Rol		= 0,//回転斬
		Hima	= 1,//超火炎
		Hima3	= 2,//超火炎3連
		Tutu	= 3,//炎
		TutuL	= 4,//大炎
		Coin	= 5,//コイン
		Coin2	= 6,//コイン剣
		Kama	= 7,//鎌
		KamaSP	= 8,//鎌／強化
		Avt		= 9,//アバター発動
	}
	/// <summary>
	/// Records the action the AI has just chosen. BST changes the next selection's choices and AVT
	/// makes EndAct spawn the avatar.
	/// </summary>
	private enum EnBeforeExAct {		//行動前発動
		NONE ,
		BST ,
		ROL ,
		AVT ,
	}
	/// <summary>
	/// Steps of the after-battle return. Update moves from Init to Move to End, and End stops the
	/// sequence for good.
	/// </summary>
	enum EnOnDnf {
		Init ,
		Move ,
		End ,
	}

	//攻撃時間・時間・範囲・前後硬直
	static readonly ElemAtk EA_01 = new ElemAtk(
		 (int)EnAtkInd.Rol
		,1.10f,0.517f,1.10f	//攻撃時間,前後硬直,範囲最大
		,World.SIZE_MAPMAX,0f	//判定円半径,X軸位置調整
		,new EfcData.EfcInfo(EfcData.attribute.slash,ObjShake.Impacts.mid,new Vector2(5f,0f),25f,EfcData.StopPwrs.heavy,true));
	static readonly ElemAtk EA_02 = new ElemAtk(
		 (int)EnAtkInd.Hima
		,0.517f,0.217f,0.80f	//攻撃時間,前後硬直,範囲最大
		,World.SIZE_MAPMAX,0f		//判定円半径
		,new EfcData.EfcInfo(EfcData.attribute.blow,ObjShake.Impacts.mid,new Vector2(4f,0f),30f,EfcData.StopPwrs.heavy,false));
	static readonly ElemAtk EA_03 = new ElemAtk(
		2
		,0.517f,0.417f,0.80f,3.5f	//攻撃時間,前後硬直,範囲最大
		,0f					//X軸位置調整
		,new EfcData.EfcInfo(EfcData.attribute.elec,ObjShake.Impacts.low,new Vector2(0.5f,0f),20f,EfcData.StopPwrs.light,false));
	static readonly ElemAtk EA_03L = new ElemAtk(
		 2
		,0.517f,0.417f,0.60f,4.4f	//攻撃時間,前後硬直,範囲最大
		,0f							//X軸位置調整
		,new EfcData.EfcInfo(EfcData.attribute.elec,ObjShake.Impacts.low,new Vector2(0.5f,0f),20f,EfcData.StopPwrs.light,false));
	/// <summary>
	/// The RangeMax of this entry is also the outer distance threshold in both attack selectors.
	/// </summary>
	static readonly ElemAtk EA_04 = new ElemAtk(
		3
		,0.617f,0.417f,0.80f,5.8f	//攻撃時間,前後硬直,範囲最大
		, 0f	  			//X軸位置調整
		, new EfcData.EfcInfo(EfcData.attribute.blow,ObjShake.Impacts.low,new Vector2(0.5f,0f),10f,EfcData.StopPwrs.light,false));
	static readonly ElemAtk EA_05 = new ElemAtk(
		4
		,0.717f,0.317f,0.70f,2.5f	//攻撃時間,前後硬直,範囲最大
		,0f							//X軸位置調整
		,new EfcData.EfcInfo(EfcData.attribute.slash,ObjShake.Impacts.mid,new Vector2(3f,0f),50f,EfcData.StopPwrs.heavy,true));
	static readonly ElemAtk EA_05SP = new ElemAtk(
		4
		,0.717f,0.317f,0.70f,2.7f	//攻撃時間,前後硬直,範囲最大
		,0f							//X軸位置調整
		,new EfcData.EfcInfo(EfcData.attribute.slash,ObjShake.Impacts.mid,new Vector2(3f,0f),50f,EfcData.StopPwrs.heavy,true));
	/// <summary>
	/// The avatar-summon entry has no hit-effect info, and its range is the map-wide size.
	/// </summary>
	static readonly ElemAtk EA_06 = new ElemAtk(
		5
		,0.417f,0.117f,0.20f,World.SIZE_MAPMAX	//攻撃時間,前後硬直,範囲最大
		,0f							//X軸位置調整
		,null);

	ObjBoss		objBoss;
	ObjEvent	objEvent;
	ObjWDogCrg	objWDogCrg;

	/// <summary>
	/// While positive, AINormal keeps the previously chosen indexNextAttck and only retries
	/// committing it. It counts down only inside CheckAI, so it pauses whenever the boss is busy or
	/// TimerAct is running.
	/// </summary>
	float	TimerResetNext;
	/// <summary>
	/// Arms the reactive step check. It is set on each new selection and on stun, and cleared when
	/// the reaction roll fails.
	/// </summary>
	bool	flagMoveReAct = true;
	bool	flag2ndAIInit;
	/// <summary>
	/// Counts up to 0.1 s and then resets, so CheckMoveReAct runs at most once every 0.1 s.
	/// </summary>
	float	TimerMoveReAct;
	EnBeforeExAct flagAftEx = EnBeforeExAct.NONE;
	/// <summary>
	/// Set once the boss bar count drops below 1. Nothing in this class clears it, so from then on
	/// every selection takes the 70/30 Tutu-or-Hima branch.
	/// </summary>
	bool	flagTimeUD1;

	bool flagBtlEnd;

	/// <summary>
	/// The avatar this boss spawned. Unity reports a destroyed object as null, so a destroyed
	/// avatar makes the AI consider summoning again.
	/// </summary>
	GameObject GoAvt;
	/// <summary>
	/// Cooldown after a spawn, set to 15 s and counted down in UpdateBttle.
	/// </summary>
	float timerCheckAvt;
	/// <summary>
	/// Incremented after each use, so successive avatars get 10, 11, 12 and so on as their first
	/// InitDataEnm argument.
	/// </summary>
	int numLayerAvt = 10;

	EnOnDnf flagSetDnfPos = EnOnDnf.Init;

	/// <summary>
	/// One-shot guard so the first-battle-frame setup in Update runs once.
	/// </summary>
	bool flagBtlStart;
	//=============================================
	//初期化
	//=============================================
	void Start(){
		//共通
		enemyCtrl = GetComponent<EnemyCtrl>();
		//基本情報セット(外部死亡時間,HPゲージ出現までの押し返しに使用,移動関連)
		BasicInfo BI = new BasicInfo(TIME_DMG,FORCE_RUN,SPEED_MAX_RUN);
		// The base Init receives the invincibility time and the run force and speed before any
		// boss-specific component is set up.
		Init(BI);
		//固有
		objWDogCrg = GetComponent<ObjWDogCrg>();
		objBoss = GetComponent<ObjBoss>();
		objEvent = GetComponent<ObjEvent>();

		GameObject goGC = GameObject.FindGameObjectWithTag(NameTag.GameController);

		objEvent.Init(NameEObj.Mjo);

		//各情報
		enemyCtrl.Init(EnemyCtrl.Types.Boss,MAX_HP,TIME_WARNING,EnemyCtrl.AHMPows.Little,0,sdw);
		objWDogCrg.Init();
		// Backstep lasts 0.433 s with an inertia speed of 9.
		objWDogCrg.SetElement(TIME_BST,SPEED_IV_BST);
		//攻撃
		objWAtk.Init();
		objBoss.Init(BossBarCtrl.BossNames.mjo,DEST_CLOSE_PL,0);
		// Runs after objWAtk.Init and appends ten sequences to objWAtk.ListAtkInfo.
		SetAtkInfo();
		//登録
		objBoss.AddStartActOffList(evRange);
		//好感度イベント
		SetEvent();
		objData.SetOffsetYMsg(OFFSET_Y_MSG);
	}

	//=============================================
	//更新
	//=============================================
	void Update() {
		// Leaving battle mode removes the summoned avatar at once.
		if(!objBoss.FlagBattleMode && !flagBtlEnd && GoAvt!=null){
			DestroyImmediate(GoAvt);
		}
		// Battle logic runs only in battle mode while the boss is allowed to fight.
		if (objBoss.FlagBattleMode && enemyCtrl.State!=BasePECtrl.States.DontFight){
			if(!flagBtlStart){
				flagBtlStart = true;
				// On the first battle frame, Option.FlagSpecial resets both HP and max HP to
				// MAX_HP (300).
				if(Option.FlagSpecial){
					enemyCtrl.SetHpAndMaxHp(MAX_HP);
				}
			}
			UpdateBttle();
		}else if(objBoss.FlagOnDnf && flagSetDnfPos!=EnOnDnf.End){
			switch (flagSetDnfPos){
				// Init lasts a single frame: it ends the battle, clears stun, switches the tactic
				// to S_RTB and moves on to Move.
				case EnOnDnf.Init:
					//戦闘終了化
					SetBattleEnd();
					enemyCtrl.SetFlagStanOff();
					SetTactics(EnTactics.S_RTB);
					flagSetDnfPos = EnOnDnf.Move;
				break;
				case EnOnDnf.Move:
					//初期位置に戻る
					if(GetTactics()!=EnTactics.S_RTB){
						//戦闘へ参加しないとき処理
						GetComponent<Rigidbody2D>().velocity=Vector2.zero;
						enemyCtrl.SetState(BasePECtrl.States.DontFight);
						objBoss.SetAftBttle();
						flagSetDnfPos = EnOnDnf.End;
					}else{
						// While CheckRTB is false, the boss keeps walking with normal movement.
						if(!CheckRTB()){
							AiMove = EnMove.move;
							WorkNormal();
						}
					}
				break;
			}
		}else{
			// Outside battle and the return walk, the boss only keeps facing the player.
			objPLSeek.OrientedPlayer();
		}
	}

	//=============================================
	//戦闘前終了準備
	//=============================================
	void SetBattleEnd(){
		// Switches back to the stage's normal BGM, clears the global battle flag and raises the
		// run speed for the walk home.
		GameObject.FindGameObjectWithTag(NameTag.GameController).GetComponent<GameProc>().StartBGMNormal(GameInfo.StageNum);
		GameInfo.SetFlagBttle(false);
		objWStdRun.SetRunSpeed(FORCE_RUN,SPEED_MAX_RUN2+0.4f);
		Animator Anm = GetComponent<Animator>();
		// AtkInt -1 with the attack trigger takes the animator out of any attack animation.
		Anm.SetInteger(AnmTrg.AtkInt,-1);
		Anm.SetTrigger(AnmTrg.AtkTrigger);
	}

	//=============================================
	//戦闘中更新
	//=============================================
	void UpdateBttle(){
		CheckFlagSetRun();

		// New decisions are made only in Normal state after TimerAct has expired. SetAtk sets
		// TimerAct to the attack's full time, so the AI waits at least that long.
		if(enemyCtrl.State==BasePECtrl.States.Normal && TimerAct<=0f){
			CheckAI();
		}

		if(enemyCtrl.State==BasePECtrl.States.Normal){
			bool flagRA = false;
			// The reaction poll runs only while not in damage time. It fires once TimerMoveReAct
			// reaches 0.1 s and then starts again from 0.
			if(TimerDmg <= 0f && TimerMoveReAct<0.1f){
				TimerMoveReAct += Time.deltaTime;
				if(TimerMoveReAct >= 0.1f){
					TimerMoveReAct = 0f;
					flagRA = CheckMoveReAct();
				}
			}
			// When a reactive step has started, normal movement is skipped for that frame.
			if(!flagRA){
				if(enemyCtrl.FlagStan){
					flagMoveReAct = true;
				}
				WorkNormal();
			}
		}else if(enemyCtrl.State==BasePECtrl.States.BkStep){
			// WorkBst returns true when the step finishes, which returns the boss to Normal.
			if(objWDogCrg.WorkBst(false)){
				EndAct();
			}
		}else if(enemyCtrl.State==BasePECtrl.States.Attck){
			if(WorkAttck()){
				// Armor set by SetAtk for the second AI is dropped as the attack ends.
				if(enemyCtrl.FlagArmor){
					enemyCtrl.SetFlagArmor(false);
				}
				EndAct();
			}
		}
		// TimerAct counts down in every state, including during the attack that set it.
		if(TimerAct > 0f){
			TimerAct -= Time.deltaTime;
		}
		//タイマー
		if(timerCheckAvt>0f){
			timerCheckAvt -= Time.deltaTime;
		}
	}

	void CheckAI(){
		AINormal();
		// TimerResetNext runs down only on frames when the AI actually runs.
		if(TimerResetNext>0f){
			TimerResetNext -= Time.deltaTime;
		}
	}

	//=============================================
	//ＡＩ：通常
	//=============================================
	void AINormal(){
		// A new attack is chosen only after the previous choice's hold time has run out.
		if(TimerResetNext<=0f){
			if(objBoss.GetBossBarCount()<1f){
				flagTimeUD1 = true;
			}
			if(!enemyCtrl.flag2ndAI){
				AIAttckSelect1st();
			}else{
				AIAttckSelect2nd();
			}
			// Each new choice re-arms the reactive step.
			flagMoveReAct = true;
		}
		if(enemyCtrl.State==BasePECtrl.States.Normal){
			// On commit, the hold time is zeroed so that the next AI pass chooses afresh.
			if(CheckSetAtkCommon()){
				TimerResetNext = 0f;
				return;
			}else{
				//攻撃なし
				if(GetTactics()==EnTactics.B_Active){
					objPLSeek.OrientedPlayer();
					AiMove = EnMove.move;
				}else if(GetTactics()==EnTactics.B_Leave){
					objPLSeek.OrientedPlayerRe();
					AiMove = EnMove.move;
				}else{
					objPLSeek.OrientedPlayer();
					AiMove = EnMove.wait;
				}
			}
		}
	}
	void AIAttckSelect1st(){
		if(GetTactics()!=EnTactics.B_Active){
			SetTactics(EnTactics.B_Active);
		}
		// If the player is not found ahead, the boss turns around before choosing.
		if(!objPLSeek.CheckPlayerFind()){
			objData.SetTurn();
		}

		// The previous flagAftEx is saved and then cleared, so it affects one selection only.
		EnBeforeExAct befFlagAftEx = flagAftEx;	//行動前処理の前回を取得
		flagAftEx = EnBeforeExAct.NONE;
		// One roll from 0 to 99 is shared by every band below; for example, 75 in the far band
		// without a sandwich gives Hima.
		int rnd = Random.Range(0,100);

		bool flagSetAtk 	= false;	//新規攻撃
		bool flagCheckSand	= false;	//挟まれてるか
		// Priority order: the low-bar branch first, then the sandwich check while an avatar
		// exists, then a summon once the cooldown has expired and no avatar exists.
		if(flagTimeUD1){
			if(rnd<70){	indexNextAttck = (int)EnAtkInd.Tutu;
			}else{		indexNextAttck = (int)EnAtkInd.Hima;	}
			TimerResetNext = 1.0f;
			flagSetAtk = true;
		}else if(GoAvt!=null){
			flagCheckSand = CheckSand();
		}else if(timerCheckAvt<=0 && GoAvt==null){
			indexNextAttck = (int)EnAtkInd.Avt;
			TimerResetNext = 1.0f;
			flagSetAtk = true;
		}

		if(!flagSetAtk){
			// Three distance bands: beyond EA_04.RangeMax, beyond 2.2, and close. A longer hold
			// time is used the farther away the player is.
			if(objPLSeek.Distance > EA_04.RangeMax){
				TimerResetNext = 2.0f;
				if(!flagCheckSand){
					if(rnd<60){	indexNextAttck = (int)EnAtkInd.Rol;
					}else if(rnd<90){	indexNextAttck = (int)EnAtkInd.Hima;
					}else{		indexNextAttck = (int)EnAtkInd.Coin;}
				}else{
					if(rnd<10){	indexNextAttck = (int)EnAtkInd.Rol;
					}else if(rnd<50){	indexNextAttck = (int)EnAtkInd.Hima;
					}else if(rnd<80){	indexNextAttck = (int)EnAtkInd.Coin;
					}else{		indexNextAttck = (int)EnAtkInd.Tutu;}
				}
			}else if(objPLSeek.Distance > 2.2f){
				TimerResetNext =1.6f;
				if(rnd<20){
					if(!flagCheckSand){	indexNextAttck = (int)EnAtkInd.Rol;
					}else{					indexNextAttck = (int)EnAtkInd.Tutu;}
				}else if(rnd<35){	indexNextAttck = (int)EnAtkInd.Hima;
				}else if(rnd<50){	indexNextAttck = (int)EnAtkInd.Coin;
				}else if(rnd<70){	indexNextAttck = (int)EnAtkInd.Tutu;
				}else if(rnd<90){	indexNextAttck = (int)EnAtkInd.Kama;
				}else{
					// With the player sandwiched and a roll of 90 or more, the boss backsteps. If
					// its last action was already a backstep, it picks Coin instead.
					if(flagCheckSand){
						if(befFlagAftEx!=EnBeforeExAct.BST){	SetBst();
						}else{							indexNextAttck = (int)EnAtkInd.Coin;
						}
					}else{								indexNextAttck = (int)EnAtkInd.Rol;}
				}
			}else{
				TimerResetNext = 1.0f;
				//攻撃
				if(!flagCheckSand){
					// At close range without a sandwich, the choice is always Tutu unless the
					// previous action was a backstep; only then does the roll decide.
					if(befFlagAftEx!=EnBeforeExAct.BST){	indexNextAttck = (int)EnAtkInd.Tutu;
					}else if(rnd<40){	//バックステップ（アバターに挟まれていない）
						// When CheckCTW is false for this x, the step is taken as a turned-around
						// step via SetBst(true); otherwise Rol is chosen.
						if(!objPLSeek.CheckCTW(this.transform.position.x)){
							SetBst(true);
						}else{	indexNextAttck = (int)EnAtkInd.Rol;}
					}else if(rnd<50){	indexNextAttck = (int)EnAtkInd.Coin;
					}else if(rnd<60){	indexNextAttck = (int)EnAtkInd.Tutu;
					}else if(rnd<80){	indexNextAttck = (int)EnAtkInd.Kama;
					}else SetBst();
				}else{
					if(rnd<10){	indexNextAttck = (int)EnAtkInd.Coin;
					}else if(rnd<40){ indexNextAttck = (int)EnAtkInd.Tutu;
					}else if(rnd<80){ indexNextAttck = (int)EnAtkInd.Kama;
					}else SetBst();
				}
			}
		}
	}
	//2ndＡＩ
	void AIAttckSelect2nd(){
		if(GetTactics()!=EnTactics.B_Active){
			SetTactics(EnTactics.B_Active);
		}
		if(!objPLSeek.CheckPlayerFind()){
			objData.SetTurn();
		}

		EnBeforeExAct befFlagAftEx = flagAftEx;	//行動前処理の前回を取得
		flagAftEx = EnBeforeExAct.NONE;
		int rnd = Random.Range(0,100);

		// Runs once on the first second-AI selection: it raises the run speed to 3.5 and switches
		// the enemy type to HBoss.
		if(!flag2ndAIInit){
			flag2ndAIInit = true;
			objWStdRun.SetRunSpeed(FORCE_RUN,SPEED_MAX_RUN2);
			enemyCtrl.SetEnemyType(EnemyCtrl.Types.HBoss);
		}

		bool flagSetAtk 	= false;	//新規攻撃
		bool flagCheckSand	= false;	//挟まれてるか
		if(flagTimeUD1){
			if(rnd<70){	indexNextAttck = (int)EnAtkInd.Tutu;
			}else{		indexNextAttck = (int)EnAtkInd.Hima;}
			TimerResetNext = 1.0f;
			flagSetAtk = true;
		}else if(GoAvt!=null){
			flagCheckSand = CheckSand();
		}else if(timerCheckAvt<=0 && GoAvt==null){
			indexNextAttck = (int)EnAtkInd.Avt;
			TimerResetNext = 1.0f;
			flagSetAtk = true;
		}

		if(!flagSetAtk){
			if(objPLSeek.Distance > EA_04.RangeMax){
				// Same band structure as the first AI, with shorter holds (1.8, 1.3 and 0.85 s)
				// and the Hima3, Coin2 and TutuL variants.
				TimerResetNext = 1.8f;
				if(!flagCheckSand){
					if(rnd<60){	indexNextAttck = (int)EnAtkInd.Rol;
					}else if(rnd<90){	indexNextAttck = (int)EnAtkInd.Hima3;
					}else{		indexNextAttck = (int)EnAtkInd.Coin2;}
				}else{
					if(rnd<10){	indexNextAttck = (int)EnAtkInd.Rol;
					}else if(rnd<50){	indexNextAttck = (int)EnAtkInd.Hima3;
					}else if(rnd<80){	indexNextAttck = (int)EnAtkInd.Coin2;
					}else{		indexNextAttck = (int)EnAtkInd.TutuL;}
				}
			}else if(objPLSeek.Distance > 2.2f){
				TimerResetNext =1.3f;
				if(rnd<20){
					if(!flagCheckSand){	indexNextAttck = (int)EnAtkInd.Rol;
					}else{					indexNextAttck = (int)EnAtkInd.TutuL;}
				}else if(rnd<35){	indexNextAttck = (int)EnAtkInd.Hima3;
				}else if(rnd<50){	indexNextAttck = (int)EnAtkInd.Coin2;
				}else if(rnd<70){	indexNextAttck = (int)EnAtkInd.TutuL;
				}else if(rnd<90){
					indexNextAttck = (int)EnAtkInd.Kama;
					// Option.FlagOVTreat selects KamaSP in place of Kama.
					if(Option.FlagOVTreat){
						indexNextAttck = (int)EnAtkInd.KamaSP;
					}else{
						indexNextAttck = (int)EnAtkInd.Kama;
					}
				}
				else{
					if(flagCheckSand){
						if(befFlagAftEx!=EnBeforeExAct.BST){	SetBst();
						}else{							indexNextAttck = (int)EnAtkInd.Coin2;}
					}else{								indexNextAttck = (int)EnAtkInd.Rol;}
				}
			}else{
				TimerResetNext = 0.85f;
				//攻撃
				if(!flagCheckSand){
					if(befFlagAftEx!=EnBeforeExAct.BST){	indexNextAttck = (int)EnAtkInd.TutuL;
					}else if(rnd<40){	//バックステップ（アバターに挟まれていない）
						if(!objPLSeek.CheckCTW(this.transform.position.x)){
							SetBst(true);
						}else{	indexNextAttck = (int)EnAtkInd.Rol;}
					}else if(rnd<50){	indexNextAttck = (int)EnAtkInd.Coin2;
					}else if(rnd<60){	indexNextAttck = (int)EnAtkInd.TutuL;
					}else if(rnd<80){
						indexNextAttck = (int)EnAtkInd.Kama;
						if(Option.FlagOVTreat){
							indexNextAttck = (int)EnAtkInd.KamaSP;
						}else{
							indexNextAttck = (int)EnAtkInd.Kama;
						}
					}
					else SetBst();
				}else{
					if(rnd<10){	indexNextAttck = (int)EnAtkInd.Coin2;
					}else if(rnd<40){ indexNextAttck = (int)EnAtkInd.TutuL;
					}else if(rnd<80){
						indexNextAttck = (int)EnAtkInd.Kama;
						if(Option.FlagOVTreat){
							indexNextAttck = (int)EnAtkInd.KamaSP;
						}else{
							indexNextAttck = (int)EnAtkInd.Kama;
						}
					}
					else SetBst();
				}
			}
		}

	}

	//=============================================
	//攻撃選択
	//=============================================
	bool CheckSetAtkCommon(){
		bool flagBStep = false;
		float atkRange,timerVal;
		// Looks up the range and total time of the chosen index. Hima and Hima3 share EA_02, and
		// Coin and Coin2 share EA_04. Any other index commits nothing.
		if(indexNextAttck==(int)EnAtkInd.Rol){
			atkRange = EA_01.RangeMax;
			timerVal = EA_01.TimeAll;
		}else if(indexNextAttck==(int)EnAtkInd.Hima || indexNextAttck==(int)EnAtkInd.Hima3){
			atkRange = EA_02.RangeMax;
			timerVal = EA_02.TimeAll;
		}else if(indexNextAttck==(int)EnAtkInd.Tutu){
			atkRange = EA_03.RangeMax;
			timerVal = EA_03.TimeAll;
		}else if(indexNextAttck==(int)EnAtkInd.TutuL){
			atkRange = EA_03L.RangeMax;
			timerVal = EA_03L.TimeAll;
		}else if(indexNextAttck==(int)EnAtkInd.Coin || indexNextAttck==(int)EnAtkInd.Coin2){
			atkRange = EA_04.RangeMax;
			timerVal = EA_04.TimeAll;
		}else if(indexNextAttck==(int)EnAtkInd.Kama){
			atkRange = EA_05.RangeMax;
			timerVal = EA_05.TimeAll;
		}else if(indexNextAttck==(int)EnAtkInd.KamaSP){
			atkRange = EA_05SP.RangeMax;
			timerVal = EA_05SP.TimeAll;
		}else if(indexNextAttck==(int)EnAtkInd.Avt){
			atkRange = EA_06.RangeMax;
			timerVal = EA_06.TimeAll;
		}else return flagBStep;//攻撃なし

		// Commits only once the player is within that range. Otherwise the same index is retried
		// on later passes until TimerResetNext expires.
		if(objPLSeek.CheckPlayerFind(atkRange)){
			flagBStep = true;
		}

		if(flagBStep){
			//攻撃前発動
			if(indexNextAttck==(int)EnAtkInd.Rol){
				flagAftEx = EnBeforeExAct.ROL;
			}else if(indexNextAttck==(int)EnAtkInd.Avt){
				flagAftEx = EnBeforeExAct.AVT;
			}
			SetAtk(timerVal);
		}

		return flagBStep;
	}
	/// <summary>
	/// Hands the attack to objWAtk, stops movement and holds the AI for the attack's total time. In
	/// the second AI, armor is also set for the attack's duration.
	/// </summary>
	void SetAtk(float timerVal){
		objWAtk.WoakAtkPre();
		enemyCtrl.SetState(BasePECtrl.States.Attck);
		AiMove = EnMove.wait;
		TimerAct = timerVal;
		flagSetRun = true;
		if(enemyCtrl.flag2ndAI){
			enemyCtrl.SetFlagArmor(true);
		}
	}
	/// <summary>
	/// Returns true only when a step was started. The first AI steps back on a roll below 20. The
	/// second AI also steps, turned around, on a roll from 20 to 34. Any other roll disarms the
	/// check until the next selection.
	/// </summary>
	bool CheckMoveReAct(){
		bool flagReAct = true;
		if(flagMoveReAct && objPLSeek.CheckInRangePLEfc(1.25f)){
			int rnd = Random.Range(0,100);
			if(!enemyCtrl.flag2ndAI){
				if(rnd<20)		SetBst();
				else{flagMoveReAct = false;flagReAct = false;}
			}else{
				if(rnd<20)		SetBst();
				else if(rnd<35)	SetBst(true);
				else{flagMoveReAct = false;flagReAct = false;}
			}
		}else flagReAct = false;
		return flagReAct;
	}
	//通常に戻る
	void EndAct(){
		enemyCtrl.SetState(BasePECtrl.States.Normal);
		//発動行動処理
		if(flagAftEx==EnBeforeExAct.AVT){
			SetEnmAvt();
			TimerAct = 0.8f;
		}
	}

	//バックステップ
	void SetBst(bool frontStep){
		// The boss turns first if CheckOOO is true for its x, or when frontStep is requested.
		// Zeroing TimerResetNext forces a fresh choice once the step ends.
		if(objPLSeek.CheckOOO(this.transform.position.x)){
			objData.SetTurn();
		}else if(frontStep){
			objData.SetTurn();
		}
		enemyCtrl.SetState(BasePECtrl.States.BkStep);
		TimerResetNext = 0f;
		flagAftEx = EnBeforeExAct.BST;
	}
	void SetBst(){
		SetBst(false);
	}

	//=============================================
	//攻撃内容
	//=============================================
	void SetEnmAvt(){
		float instPosX;
		// The side sign follows the facing direction; for example, a boss at x = 4 facing left
		// spawns the avatar at x = 2.5.
		if(objData.FlagLeft)	instPosX = -1f;
		else					instPosX = 1f;

		// The avatar shares the boss's parent and is registered with AreaEnms. It uses the BSK
		// type once the second AI is active.
		GameObject goEnm = Instantiate(goAvtSoc,this.transform.parent);
		EnEnm.ChTypes enmType = EnEnm.ChTypes.NAT;
		if(enemyCtrl.flag2ndAI){
			enmType = EnEnm.ChTypes.BSK;
		}
		EnemyCtrl enmCtrl = goEnm.GetComponent<EnemyCtrl>();
		enmCtrl.InitDataEnm(numLayerAvt++,this.transform.position.x+1.5f*instPosX,this.transform.position.y,false,objData.FlagLeft,false,enmType);
		enmCtrl.SetLevelAI(2.5f);

		AreaEnms.AddEnmData(goEnm);
		GoAvt = null;
		GoAvt = goEnm;

		// Blocks another summon for 15 s after this one.
		timerCheckAvt = 15f;
	}

	/// <summary>
	/// True when the player's x lies strictly between the boss and the avatar; for example, boss at
	/// 5, player at 3, avatar at 1 gives true. Equal positions give false. Callers reach this only
	/// while GoAvt is not null.
	/// </summary>
	bool CheckSand(){
		bool flagSand = false;
		float xPosE = GoAvt.transform.position.x;
		float xPosP = objPLSeek.GetPLPos().x;
		float xPos  = this.transform.position.x;
		if(xPos>xPosP && xPosE<xPosP || xPos<xPosP && xPosE>xPosP)
			flagSand = true;
		return flagSand;
	}

	//=============================================
	//攻撃情報
	//=============================================
	void SetAtkInfo(){
		// Builds one action list per EnAtkInd value, in enum order, with the effects timed by the
		// float steps placed between them.
		ObjWAtk.AtkInfo atkIfo;
		//回転斬
		atkIfo = new ObjWAtk.AtkInfo();
		atkIfo.ListAction.Add(new ObjWAtk.AtkAction(EA_01.AnmAtkInt));
		atkIfo.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.through,true));
		atkIfo.ListAction.Add(new ObjWAtk.AtkAction(EA_01.TimeSetEfc));
		atkIfo.ListAction.Add(new ObjWAtk.AtkAction(efcAtk1,new Vector2(0f,0f),EA_01.FEfcInfo));//エフェクト
		// The 0.083 and 0.1 offsets cancel out: 0.083 + (TimeAftEfc − 0.083 − 0.1) + (TimeRest +
		// 0.1) = TimeAftEfc + TimeRest.
		atkIfo.ListAction.Add(new ObjWAtk.AtkAction(0.083f));
		atkIfo.ListAction.Add(new ObjWAtk.AtkAction(new Vector2(15.8f,0f),ObjWAtk.Kinds.move));
		atkIfo.ListAction.Add(new ObjWAtk.AtkAction(EA_01.TimeAftEfc-0.083f-0.1f));
		atkIfo.ListAction.Add(new ObjWAtk.AtkAction(-2));
		atkIfo.ListAction.Add(new ObjWAtk.AtkAction(ObjWAtk.State.through,false));
		atkIfo.ListAction.Add(new ObjWAtk.AtkAction(EA_01.TimeRest+0.1f));
		objWAtk.ListAtkInfo.Add(atkIfo);
		//超火炎
		atkIfo = new ObjWAtk.AtkInfo();
		atkIfo.ListAction.Add(new ObjWAtk.AtkAction(EA_02.AnmAtkInt));
		atkIfo.ListAction.Add(new ObjWAtk.AtkAction(EA_02.TimeSetEfc));
		ObjWAtk.AtkAction atkAct = new ObjWAtk.AtkAction(efcAtk2,new Vector2(World.SIZE_MAPMAX,-0.77f),EA_02.FEfcInfo);//エフェクト
		atkAct.SetEfcPosYConst();
		atkIfo.ListAction.Add(atkAct);
		atkIfo.ListAction.Add(new ObjWAtk.AtkAction(EA_02.TimeRest+EA_02.TimeAftEfc));
		objWAtk.ListAtkInfo.Add(atkIfo);
		//超火炎３連
		atkIfo = new ObjWAtk.AtkInfo();
		atkIfo.ListAction.Add(new ObjWAtk.AtkAction(EA_02.AnmAtkInt));
		atkIfo.ListAction.Add(new ObjWAtk.AtkAction(EA_02.TimeSetEfc));
		atkAct = new ObjWAtk.AtkAction(efcAtk2,new Vector2(World.SIZE_MAPMAX,-0.77f),EA_02.FEfcInfo);//エフェクト
		atkAct.SetEfcPosYConst();
		atkIfo.ListAction.Add(atkAct);
		// The three effects are 0.1 s apart, and the final wait is 0.2 s shorter, so the total
		// time matches the single Hima sequence.
		atkIfo.ListAction.Add(new ObjWAtk.AtkAction(0.1f));
		atkAct = new ObjWAtk.AtkAction(efcAtk2L,new Vector2(World.SIZE_MAPMAX,-0.77f),EA_02.FEfcInfo);//エフェクト
		atkAct.SetEfcPosYConst();
		atkIfo.ListAction.Add(atkAct);
		atkIfo.ListAction.Add(new ObjWAtk.AtkAction(0.1f));
		atkAct = new ObjWAtk.AtkAction(efcAtk2R,new Vector2(World.SIZE_MAPMAX,-0.77f),EA_02.FEfcInfo);//エフェクト
		atkAct.SetEfcPosYConst();
		atkIfo.ListAction.Add(atkAct);
		atkIfo.ListAction.Add(new ObjWAtk.AtkAction(EA_02.TimeRest+EA_02.TimeAftEfc-0.2f));
		objWAtk.ListAtkInfo.Add(atkIfo);
		//炎
		atkIfo = new ObjWAtk.AtkInfo();
		atkIfo.ListAction.Add(new ObjWAtk.AtkAction(EA_03.AnmAtkInt));
		atkIfo.ListAction.Add(new ObjWAtk.AtkAction(EA_03.TimeSetEfc));
		//エフェクト
		atkIfo.ListAction.Add(new ObjWAtk.AtkAction(efcFrwR,new Vector2(1.05f,-0.2f),EA_03.FEfcInfo));
		atkIfo.ListAction.Add(new ObjWAtk.AtkAction(0.1f));
		atkIfo.ListAction.Add(new ObjWAtk.AtkAction(efcFrwB,new Vector2(1.85f,-0.6f),EA_03.FEfcInfo));
		atkIfo.ListAction.Add(new ObjWAtk.AtkAction(0.1f));
		atkIfo.ListAction.Add(new ObjWAtk.AtkAction(efcFrwR,new Vector2(2.65f,0.3f),EA_03.FEfcInfo));
		atkIfo.ListAction.Add(new ObjWAtk.AtkAction(EA_03.TimeRest-0.1f));
		objWAtk.ListAtkInfo.Add(atkIfo);
		//大炎
		atkIfo = new ObjWAtk.AtkInfo();
		atkIfo.ListAction.Add(new ObjWAtk.AtkAction(EA_03L.AnmAtkInt));
		atkIfo.ListAction.Add(new ObjWAtk.AtkAction(EA_03L.TimeSetEfc));
		//エフェクト
		atkIfo.ListAction.Add(new ObjWAtk.AtkAction(efcFrwR,new Vector2(1.05f,-0.2f),EA_03L.FEfcInfo));
		atkIfo.ListAction.Add(new ObjWAtk.AtkAction(0.1f));
		atkIfo.ListAction.Add(new ObjWAtk.AtkAction(efcFrwB,new Vector2(1.85f,-0.6f),EA_03L.FEfcInfo));
		atkIfo.ListAction.Add(new ObjWAtk.AtkAction(0.1f));
		atkIfo.ListAction.Add(new ObjWAtk.AtkAction(efcFrwR,new Vector2(2.65f,0.3f),EA_03L.FEfcInfo));
		atkIfo.ListAction.Add(new ObjWAtk.AtkAction(0.1f));
		// TutuL adds a fourth effect further out, at x = 3.45.
		atkIfo.ListAction.Add(new ObjWAtk.AtkAction(efcFrwR,new Vector2(3.45f,-0.7f),EA_03L.FEfcInfo));
		atkIfo.ListAction.Add(new ObjWAtk.AtkAction(EA_03L.TimeRest-0.2f));
		objWAtk.ListAtkInfo.Add(atkIfo);
		//コイン
		atkIfo = new ObjWAtk.AtkInfo();
		atkIfo.ListAction.Add(new ObjWAtk.AtkAction(EA_04.AnmAtkInt));
		atkIfo.ListAction.Add(new ObjWAtk.AtkAction(EA_04.TimeSetEfc));
		atkIfo.ListAction.Add(new ObjWAtk.AtkAction(seCoin));
		//エフェクト
		atkIfo.ListAction.Add(new ObjWAtk.AtkAction(efcCoin,new Vector2(1.15f,-0.8f),EA_04.FEfcInfo,new Vector2(5f,1.4f)));
		atkIfo.ListAction.Add(new ObjWAtk.AtkAction(EA_04.TimeAftEfc+EA_04.TimeRest));
		objWAtk.ListAtkInfo.Add(atkIfo);
		//コイン剣
		atkIfo = new ObjWAtk.AtkInfo();
		atkIfo.ListAction.Add(new ObjWAtk.AtkAction(EA_04.AnmAtkInt));
		atkIfo.ListAction.Add(new ObjWAtk.AtkAction(EA_04.TimeSetEfc));
		atkIfo.ListAction.Add(new ObjWAtk.AtkAction(seCoin));
		//エフェクト
		atkIfo.ListAction.Add(new ObjWAtk.AtkAction(efcCoin,new Vector2(1.15f,-0.8f),EA_04.FEfcInfo,new Vector2(5f,1.4f)));
		// Coin2 repeats the coin effect with a second vector argument of (2.5, 4).
		atkIfo.ListAction.Add(new ObjWAtk.AtkAction(efcCoin,new Vector2(1.15f,-0.8f),EA_04.FEfcInfo,new Vector2(2.5f,4f)));
		atkIfo.ListAction.Add(new ObjWAtk.AtkAction(EA_04.TimeAftEfc+EA_04.TimeRest));
		objWAtk.ListAtkInfo.Add(atkIfo);
		//鎌
		atkIfo = new ObjWAtk.AtkInfo();
		atkIfo.ListAction.Add(new ObjWAtk.AtkAction(EA_05.AnmAtkInt));
		atkIfo.ListAction.Add(new ObjWAtk.AtkAction(EA_05.TimeSetEfc-0.1f));
		atkIfo.ListAction.Add(new ObjWAtk.AtkAction(seKama));
		//エフェクト
		atkIfo.ListAction.Add(new ObjWAtk.AtkAction(0.1f));
		atkIfo.ListAction.Add(new ObjWAtk.AtkAction(efcAtk5A,new Vector2(-1f,0f),EA_05.FEfcInfo));
		atkIfo.ListAction.Add(new ObjWAtk.AtkAction(0.1f));
		atkIfo.ListAction.Add(new ObjWAtk.AtkAction(efcAtk5B,new Vector2(1.1f,0f),EA_05.FEfcInfo));
		atkIfo.ListAction.Add(new ObjWAtk.AtkAction(EA_04.TimeAftEfc+EA_04.TimeRest-0.1f));
		objWAtk.ListAtkInfo.Add(atkIfo);
		//鎌：強化
		atkIfo = new ObjWAtk.AtkInfo();
		atkIfo.ListAction.Add(new ObjWAtk.AtkAction(EA_05.AnmAtkInt));
		atkIfo.ListAction.Add(new ObjWAtk.AtkAction(EA_05.TimeSetEfc-0.1f));
		atkIfo.ListAction.Add(new ObjWAtk.AtkAction(seKama));
		//エフェクト
		atkIfo.ListAction.Add(new ObjWAtk.AtkAction(0.1f));
		atkIfo.ListAction.Add(new ObjWAtk.AtkAction(efcAtk5A,new Vector2(-1f,0f),EA_05.FEfcInfo));
		atkIfo.ListAction.Add(new ObjWAtk.AtkAction(0.1f));
		atkIfo.ListAction.Add(new ObjWAtk.AtkAction(efcAtk5B,new Vector2(1.1f,0f),EA_05.FEfcInfo));
		atkIfo.ListAction.Add(new ObjWAtk.AtkAction(0.1f));
		// KamaSP adds four fire effects, 0.1 s apart, after the two Kama effects.
		atkIfo.ListAction.Add(new ObjWAtk.AtkAction(efcFrwR,new Vector2(-1.6f,0.3f),EA_05.FEfcInfo));
		atkIfo.ListAction.Add(new ObjWAtk.AtkAction(0.1f));
		atkIfo.ListAction.Add(new ObjWAtk.AtkAction(efcFrwB,new Vector2(-0.7f,-0.7f),EA_05.FEfcInfo));
		atkIfo.ListAction.Add(new ObjWAtk.AtkAction(0.1f));
		atkIfo.ListAction.Add(new ObjWAtk.AtkAction(efcFrwR,new Vector2(0.75f,-0.6f),EA_05.FEfcInfo));
		atkIfo.ListAction.Add(new ObjWAtk.AtkAction(0.1f));
		atkIfo.ListAction.Add(new ObjWAtk.AtkAction(efcFrwB,new Vector2(1.7f,0.5f),EA_05.FEfcInfo));
		atkIfo.ListAction.Add(new ObjWAtk.AtkAction(EA_04.TimeAftEfc+EA_04.TimeRest-0.5f));
		objWAtk.ListAtkInfo.Add(atkIfo);
		//アバター発動
		atkIfo = new ObjWAtk.AtkInfo();
		// The summon sequence only plays its animation and waits; the spawn itself happens in
		// EndAct.
		atkIfo.ListAction.Add(new ObjWAtk.AtkAction(EA_06.AnmAtkInt));
		atkIfo.ListAction.Add(new ObjWAtk.AtkAction(EA_01.TimeSetEfc));
		objWAtk.ListAtkInfo.Add(atkIfo);
	}
	//=============================================
	//好感度
	//=============================================
	void SetEvent(){
		objEvent.Init(NameEObj.Mjo,new Vector2(0f,GUIDE_OFFSET_Y),0);
		List<ObjEvent.ScProgInfo> listSPIfo = new List<ObjEvent.ScProgInfo>();
		ObjEvent.ScProgInfo scpNfo;
		scpNfo = new ObjEvent.ScProgInfo(0,1,1);
		listSPIfo.Add(scpNfo);
		scpNfo = new ObjEvent.ScProgInfo(1,2,2);
		listSPIfo.Add(scpNfo);
		scpNfo = new ObjEvent.ScProgInfo(2,3,3);
		listSPIfo.Add(scpNfo);
		scpNfo = new ObjEvent.ScProgInfo(3,4,4);
		listSPIfo.Add(scpNfo);
		scpNfo = new ObjEvent.ScProgInfo(4,4,4);
		listSPIfo.Add(scpNfo);
		scpNfo = new ObjEvent.ScProgInfo(5,6,6);
		listSPIfo.Add(scpNfo);
		scpNfo = new ObjEvent.ScProgInfo(6,6,6);
		listSPIfo.Add(scpNfo);
		scpNfo = new ObjEvent.ScProgInfo(7,8,8);
		listSPIfo.Add(scpNfo);
		scpNfo = new ObjEvent.ScProgInfo(8,8,8);
		listSPIfo.Add(scpNfo);
		// Saved progress is read from slot 0. Once FlagStg5Clr is set, it is raised to at least 7.
		int scrEvtCnt = EventListAll.GetSaveValSc(0);
		if(EventListAll.FlagStg5Clr)
			if(scrEvtCnt<7)	scrEvtCnt = 7;
		objEvent.SetScProgInfo(listSPIfo,scrEvtCnt);

		// Progress up to 4 keeps the Default layer and anything higher moves to Picture; for
		// example, a saved value of 2 with the stage cleared becomes 7, which gives Picture.
		if(scrEvtCnt<=4){
			gameObject.layer = NameLyr.Default;
		}else{
			gameObject.layer = NameLyr.Picture;
		}

	}
}
