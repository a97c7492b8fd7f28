/*
 * Runs a mobile enemy that jumps, charges with a jump, fires a three-shot burst and fires an
 * eight-way spread. Start sets base tuning and EnemyCtrl, then registers four action sequences
 * whose list order matches EnAtkInd. Update freezes rotation once on entering DontFight; otherwise
 * it calls CheckAI when Normal and TimerAct is spent, walks in Normal and runs WorkAttck in Attck.
 * CheckAI dispatches by character type to one of three AI variants. Each variant sets a tactic,
 * draws an attack from a table picked by distance band, and holds it for TimerResetNext.
 * CheckSetAtk then starts the attack, switches to retreat, or leaves the enemy moving per its
 * tactic.
 */
using UnityEngine;


public class Sik01Ctrl : EnemyBase
{
	/// <summary>
	/// efcSik01 is spawned by the jump charge, efcRed by each bullet of the burst and the spread,
	/// efcGain01R by the spread's gain effects, and seShot plays each shot sound.
	/// </summary>
	public GameObject efcSik01;
	public GameObject efcRed;
	public GameObject efcGain01R;
	public GameObject seShot;

	/// <summary>
	/// Fetched in Start and used only to freeze rotation on the first DontFight frame.
	/// </summary>
	protected Rigidbody2D rigid2D;

	static readonly float MAX_HP = 38f; //生命値最大値


	static readonly float TIME_WARNING = 7f; //警戒時間
	static readonly float TIME_ANM_DMG = 0.267f; //行動不能時間

	/// <summary>
	/// Serves both as the plain jump's TimerAct in CheckSetAtk and as its single wait action, so
	/// the two stay equal.
	/// </summary>
	static readonly float TIME_ATK_JUMP = 1.1f; //ジャンプ攻撃継続時間
	/// <summary>
	/// Passed to EA_01 as its wind-up time.
	/// </summary>
	static readonly float TIME_STE_JMP = 0.4f;  //助走時間

	/// <summary>
	/// Wait before the spread's first gain effect, subtracted again from its wind-up wait.
	/// </summary>
	static readonly float TIME_PICT_SHOTGUN = 0.1f;     //ショットガン補正時間

	/// <summary>
	/// Used as both find and charge distance, and as the outer distance band in every attack
	/// selector.
	/// </summary>
	static readonly float RANGE_EYE = 5.5f;		//発見距離

	/// <summary>
	/// Run force and top speed handed to BasicInfo in Start.
	/// </summary>
	static readonly float FORCE_RUN = 75f; //進行時力
	static readonly float SPEED_MAX_RUN = 2.8f;	//速度上限

	/// ///////////////////////////////////////////////////////////////////////
	/// 攻撃関係

	//攻撃重要パラメタ[S]
	static readonly ElemAtk EA_01 = new ElemAtk(
		0,       //基本攻撃番号
		0f, //アニメ攻撃動作開始時間
		TIME_STE_JMP, //予備動作時間
		0.7f,	//継続時間
		5f,		//最大到達距離
		0f,		//最小到達距離
		new EfcData.EfcInfo(            //エフェクト情報
			EfcData.attribute.blow,		//属性
			ObjShake.Impacts.mid,			//衝撃
			new Vector2(0f, 0f),			//エフェクト生成位置
			35f,							//ダメージ
			EfcData.StopPwrs.heavy,		//ヒットストップ
			true						//かわせないかフラグ
			)
	);

	// 攻撃2情報 ***************************
	static readonly ElemAtk EA_02 = new ElemAtk(
		0,     //基本攻撃番号
		1.017f,	//アニメ攻撃動作開始時間
		0.2f,	//予備動作時間
		0.9f,	//継続時間
		4.5f,	//最大到達距離
		2f,		//最小到達距離
		new EfcData.EfcInfo(            //エフェクト情報
			EfcData.attribute.blow,		//属性
			ObjShake.Impacts.low,			//衝撃
			new Vector2(0f, 0f),		//エフェクト生成位置
			15f,						//ダメージ
			EfcData.StopPwrs.none,			//ヒットストップ
			false						//かわせないかフラグ
			)
		);

	//攻撃3情報 ***************************
	static readonly ElemAtk EA_03 = new ElemAtk(
		1,     //基本攻撃番号
		0.767f,	//アニメ攻撃動作開始時間
		0.6f,	//予備動作時間
		1.5f,	//継続時間
		2.5f,	//最大到達距離
		0f,		//最小到達距離
		new EfcData.EfcInfo(            //エフェクト情報
			EfcData.attribute.blow,		//属性
			ObjShake.Impacts.mid,			//衝撃
			new Vector2(0f, 0f),		//エフェクト生成位置
			15f,						//ダメージ
			EfcData.StopPwrs.none,			//ヒットストップ
			false						//かわせないかフラグ
			)
	);
	/// ///////////////////////////////////////////////////////////////////////

	enum EnAtkInd
	{
		/// <summary>
		/// Values index ListAtkInfo in the order SetAtkInfo adds entries. The burst (2) takes its
		/// tuning from EA_02 and the spread (3) from EA_03.
		/// </summary>
		JumpAtk = 0, //ジャンプ突進
		Jump = 1,     //ジャンプ（攻撃アニメなし）
		Shot = 2, //射撃
		Shotgun    //ショットガン
	}


	// ---------------------
	//開始
	void Start()
	{
		enemyCtrl = GetComponent<EnemyCtrl>();

		//発見行動情報
		EnemyBase.BasicInfo bi = new EnemyBase.BasicInfo(
			TIME_ANM_DMG,								//行動不能時間(被ダメアニメ時間）
			FORCE_RUN,									//進行時力
			SPEED_MAX_RUN,								//進行最大速度
			new EnemyBase.FindInfo(						//発見時行動情報
				RANGE_EYE,									//発見距離
				RANGE_EYE,									//突撃行動発生距離
				World.SIZE_1MAP * 5,						//追尾距離
				World.SIZE_1MAP * 5							//急接近開始距離
				)
		);

		// Passed to Init as null alongside the basic info.
		EnemyBase.SearchInfo si = null;

		Init(bi,si);

		// Fetched here for the one-time rotation freeze in Update.
		rigid2D = GetComponent<Rigidbody2D>();

		/// /////////////////////////////
		//エネミー状態関連の初期化を行う

		// EnemyCtrl初期化
		enemyCtrl.Init(
			EnemyCtrl.Types.Normal,					//敵の重さ
			MAX_HP,									//生命値最大値   
			TIME_WARNING,							//警戒時間
			EnemyCtrl.AHMPows.Half,					//探知発見時の意識上昇幅
			null									//影ゲーム
		);

		// Must run before SetAtkInfo, which fills ListAtkInfo and calls SetPictInfo itself.
		objWAtk.Init();							//攻撃情報の初期化
		SetAtkInfo();							//攻撃情報の登録
	}


	// ---------------------
	//更新
	void Update()
    {

        // On the first DontFight frame only the freeze happens and the AI is skipped. Later
        // DontFight frames fall through to the normal path, because flagDNFInit is then true.
        if ((enemyCtrl.State == BasePECtrl.States.DontFight) && 
			 flagDNFInit == false)
        {
			flagDNFInit = true;

			//このデータのみ、物理演算の挙動を固定化する
			rigid2D.constraints = RigidbodyConstraints2D.FreezeRotation;
		}
		else
        {
			//行動不能・ポーズ状態を更新
			if (UpdateEx())
			{
				/// ////////////////////////////
				// AIの行動を更新
				// （発見時の行動を決めるだけなので、発見前は更新しない）

				if ((enemyCtrl.State == BasePECtrl.States.Normal)
					&& (TimerAct <= 0))
				{
					// As in the other enemies, the AI runs only in Normal once TimerAct is spent.
					CheckAI();			//AI行動選択
				}

				/// /////////////////////////////
				// 通常状態なら立ち回りを行う

				if (enemyCtrl.State == BasePECtrl.States.Normal)
				{
					WorkNormal();
				}
				else
				{
					/// //////////////////////////////////
					//攻撃状態なら攻撃を終わるまで行う

					if (enemyCtrl.State == BasePECtrl.States.Attck)
					{
						//攻撃の終端到達か
						if (WorkAttck())
						{
							EndAct();   //終了
						}
					}
				}
			}
		}
    }

	float TimerResetNext = 0;		//強制行動リセットタイマー
	/// <summary>
	/// One-shot flag so the rotation freeze is applied once.
	/// </summary>
	bool flagDNFInit = false;


	// ---------------------
	//ＡＩ行動選択
	void CheckAI()
	{
		// COW type runs no AI variant, but the reset timer below still counts down.
		if (enemyCtrl.ChType != EnEnm.ChTypes.COW)
		{
			// 騎兵型AI
			if (enemyCtrl.ChType == EnEnm.ChTypes.BSK)
				AIBsk();
			else
				//散弾型AI
				if (enemyCtrl.ChType == EnEnm.ChTypes.SCM)
				AIScm();
			else
				// 通常型AI
				AINat();
		}

		//リセットタイマーが０か(0未満　なら更新）
		if (TimerResetNext > 0)
			TimerResetNext -= Time.deltaTime;
	}

	// ---------------------
	//通常型AI
	void AINat()
	{
		// Find forces B_Active. Lost schedules a return to base after 0.5 unless the tactic is
		// already S_RTB, so the reservation is not repeated every decision.
		if (Situation == EnemyBase.Situations.Find)
			SetTactics(EnemyBase.EnTactics.B_Active);                       //戦術
		else
			//見失ったらリターントゥベース
			if (Situation == EnemyBase.Situations.Lost)
			if (GetTactics() != EnemyBase.EnTactics.S_RTB)
				ReserveRTB(0.5f);

		//警戒以上か
		if (enemyCtrl.FlagFindPL == true)
		{
			//強制行動リセットタイマー
			if (TimerResetNext <= 0)
				AIAtkSelectNat();	//行動番号選択


			//攻撃を設定できるなら行う
			if (CheckSetAtk() == true)
				TimerResetNext = 0;	//強制行動リセットタイマーリセット
			else
			{
				//通常状態（攻撃してタイマーで状態管理しているとき以外）
				if (enemyCtrl.State == BasePECtrl.States.Normal)
				{
					// With no attack started: B_Active faces and moves toward the player, B_Leave
					// faces away and moves, and any other tactic faces the player and stops.
					switch (GetTactics())
					{
						//積極的攻撃
						case EnemyBase.EnTactics.B_Active:
							objPLSeek.OrientedPlayer();		//プレイヤーの方向に振り向く
							AiMove = EnemyBase.EnMove.move;	//移動
							break;

						//撤退
						case EnemyBase.EnTactics.B_Leave:
							objPLSeek.OrientedPlayerRe();   //プレイヤーの反対方向に振り向く
							AiMove = EnemyBase.EnMove.move;	//移動
							break;

						default:
							objPLSeek.OrientedPlayer();		//プレイヤーの方向に振り向く
							AiMove = EnemyBase.EnMove.wait;	//停止

							break;
					}
				}
			}
		}
	}

	// ---------------------
	//騎兵型AI
	void AIBsk()
	{

		//（発見1update目は発見時の行動パターンが決められる。本ルーチンは発見中の状態を想定している）
		if (Situation == EnemyBase.Situations.Find)
			SetTactics(EnemyBase.EnTactics.B_Active);                       //戦術
		else
			//見失ったらリターントゥベース
			if (Situation == EnemyBase.Situations.Lost)
			if (GetTactics() != EnemyBase.EnTactics.S_RTB)
				ReserveRTB(1f);

		//警戒以上か
		if (enemyCtrl.FlagFindPL == true)
		{
			//強制行動リセットタイマー
			if (TimerResetNext <= 0)
				AIAtkSelectBsk();	//行動番号選択


			//攻撃を設定できるなら行う
			if (CheckSetAtk() == true)
				TimerResetNext = 0;	//強制行動リセットタイマーリセット
			else
			{
				//通常状態（攻撃開始してタイマーで状態管理しているとき以外）
				if (enemyCtrl.State == BasePECtrl.States.Normal)
				{
					// Same movement mapping as AINat. The BSK variant differs in its 1-second
					// return delay and in calling AIAtkSelectBsk.
					switch (GetTactics())
					{
						//積極的攻撃
						case EnemyBase.EnTactics.B_Active:
							objPLSeek.OrientedPlayer();		//プレイヤーの方向に振り向く
							AiMove = EnemyBase.EnMove.move;	//移動
							break;

						//撤退
						case EnemyBase.EnTactics.B_Leave:
							objPLSeek.OrientedPlayerRe();   //プレイヤーの反対方向に振り向く
							AiMove = EnemyBase.EnMove.move;	//移動
							break;

						default:
							objPLSeek.OrientedPlayer();		//プレイヤーの方向に振り向く
							AiMove = EnemyBase.EnMove.wait;	//停止

							break;
					}
				}
			}
		}
	}

	// ---------------------
	//散弾型AI
	void AIScm() //散弾型AI
	{

		//（発見1update目は発見時の行動パターンが決められる。本ルーチンは発見中の状態を想定している）
		if (Situation == EnemyBase.Situations.Find)
			SetTactics(EnemyBase.EnTactics.B_Active);                       //戦術
		else
			//見失ったらリターントゥベース
			if (Situation == EnemyBase.Situations.Lost)
			if (GetTactics() != EnemyBase.EnTactics.S_RTB)
				ReserveRTB(0.5f);


		//警戒以上か
		if (enemyCtrl.FlagFindPL == true)
		{
			//強制行動リセットタイマー
			if (TimerResetNext <= 0)
				AIAtkSelectScm();	//行動番号選択


			//攻撃を設定できるなら行う
			if (CheckSetAtk() == true)
				TimerResetNext = 0;	//強制行動リセットタイマーリセット
			else
			{
				//通常状態（攻撃開始してタイマーで状態管理しているとき以外）
				if (enemyCtrl.State == BasePECtrl.States.Normal)
				{
					// Same mapping again. This variant uses AIAtkSelectScm and a 0.5-second return
					// delay.
					switch (GetTactics())
					{
						//積極的攻撃
						case EnemyBase.EnTactics.B_Active:
							objPLSeek.OrientedPlayer();		//プレイヤーの方向に振り向く
							AiMove = EnemyBase.EnMove.move;	//移動
							break;

						//撤退
						case EnemyBase.EnTactics.B_Leave:
							objPLSeek.OrientedPlayerRe();   //プレイヤーの反対方向に振り向く
							AiMove = EnemyBase.EnMove.move;	//移動
							break;

						default:
							objPLSeek.OrientedPlayer();		//プレイヤーの方向に振り向く
							AiMove = EnemyBase.EnMove.wait;	//停止

							break;
					}
				}
			}
		}
	}

	// ---------------------
	//攻撃番号選択　通常型AI
	void AIAtkSelectNat()
	{
		// Set when the tactic step chose to retreat, which skips the attack table and leaves
		// indexNextAttck unchanged.
		bool flagTactic = false;	//攻撃中戦術セットフラグ
		int Rnd;					//攻撃選択用乱数
		float Tim = 0;              //再セット時間

		bool flagOOO = objPLSeek.CheckOOO(this.transform.position.x);//範囲外にでているか

		Rnd = UnityEngine.Random.Range(0, 100);		//０～９９の乱数をとる
		// First roll: on 0–19 the enemy considers retreating. It still stays B_Active if it is
		// outside its area or CheckCTW reports it can chase.
		if (Rnd < 20)	//１／５の確率で
		{
			//領域外にい出ているか
			//また追尾可能な位置に居るなら
			if ((flagOOO == true) || (objPLSeek.CheckCTW(this.transform.position.x) == true))
				SetTactics(EnemyBase.EnTactics.B_Active);	    //積極的攻撃
			else
			{
				SetTactics(EnemyBase.EnTactics.B_Leave);    //撤退
				// Holds the retreat for 0.5 to 0.7 seconds before a new decision.
				Tim = UnityEngine.Random.Range(0.5f, 0.7f);		//再セット時間
				flagTactic = true;	//攻撃中戦術セットフラグをオン
			}
		}
		else
			//大半（４／５の確率）で攻撃する
			SetTactics(EnemyBase.EnTactics.B_Active);	       //積極的攻撃

		//ここで攻撃確率変化させる
		Rnd = UnityEngine.Random.Range(0, 100);		//０～９９の乱数をとる

		//攻撃選択への継続（もし戦術選択で処理を終了しているなら行わない）
		if (flagTactic == false)
		{
			//攻撃範囲外にプレイヤーが居るか
			if (objPLSeek.Distance > RANGE_EYE)
			{
				// Player beyond 5.5: hold for 2 seconds. Rolls 0–69 jump, 70–89 jump-charge, 90–99
				// shoot. For example, a roll of 75 picks the jump charge.
				Tim = 2f;							//再セット時間（チマチマ動くの防止）

				if (Rnd < 70)	//7/10		空ジャン
				{
					indexNextAttck = (int)EnAtkInd.Jump;
				}
				else
					if (Rnd < 90)   //2/10		ジャンプ突進
				{
					indexNextAttck = (int)EnAtkInd.JumpAtk;
				}
				else				//1/10		射撃
				{
					indexNextAttck = (int)EnAtkInd.Shot;
				}
			}
			else
				//攻撃範囲中間
				if (objPLSeek.Distance > EA_02.RangeMin)
			{
				// Between 2 (EA_02's minimum) and 5.5: 10% jump, 30% charge, 40% shot, 20% spread,
				// held for 1.8 seconds.
				Tim = 1.8f;							//再セット時間（チマチマ動くの防止）

				if (Rnd < 10)	//空ジャン 10%
				{
					indexNextAttck = (int)EnAtkInd.Jump;
				}
				else
					if (Rnd < 40)   //ジャンプ突進30%
				{
					indexNextAttck = (int)EnAtkInd.JumpAtk;
				}
				else
					if (Rnd < 80)   //射撃40%
				{
					indexNextAttck = (int)EnAtkInd.Shot;
				}
				else					//ショットガン20%
				{
					indexNextAttck = (int)EnAtkInd.Shotgun;
				}
			}
			else
			{
				//攻撃範囲最接近

				Tim = 1f;							//再セット時間（チマチマ動くの防止）

				// At 2 or closer: 20% jump, 30% charge, 20% shot, 30% spread, held for 1 second.
				if (Rnd < 20)	//空ジャン20%
				{
					indexNextAttck = (int)EnAtkInd.Jump;
				}
				else
					if (Rnd < 50)       //ジャンプ突進30%
				{
					indexNextAttck = (int)EnAtkInd.JumpAtk;
				}
				else
					if (Rnd < 70)       //射撃20%
				{
					indexNextAttck = (int)EnAtkInd.Shot;

				}
				else                    //ショットガン30%
				{
					indexNextAttck = (int)EnAtkInd.Shotgun;
				}
			}
		}

		// Every path in this selector sets Tim above zero, so each choice is held before a redraw.
		TimerResetNext = Tim;				//強制行動リセットタイマーセット
	}

	// ---------------------
	//攻撃番号選択　騎兵型AI
	void AIAtkSelectBsk()
	{
		// Same structure as AIAtkSelectNat, with a 0.4–0.6-second retreat hold and tables weighted
		// more toward the charge and the spread.
		bool flagTactic = false;	//攻撃中戦術セットフラグ
		int Rnd;					//攻撃選択用乱数
		float Tim = 0;              //再セット時間

		bool flagOOO = objPLSeek.CheckOOO(this.transform.position.x);//範囲外にでているか

		Rnd = UnityEngine.Random.Range(0, 100);		//０～９９の乱数をとる
		if (Rnd < 20)	//１／５の確率で
		{
			//領域外にい出ているか
			//また追尾可能な位置に居るなら
			if ((flagOOO == true) || (objPLSeek.CheckCTW(this.transform.position.x) == true))
				SetTactics(EnemyBase.EnTactics.B_Active);	    //積極的攻撃
			else
			{
				SetTactics(EnemyBase.EnTactics.B_Leave);    //撤退
				Tim = UnityEngine.Random.Range(0.4f, 0.6f);		//再セット時間
				flagTactic = true;	//攻撃中戦術セットフラグをオン
			}
		}
		else
			//大半（４／５の確率）で攻撃する
			SetTactics(EnemyBase.EnTactics.B_Active);	       //積極的攻撃

		//ここで攻撃確率変化させる
		Rnd = UnityEngine.Random.Range(0, 100);		//０～９９の乱数をとる

		//攻撃選択への継続（もし戦術選択で処理を終了しているなら行わない）
		if (flagTactic == false)
		{
			//攻撃範囲外にプレイヤーが居るか
			if (objPLSeek.Distance > RANGE_EYE)
			{
				Tim = 2f;							//再セット時間（チマチマ動くの防止）

				// Far band: 50% jump, 30% charge, 20% shot.
				if (Rnd < 50)	//5/10	空ジャン
				{
					indexNextAttck = (int)EnAtkInd.Jump;
				}
				else
					if (Rnd < 80)   //3/10	ジャンプ突進
				{
					indexNextAttck = (int)EnAtkInd.JumpAtk;
				}
				else				//2/10	射撃
				{
					indexNextAttck = (int)EnAtkInd.Shot;
				}
			}
			else
				//攻撃範囲中間
				if (objPLSeek.Distance > EA_02.RangeMin)
			{
				Tim = 1.8f;							//再セット時間（チマチマ動くの防止）

				// Middle band: 5% jump, 35% charge, 35% shot, 25% spread.
				if (Rnd < 5)	//空ジャン 5%
				{
					indexNextAttck = (int)EnAtkInd.Jump;
				}
				else
					if (Rnd < 40)   //ジャンプ突進35%
				{
					indexNextAttck = (int)EnAtkInd.JumpAtk;
				}
				else
					if (Rnd < 75)   //射撃35%
				{
					indexNextAttck = (int)EnAtkInd.Shot;
				}
				else					//ショットガン25%
				{
					indexNextAttck = (int)EnAtkInd.Shotgun;
				}
			}
			else
			{
				//攻撃範囲最接近

				Tim = 1f;							//再セット時間（チマチマ動くの防止）

				// Close band: 10% jump, 35% charge, 20% shot, 35% spread.
				if (Rnd < 10)	//空ジャン10%
				{
					indexNextAttck = (int)EnAtkInd.Jump;
				}
				else
					if (Rnd < 45)       //ジャンプ突進35%
				{
					indexNextAttck = (int)EnAtkInd.JumpAtk;
				}
				else
					if (Rnd < 65)       //射撃20%
				{
					indexNextAttck = (int)EnAtkInd.Shot;

				}
				else                    //ショットガン35%
				{

					indexNextAttck = (int)EnAtkInd.Shotgun;
				}
			}
		}

		TimerResetNext = Tim;				//強制行動リセットタイマーセット
	}

	// ---------------------
	//攻撃番号選択　散弾型AI
	void AIAtkSelectScm() //散弾型AI
	{
		// Like the other selectors, but on the 20% branch a B_Active enemy that CheckPlayerFind
		// does not see is sent to jump.
		bool flagTactic = false;	//攻撃中戦術セットフラグ
		int Rnd;					//攻撃選択用乱数
		float Tim = 0;              //再セット時間

		bool flagOOO = objPLSeek.CheckOOO(this.transform.position.x);//範囲外にでているか

		Rnd = UnityEngine.Random.Range(0, 100);		//０～９９の乱数をとる
		if (Rnd < 20)	//１／５の確率で
		{
			//領域外にい出ているか
			//また追尾可能な位置に居るなら
			if ((flagOOO == true) || (objPLSeek.CheckCTW(this.transform.position.x) == true))
			{
				SetTactics(EnemyBase.EnTactics.B_Active);   //積極的攻撃

				//プレイヤーに発見されていないなら
				if (objPLSeek.CheckPlayerFind() == false)
				{
					//空ジャン
					indexNextAttck = (int)EnAtkInd.Jump;
					// This jump path leaves Tim at 0, so TimerResetNext is 0 and the next decision
					// draws again at once.
					flagTactic = true;	//攻撃中戦術セットフラグをオン
				}
			}
			else
			{
				SetTactics(EnemyBase.EnTactics.B_Leave);    //撤退
				Tim = UnityEngine.Random.Range(0.4f, 0.6f);		//再セット時間
				flagTactic = true;	//攻撃中戦術セットフラグをオン
			}
		}
		else
			//大半（４／５の確率）で攻撃する
			SetTactics(EnemyBase.EnTactics.B_Active);	       //積極的攻撃

		//ここで攻撃確率変化させる
		Rnd = UnityEngine.Random.Range(0, 100);		//０～９９の乱数をとる

		//攻撃選択への継続（もし戦術選択で処理を終了しているなら行わない）
		if (flagTactic == false)
		{
			//攻撃範囲外にプレイヤーが居るか
			if (objPLSeek.Distance > RANGE_EYE)
			{
				Tim = 2f;							//再セット時間（チマチマ動くの防止）

				// Far band: 60% jump, 25% charge, 15% shot.
				if (Rnd < 60)	//6/10	空ジャン
				{
					indexNextAttck = (int)EnAtkInd.Jump;
				}
				else
					if (Rnd < 85)   //2.5/10	ジャンプ突進
				{
					indexNextAttck = (int)EnAtkInd.JumpAtk;
				}
				else				//1.5/10	射撃
				{
					indexNextAttck = (int)EnAtkInd.Shot;
				}
			}
			else
				//攻撃範囲中間
				if (objPLSeek.Distance > EA_02.RangeMin)
			{
				Tim = 1.8f;							//再セット時間（チマチマ動くの防止）

				// Middle band: 10% jump, 20% charge, 30% shot, 40% spread.
				if (Rnd < 10)	//空ジャン 10%
				{
					indexNextAttck = (int)EnAtkInd.Jump;
				}
				else
					if (Rnd < 30)   //ジャンプ突進20%
				{
					indexNextAttck = (int)EnAtkInd.JumpAtk;
				}
				else
					if (Rnd < 60)   //射撃30%
				{
					indexNextAttck = (int)EnAtkInd.Shot;
				}
				else					//ショットガン40%
				{

					indexNextAttck = (int)EnAtkInd.Shotgun;
				}
			}
			else
			{
				//攻撃範囲最接近

				Tim = 1f;							//再セット時間（チマチマ動くの防止）

				// Close band: 10% jump, 30% charge, 20% shot, 40% spread.
				if (Rnd < 10)	//空ジャン10%
				{
					indexNextAttck = (int)EnAtkInd.Jump;
				}
				else
					if (Rnd < 40)       //ジャンプ突進30%
				{
					indexNextAttck = (int)EnAtkInd.JumpAtk;
				}
				else
					if (Rnd < 60)       //射撃20%
				{
					indexNextAttck = (int)EnAtkInd.Shot;

				}
				else                    //ショットガン40%
				{

					indexNextAttck = (int)EnAtkInd.Shotgun;
				}
			}
		}

		TimerResetNext = Tim;				//強制行動リセットタイマーセット
	}


	// ---------------------
	//攻撃開始（設置）の可能性を確認　共用
	//不可能な場合は、行動抑制などを行う
	bool CheckSetAtk()
	{
		float TimerForSet = 0;		//次設定時間
		float RangeMax = 0;			                    //次攻撃最大値
		// Only the shot sets a nonzero minimum (2). When CheckPlayerFind reports the player inside
		// it, the tactic becomes B_Leave and no attack starts, so the AI's movement switch turns
		// the enemy away.
		float RangeMin = 0;			                    //次攻撃最小値
		bool flagSet = false;			                    //セットできるか

		//最大攻撃の範囲を取る
		if (indexNextAttck == (int)EnAtkInd.JumpAtk)        //ジャンプ突進
		{
			RangeMax = EA_01.RangeMax;
			TimerForSet = EA_01.TimeAll;
		}
		else
			if (indexNextAttck == (int)EnAtkInd.Jump)       //ジャンプ
		{
			// The plain jump accepts a target up to five map widths away.
			RangeMax = World.SIZE_1MAP * 5;   //画面内どこでもジャンプはできるようにする
			TimerForSet = TIME_ATK_JUMP;
		}
		else
			if (indexNextAttck == (int)EnAtkInd.Shot)	    //射撃
		{
			RangeMax = EA_02.RangeMax;
			RangeMin = EA_02.RangeMin;
			TimerForSet = EA_02.TimeAll;
		}
		else
			if (indexNextAttck == (int)EnAtkInd.Shotgun)    //ショットガン
		{
			RangeMax = EA_03.RangeMax;
			TimerForSet = EA_03.TimeAll;
		}
		else
		{
			/// //////////////////////////
			// エラー

			return false;
		}

		//距離が最小より近いか（距離が近すぎないか）
		if (objPLSeek.CheckPlayerFind(RangeMin))
		{
			//戦術で離脱するように選択されていないなら
			if (GetTactics() != EnemyBase.EnTactics.B_Leave)
				SetTactics(EnemyBase.EnTactics.B_Leave);	//撤退に変更	
		}
		else
		{
			//攻撃可能な距離にあるか
			if (objPLSeek.CheckPlayerFind(RangeMax))
				flagSet = true;
		}

		//攻撃できるなら
		if( flagSet )
		{
			// Same start order as the other enemies: reset the combo correction, set Attck, then
			// load TimerAct with the total time so the AI pauses until it ends.
			objWAtk.WoakAtkPre();							//攻撃前処理（コンボ補正をリセットする）
			enemyCtrl.SetState( BasePECtrl.States.Attck );	//攻撃状態にする
			AiMove = EnemyBase.EnMove.wait;					//待機
			TimerAct = TimerForSet;							//タイマセット

			flagSetRun = true;                              //モーションセット
		}


		return( flagSet );
}

	// ---------------------
	// 終了
	void EndAct()
	{
	}

	// ---------------------
	//攻撃情報の登録
	void SetAtkInfo()
	{
		// Runs first so the gain settings are filled before the spread's actions are built.
		SetPictInfo();

		/// /////////////////////////////
		// 攻撃情報

		ObjWAtk.AtkInfo Atk;

		//攻撃は発動タイミングと使用者の情報を記録した構造体
		//攻撃の流れは　移動→攻撃前硬直→攻撃

		// 攻撃１情報 ***************************
		Atk = new ObjWAtk.AtkInfo();
		// Jump charge: jump move (4, 15), wind-up wait, spawn efcSik01 at the body, keep 1.5
		// seconds of damage time, then recover.
		Atk.ListAction.Add(new ObjWAtk.AtkAction(new Vector2(4f, 15f), ObjWAtk.Kinds.move));	//移動(jump)

		Atk.ListAction.Add(new ObjWAtk.AtkAction(EA_01.TimeSetEfc));			//攻撃前硬直
		Atk.ListAction.Add(new ObjWAtk.AtkAction(efcSik01, Vector2.zero, EA_01.FEfcInfo));		//攻撃（エフェクト生成）
		Atk.ListAction.Add( new ObjWAtk.AtkAction( 1.5f ) );                        //ダメージ持続時間
		Atk.ListAction.Add(new ObjWAtk.AtkAction(EA_01.TimeRest));				//リセット前硬直 

		objWAtk.ListAtkInfo.Add(Atk);
		// **************************************

		// 攻撃２情報 ***************************
		Atk = new ObjWAtk.AtkInfo();
		// Plain jump: a wider move (9, 15) followed only by TIME_ATK_JUMP, with no effect.
		Atk.ListAction.Add(new ObjWAtk.AtkAction(new Vector2(9f, 15f), ObjWAtk.Kinds.move));	//移動(jump)

		Atk.ListAction.Add(new ObjWAtk.AtkAction(TIME_ATK_JUMP));				//攻撃（エフェクト生成なし）

		objWAtk.ListAtkInfo.Add(Atk);
		// **************************************

		// 攻撃３情報 ***************************
		Atk = new ObjWAtk.AtkInfo();
		Atk.ListAction.Add(new ObjWAtk.AtkAction(EA_02.AnmAtkInt));			//アニメ開始間隔

		// A zero move vector, listed as holding the body briefly before firing.
		Atk.ListAction.Add(new ObjWAtk.AtkAction(Vector2.zero, ObjWAtk.Kinds.move));    //自分を少し止める

		Atk.ListAction.Add(new ObjWAtk.AtkAction(EA_02.TimeSetEfc));			//エフェクトを設置するまでインターバル

		for (int iCnt = 0; iCnt < 3; iCnt++)
		{
			// Each of three shots spawns efcRed with an extra (6, 0) vector, plays seShot and
			// waits 0.2, for 0.6 seconds of waits in total.
			Atk.ListAction.Add(new ObjWAtk.AtkAction(efcRed, Vector2.zero, EA_02.FEfcInfo, new Vector2(6f, 0)));		//攻撃出口設定
			Atk.ListAction.Add(new ObjWAtk.AtkAction(seShot));									//ショットSE
			Atk.ListAction.Add(new ObjWAtk.AtkAction(0.2f));									//射撃間インターバル
		}

		// Subtracts the 0.6 seconds already spent between shots.
		Atk.ListAction.Add(new ObjWAtk.AtkAction(EA_02.TimeAftEfc - 0.6f));	//エフェクトを設置するまでインターバルもう一度
		Atk.ListAction.Add(new ObjWAtk.AtkAction(EA_02.TimeRest));			//リセット前硬直 
		objWAtk.ListAtkInfo.Add(Atk);
		// **************************************

		// 攻撃４情報 ***************************
		Atk = new ObjWAtk.AtkInfo();

		Atk.ListAction.Add(new ObjWAtk.AtkAction(EA_03.AnmAtkInt));			//アニメ開始間隔


		Atk.ListAction.Add(new ObjWAtk.AtkAction(TIME_PICT_SHOTGUN));		//ショットガン攻撃補正

		Atk.ListAction.Add(new ObjWAtk.AtkAction(efcGain01R, PI_GAIN01_H));		//ゲイン効果(前右)
		Atk.ListAction.Add(new ObjWAtk.AtkAction(0.15f));							//エフェクト表示瞬間にゲイン効果を一時的にとめる
		Atk.ListAction.Add(new ObjWAtk.AtkAction(efcGain01R, PI_GAIN01_V));		//ゲイン効果(前上)

		// Subtracts the 0.1 and 0.15 already waited, so the spread fires TimeSetEfc after the
		// animation wait.
		Atk.ListAction.Add(new ObjWAtk.AtkAction(EA_03.TimeSetEfc - TIME_PICT_SHOTGUN - 0.15f));        //前硬直
																								//8方向に攻撃を出す
		for (int iCnt = 0; iCnt < 360; iCnt += 45)
		{
			// Angles 0, 45, up to 315 give eight directions. Each is scaled by 8 into the bullet's
			// vector.
			Vector2 shpos = GetPosRound(iCnt);
			Atk.ListAction.Add(new ObjWAtk.AtkAction(efcRed, Vector2.zero, EA_03.FEfcInfo, new Vector2(8 * shpos.x, 8 * shpos.y)));		//攻撃エフェクト生成
		}

		// One sound plays after all eight bullets are queued.
		Atk.ListAction.Add(new ObjWAtk.AtkAction(seShot));			//ショットガンSE

		Atk.ListAction.Add(new ObjWAtk.AtkAction(EA_03.TimeAftEfc + EA_03.TimeRest));	//硬直

		objWAtk.ListAtkInfo.Add(Atk);
		// **************************************
	}

	//---------------------
	//指定角度の方向ベクトルを返す
	public static Vector2 GetPosRound(int angle)
	{
		//角度は0～360
		if (angle < 0)
		{
			// Negative angles are clamped to 0, not wrapped, so -45 becomes 0.
			angle = 0;
		}

		// Subtracts the table length until the index is inside the table, so an angle equal to the
		// length maps to entry 0.
		while (angle >= World.NUM_TABLE_ROUND)
		{
			angle -= World.NUM_TABLE_ROUND;
		}

		// Copies the table entry's x and y into a new vector.
		return (new Vector2(
			World.TableRound[angle].x,
			World.TableRound[angle].y));
	}

	/// <summary>
	/// Filled by SetPictInfo at the start of SetAtkInfo and used by the spread's two gain actions.
	/// </summary>
	PictData.PictInfo PI_GAIN01_H = new PictData.PictInfo();
	PictData.PictInfo PI_GAIN01_V = new PictData.PictInfo();

	//--------------
	//表示情報初期化
	void SetPictInfo()
	{                                   //[S]           寿命[S] ゲイン[S]     一次上昇表示[S]  二次上昇表示[E]
		// Same values as Pen04's gain settings except for the 0.36 vertical position.
		PI_GAIN01_H.Init(new Vector2(0, 0.36f), -20f, 0.3f, true);
		PI_GAIN01_V.Init(new Vector2(0, 0.36f), 70f, 0.3f, true);
	}
}
