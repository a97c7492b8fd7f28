/*
 * Drives one enemy type on top of EnemyBase. Start builds the find and search settings, sets HP
 * with EnemyCtrl, sets up the charge component and registers two swing attacks. Each frame where
 * UpdateEx returns true, Update branches on the EnemyCtrl state. In Normal, an AI routine picked
 * by character type chooses tactics, the next attack index or a charge. In Attack, it waits for
 * WorkAttck. In Charge, it watches cancel conditions until ObjWDogCrg reports the charge finished,
 * then returns to Normal and reruns the AI with afterCrg true, which blocks every SetCrg call.
 * Separately, a low-rate cycle damps the Rigidbody2D velocity every frame.
 */
using UnityEngine;

// ----------------------------------------------
// 敵の制御
// ----------------------------------------------
public class Obk02Ctrl : EnemyBase
{
	// #################################################
	// ####### 変数
	// #################################################
	// HPと警告時間
	static readonly float MAX_HP       = 35f;			// 最大HP
	/// <summary>
	/// Passed to enemyCtrl.Init together with MAX_HP.
	/// </summary>
	static readonly float TIME_WARNING = 5f;			// 警告時間

	// 攻撃1
	static readonly float TIME_ANM_DMG = 0.267f;		// ダメージアニメーション停止時間

	// 攻撃向き変更
	static readonly float TIME_RSV_CCL_S    = 0.08f;	// 急転換時間
	/// <summary>
	/// SetCrg loads these into TimerCcl for BACK_S and BACK_L charges. Update counts TimerCcl down
	/// and raises flagCcl at zero, so a backward charge is cut after 0.08 s or 0.15 s.
	/// </summary>
	static readonly float TIME_RSV_CCL_L    = 0.15f;	// 遅転換時間

	// 突進
	static readonly float SPEED_IV_CRG = 20f;			// 突進を受けている時の無敵速度

	// 通常時走り
	static readonly float FORCE_RUN     = 95f;			// 走りの力
	/// <summary>
	/// FORCE_RUN and SPEED_MAX_RUN are only handed to the base class through BasicInfo in Start.
	/// </summary>
	static readonly float SPEED_MAX_RUN = 2.5f;			// 走りの最高速度
	/// <summary>
	/// Also added to the player's y in CheckSetAtk, so the vertical attack band is measured from
	/// 0.5 above the player.
	/// </summary>
	static readonly float OFFSET_YPL    = 0.5f;			// プレイヤーにどこまで近づくか

	// 演出
	static readonly float VEL_PAR_MOVELOAD = 0.95f;

	// 攻撃用XY
	static readonly float DISY_MAX_USE_ATK = 1.6f;		// この位置までの上下なら攻撃使用
	/// <summary>
	/// With OFFSET_YPL at 0.5, an attack may start only when the enemy's y is between playerY - 0.2
	/// and playerY + 2.1, inclusive.
	/// </summary>
	static readonly float DISY_MIN_USE_ATK = -0.7f;		// この位置までの上下なら攻撃使用

	// 上制限
	static readonly float POSY_MAX = 5.2f;				// 上の座標これ以上はいけない
	/// <summary>
	/// Applied only in the Normal state by CheckPosOverY. Above y 5.2, vertical velocity is
	/// replaced by -4 on each such frame.
	/// </summary>
	static readonly float SPEED_POSY_MAX_V = 4f;		// 上の座標を超えたときのマイナス速度

	// 攻撃情報
	enum EnAtkInd { SwingJ, Swing };

	/// <summary>
	/// The two definitions differ only in the fifth argument (1.2 vs 2.1). CheckSetAtk takes
	/// Swing's range and time from EA_01 and SwingJ's from EA_02, and the AI selectors use
	/// EA_02.RangeMax as their near/far boundary.
	/// </summary>
	static readonly ElemAtk
	   EA_01 = new ElemAtk(
          0,		// 使用するアニメーション
          0.717f,	// 攻撃時間
          0.35f,	// ヒットボックス無効時間
          0.6f,		// 次の行動に移るまでの時間
          1.2f,		// 使用範囲距離(攻撃開始位置から)
          0f,		// 使用hitbox範囲距離(主体の中心から)
          new EfcData.EfcInfo(EfcData.attribute.blow, ObjShake.Impacts.mid,
                              new Vector2(4f, 0f), 22f, EfcData.StopPwrs.light, true)
		  ),
	   EA_02 = new ElemAtk(
          0,		// 使用するアニメーション
          0.717f,	// 攻撃時間
          0.35f,	// ヒットボックス無効時間
          0.6f,		// 次の行動に移るまでの時間
          2.1f,		// 使用範囲距離(攻撃開始位置から)
          0f,		// 使用hitbox範囲距離(主体の中心から)
          new EfcData.EfcInfo(EfcData.attribute.blow, ObjShake.Impacts.mid,
                              new Vector2(4f, 0f), 22f, EfcData.StopPwrs.light, true)
		  );

	// 必要外部情報
	public GameObject efcObk02;			// 攻撃エフェクトオブジェクト
	/// <summary>
	/// SetCrg instantiates this under the enemy's parent at the start of every charge, initialised
	/// with PI_ZAN and the current facing.
	/// </summary>
	public GameObject pictZan;			// 突進の残像オブジェクト

	// ゲーム内で使う情報
	Rigidbody2D rigid2D;				// Rigid制御

	// 攻撃・突進情報
	ObjWDogCrg objWDogCrg;				// 攻撃情報

	// AI用
	bool  flagCcl;						// 強制停止中か
	/// <summary>
	/// Set only for AROUND charges. While it is set, the charge is cancelled once the player is
	/// neither found nor within 1.5.
	/// </summary>
	bool  flagCrgPLSeek;				// 突進時にプレイヤーへ向くか
	/// <summary>
	/// Counts only while above zero, so NORMAL and AROUND charges, which leave it at or below zero,
	/// get no time limit.
	/// </summary>
	float TimerCcl;						// 突進の強制停止用タイマー
	/// <summary>
	/// The attack selectors run only while this is at or below zero. CheckAI decrements it, so it
	/// only runs down on frames where the AI runs. Starting an attack or a charge zeroes it.
	/// </summary>
	float TimerResetNext;				// 次の攻撃選択

	// 方向向き制御用
	float timerCycle;					// フレーム管理用タイマー
	/// <summary>
	/// Starts true so the first frame already damps velocity; after that only CheckCycle raises it.
	/// </summary>
	bool  flagCycle = true;				// フレーム処理実行フラグ

	// 演出情報
	private PictData.PictInfo PI_ZAN = new PictData.PictInfo();	// 残像の情報

	// ===============================================
	// 処理　開始
	// ===============================================
	private void Start()
	{
		// Fetched first because its ChType decides below whether search info is built.
		enemyCtrl = GetComponent<EnemyCtrl>();
		// 親クラスの初期化
		EnemyBase.BasicInfo basicInfo = new BasicInfo(
			TIME_ANM_DMG,   // ダメージアニメーションを停止する時間
			FORCE_RUN, SPEED_MAX_RUN, OFFSET_YPL,

			new EnemyBase.FindInfo         // プレイヤー発見情報
			   (5.8f,					// プレイヤー発見距離（半径）
				3.8f,					// プレイヤー捜索距離（半径）
				World.SIZE_1MAP, World.SIZE_1MAP)// プレイヤー捜索範囲・放棄範囲
		);
		// Stays null for every type except NAT, so only NAT gets search settings.
		EnemyBase.SearchInfo bInfo = null;

		// 敵ステート初期化
		if (enemyCtrl.ChType == EnEnm.ChTypes.NAT)
		{
			bInfo = new EnemyBase.SearchInfo
				   (0.9f,
					0.8f
			);
		}

		// The base class receives the find settings, and for NAT the search settings, before the
		// components below are set up.
		Init(basicInfo, bInfo);

		rigid2D = GetComponent<Rigidbody2D>();
		objWDogCrg = GetComponent<ObjWDogCrg>();

		// 体力、警告時間、PowUpエフェクト
		enemyCtrl.Init(EnemyCtrl.Types.Normal, MAX_HP, TIME_WARNING, null);
		objWDogCrg.Init();
		// Sets up the charge component; SPEED_IV_CRG is its speed while being charged into.
		objWDogCrg.SetElement(0.383f, 0.267f, SPEED_IV_CRG);

		// 攻撃初期化
		objWAtk.Init();
		// Runs after objWAtk.Init so the two attack entries are added to the freshly initialised
		// component.
		SetAtkInfo();
	}

	// ===============================================
	// 処理　本処理（更新前）
	// ===============================================
	private void Update()
	{
		// The AI and state handling run only when the shared base update reports true; CheckCycle
		// below runs every frame regardless.
		if (UpdateEx())            // 親で状態を受け取るための共通処理
		{
			// ---------------------------------------
			// AI攻撃選択
			// ---------------------------------------
			if (enemyCtrl.State == BasePECtrl.States.Normal && TimerAct <= 0f)
			{
				// false allows the selectors to start charges; only EndAct passes true.
				CheckAI(false);
			}

			// ---------------------------------------
			// 処理
			// ---------------------------------------
			// 処理（通常・その他コース）
			if (enemyCtrl.State == BasePECtrl.States.Normal)
			{
				WorkNormal();
				// The height cap is enforced only in Normal, so attacks and charges can exceed
				// POSY_MAX.
				CheckPosOverY();
			}
			// 処理　攻撃状態
			else if (enemyCtrl.State == BasePECtrl.States.Attck)
			{
				if (WorkAttck())
				{
					// EndAct has no branch for Attck, so this call does nothing in the shown code.
					EndAct(BasePECtrl.States.Attck);
				}
			}
			// 処理　突進状態
			else if (enemyCtrl.State == BasePECtrl.States.Charge)
			{
				// 中止物の発見・時間経過による停止
				if (!flagCcl)
				{
					// Only AROUND charges set flagCrgPLSeek. Such a charge stops when the player
					// is lost and outside a 1.5 range.
					if (flagCrgPLSeek && !objPLSeek.CheckPlayerFind() && !objPLSeek.CheckInRange(1.5f))
					{
						flagCcl = true;
					}

					// A non-positive timer means no time limit for this charge.
					if (TimerCcl > 0f)
					{
						TimerCcl -= Time.deltaTime;
						if (TimerCcl <= 0)
						{
							flagCcl = true;
						}
					}
				}

				// 行動の終了
				if (objWDogCrg.WorkCrg(false, flagCcl))
				{
					// The state is set back to Normal before EndAct, so the CheckAI(true) it
					// triggers can start an attack and set AiMove right away; the flags are
					// cleared afterwards for the next charge.
					enemyCtrl.SetState(BasePECtrl.States.Normal);
					EndAct(BasePECtrl.States.Charge);
					flagCcl = false;
					flagCrgPLSeek = false;
				}
			}
		}


		// ---------------------------------------
		// 各フレーム終わりごとに判定するもの
		// ---------------------------------------
		CheckCycle();
		if (flagCycle)
		{
			// Damping runs once per World.TIME_LOW_FPS interval rather than once per frame, so its
			// strength does not depend on frame rate.
			flagCycle = false;

			// 移動の減衰
			SetMoveLoad();

		}

	}

	// ===============================================
	// 処理　移動の減衰
	// ===============================================
	private void SetMoveLoad()
	{
		// 全方向共通
		float x = rigid2D.velocity.x * VEL_PAR_MOVELOAD;
		// Example: velocity (4, -2) becomes (3.8, -1.9); repeated cycles decay it geometrically.
		float y = rigid2D.velocity.y * VEL_PAR_MOVELOAD;

		rigid2D.velocity = new Vector2(x, y);
	}

	// ===============================================
	// 処理　AI制御
	// ===============================================
	private void CheckAI(bool afterCrg)
	{
		// 牛
		if (enemyCtrl.ChType == EnEnm.ChTypes.COW)
		{
			// Types other than COW and SCM, including NAT, fall to AINat.
			AICow(afterCrg);
		}
		// 野菜
		else if (enemyCtrl.ChType == EnEnm.ChTypes.SCM)
		{
			AIScm(afterCrg);
		}
		// ナチュラル
		else
		{
			AINat(afterCrg);
		}

		// The decrement comes after selection, so a value set this frame already loses one
		// deltaTime.
		if (TimerResetNext > 0)
		{
			TimerResetNext -= Time.deltaTime;
		}
	}

	// ナチュラル
	private void AINat(bool afterCrg)
	{
		//  探索状態が変わったらまっすぐ戻る
		if (Situation == EnemyBase.Situations.Find)
		{
			// 見つけた選択肢
			SetTactics(EnemyBase.EnTactics.B_Active);

		}
		else if (Situation == EnemyBase.Situations.Lost)
		{
			// The S_RTB check keeps the return from being reserved again on every frame. COW
			// passes 0.2 where the other types pass 1.
			if (GetTactics() != EnemyBase.EnTactics.S_RTB)
			{
				// 最後に見つけた位置へ行く
				ReserveRTB(1f);
			}
		}

		// プレイヤーを見つけた状態
		if (enemyCtrl.FlagFindPL)
		{
			// 攻撃選択
			if (TimerResetNext <= 0)
			{
				// The selector sets indexNextAttck, tactics or a charge; CheckSetAtk then tries
				// the chosen attack in the same call.
				AIAtkSelectNat(afterCrg);
			}

			// ---------------------------------------
			// 攻撃発動
			// ---------------------------------------
			if (CheckSetAtk())
			{
				// Zeroing forces a fresh selection the next time the AI runs after this attack.
				TimerResetNext = 0;
				return;
			}

			// ---------------------------------------
			// 処理
			// ---------------------------------------
			if (enemyCtrl.State == BasePECtrl.States.Normal)
			{
				// 向きセット
				objPLSeek.OrientedPlayer();

				// 積極的
				if (GetTactics() == EnemyBase.EnTactics.B_Active)
				{
					// Only B_Active walks toward the player; every other tactic waits in place.
					AiMove = EnemyBase.EnMove.move;
				}
				// その他
				else
				{
					AiMove = EnemyBase.EnMove.wait;
				}
			}
		}
	}
	// 牛
	private void AICow(bool afterCrg)
	{
		//  探索状態が変わったらまっすぐ戻る
		if (Situation == EnemyBase.Situations.Find)
		{
			// 見つけた選択肢
			SetTactics(EnemyBase.EnTactics.B_Leave);

		}
		else if (Situation == EnemyBase.Situations.Lost)
		{
			if (GetTactics() != EnemyBase.EnTactics.S_RTB)
			{
				// 最後に見つけた位置へ行く
				ReserveRTB(0.2f);
			}
		}

		// プレイヤーを見つけた状態
		if (enemyCtrl.FlagFindPL)
		{
			// 攻撃選択
			if (TimerResetNext <= 0)
			{
				AIAtkSelectCow(afterCrg);
			}

			// ---------------------------------------
			// 攻撃発動
			// ---------------------------------------
			if (CheckSetAtk())
			{
				TimerResetNext = 0;
				return;
			}

			// ---------------------------------------
			// 処理
			// ---------------------------------------
			if (enemyCtrl.State == BasePECtrl.States.Normal)
			{
				// 離れる
				if (GetTactics() == EnemyBase.EnTactics.B_Leave)
				{
					// 向きセット（逆）
					objPLSeek.OrientedPlayerRe();

					// Faces away from the player and walks off; returns early so the
					// forward-facing steps below are skipped.
					AiMove = EnemyBase.EnMove.move;
					return;
				}

				// 向きセット
				objPLSeek.OrientedPlayer();

				// 積極的
				if (GetTactics() == EnemyBase.EnTactics.B_Active)
				{
					AiMove = EnemyBase.EnMove.move;
				}
				// 離れる
				else if (GetTactics() == EnemyBase.EnTactics.B_Leave)
				{
					// 向きセット（逆）
					objPLSeek.OrientedPlayerRe();

					AiMove = EnemyBase.EnMove.move;
				}
				// その他
				else
				{
					AiMove = EnemyBase.EnMove.wait;
				}
			}
		}
	}
	// 野菜
	private void AIScm(bool afterCrg)
	{
		//  探索状態が変わったらまっすぐ戻る
		if (Situation == EnemyBase.Situations.Find)
		{
			// 見つけた選択肢
			SetTactics(EnemyBase.EnTactics.S_Wait);

		}
		else if (Situation == EnemyBase.Situations.Lost)
		{
			if (GetTactics() != EnemyBase.EnTactics.S_RTB)
			{
				// 最後に見つけた位置へ行く
				ReserveRTB(1f);
			}
		}

		// プレイヤーを見つけた状態
		if (enemyCtrl.FlagFindPL)
		{
			// 攻撃選択
			if (TimerResetNext <= 0)
			{
				AIAtkSelectScm(afterCrg);
			}

			// ---------------------------------------
			// 攻撃発動
			// ---------------------------------------
			if (CheckSetAtk())
			{
				TimerResetNext = 0;
				return;
			}

			// ---------------------------------------
			// 処理
			// ---------------------------------------
			if (enemyCtrl.State == BasePECtrl.States.Normal)
			{
				// 離れる
				if (GetTactics() == EnemyBase.EnTactics.B_Leave)
				{
					// 向きセット（逆）
					objPLSeek.OrientedPlayerRe();

					AiMove = EnemyBase.EnMove.move;
					return;
				}

				// 向きセット
				objPLSeek.OrientedPlayer();

				// 積極的
				if (GetTactics() == EnemyBase.EnTactics.B_Active)
				{
					AiMove = EnemyBase.EnMove.move;
				}
				// 離れる
				else if (GetTactics() == EnemyBase.EnTactics.B_Leave)
				{
					// 向きセット（逆）
					objPLSeek.OrientedPlayerRe();

					AiMove = EnemyBase.EnMove.move;
				}
				// その他
				else
				{
					AiMove = EnemyBase.EnMove.wait;
				}
			}
		}
	}


	// 状態（forAI）
	bool CheckPLBack()
	{
		// Returns true when the player is found without contact. In Normal it also faces the
		// player and moves only when farther than 2.
		bool ret = false;
		// プレイヤー発見かつ衝突がない
		if (objPLSeek.CheckPlayerFind() &&
			!objPLSeek.CheckPlayerMeet())
		{

			// 向きセット
			if (enemyCtrl.State == BasePECtrl.States.Normal)
			{
				// 向きセット
				objPLSeek.OrientedPlayer();

				if (objPLSeek.Distance > 2)
				{
					AiMove = EnemyBase.EnMove.move;
				}
				else
				{
					AiMove = EnemyBase.EnMove.wait;
				}

			}
			ret = true;
		}

		return ret;

	}

	// 攻撃選択
	private void AIAtkSelectNat(bool afterCrg)
	{
		bool selChargeFix = false;
		// Example: cnt 25 while farther than EA_02's range chooses the 30% charge branch.
		float setTime = Random.Range(0.9f, 2.5f);
		int cnt = Random.Range(0, 100);

		if (objPLSeek.Distance > EA_02.RangeMax)
		{
			// どうやって詰める？
			// 30%で突進
			if (cnt < 30)
			{
				// A NORMAL charge is skipped after a charge or when CheckCTW holds. B_Active is
				// set either way, and the attack index below is then chosen instead.
				if (!afterCrg && !objPLSeek.CheckCTW(transform.position.x))
				{
					SetCrg(EnTypeCrg.NORMAL);
					selChargeFix = true;
				}
				SetTactics(EnemyBase.EnTactics.B_Active);
			}
			// 20%で待機
			else if (cnt < 50)
			{
				if (GetTactics() == EnemyBase.EnTactics.B_Active)
				{
					SetTactics(EnemyBase.EnTactics.B_Passive);
					// Switching from Active to Passive uses a fixed 0.7 s pause instead of the
					// random 0.9–2.5 s.
					setTime = 0.7f;
				}
				else
				{
					SetTactics(EnemyBase.EnTactics.B_Active);
				}
			}
			else
			{
				SetTactics(EnemyBase.EnTactics.B_Active);
			}

			if (!selChargeFix)
			{
				cnt = Random.Range(0, 100);
				// 20%
				if (cnt < 20)
				{
					indexNextAttck = (int)EnAtkInd.SwingJ;
				}
				// その他
				else
				{
					indexNextAttck = (int)EnAtkInd.Swing;
				}

				// Only the non-charge path arms the timer; a charge leaves it at zero from SetCrg.
				TimerResetNext = setTime;
			}
		}
		// ぶつかったら引く
		else
		{
			// 10%で突進
			if (cnt < 10)
			{
				// The 10% back charge depends on CheckOOO; otherwise it falls through to a swing.
				if (!afterCrg && !objPLSeek.CheckOOO(transform.position.x))
				{
					SetCrg(EnTypeCrg.BACK_S);
					selChargeFix = true;
				}
				SetTactics(EnemyBase.EnTactics.B_Active);
			}
			// 20%で戦略突進
			else if (cnt < 30)
			{
				if (!afterCrg)
				{
					SetCrg(EnTypeCrg.AROUND);
					selChargeFix = true;
				}
			}
			// 引かないようにする
			SetTactics(EnemyBase.EnTactics.B_Active);

			// その他で攻撃
			if (!selChargeFix)
			{
				cnt = Random.Range(0, 100);
				// 80%
				if (cnt < 80)
				{
					indexNextAttck = (int)EnAtkInd.SwingJ;
				}
				// その他
				else
				{
					indexNextAttck = (int)EnAtkInd.Swing;
				}

				TimerResetNext = setTime;
			}
		}
	}
	// 牛
	private void AIAtkSelectCow(bool afterCrg)
	{
		bool selChargeFix = false;
		// COW reselects faster, after 0.8–1.6 s.
		float setTime = Random.Range(0.8f, 1.6f);
		int cnt = Random.Range(0, 100);

		// 見つかったら向こうから来ると思って引く
		if (objPLSeek.Distance > EA_02.RangeMax)
		{
			// 80%で引く
			if (cnt < 80)
			{
				SetTactics(EnemyBase.EnTactics.B_Leave);
			}
			// 10%で待機
			else if (cnt < 90)
			{
				// The last 10% (cnt 90–99) leaves the current tactic unchanged.
				SetTactics(EnemyBase.EnTactics.S_Wait);
			}

			// その他確定
			if (!selChargeFix)
			{
				indexNextAttck = (int)EnAtkInd.Swing;
				TimerResetNext = setTime;
			}
		}
		// 追い払おうとしてくるので攻撃もしくは引く
		else
		{
			// 積極的突進
			if (cnt < 20)
			{
				if (!afterCrg && !objPLSeek.CheckOOO(transform.position.x))
				{
					// BACK_L is tried first. If CheckOOO blocks it, NORMAL is tried under
					// CheckCTW.
					SetCrg(EnTypeCrg.BACK_L);
					selChargeFix = true;
				}
				else if (!afterCrg && !objPLSeek.CheckCTW(transform.position.x))
				{
					SetCrg(EnTypeCrg.NORMAL);
					selChargeFix = true;
				}

				SetTactics(EnemyBase.EnTactics.B_Leave);
			}
			// 戦略突進
			else if (cnt < 30)
			{
				if (!afterCrg && !objPLSeek.CheckCTW(transform.position.x))
				{
					SetCrg(EnTypeCrg.AROUND);
					selChargeFix = true;
				}
				SetTactics(EnemyBase.EnTactics.B_Leave);
			}
			// 引く
			else if (cnt < 70)
			{
				SetTactics(EnemyBase.EnTactics.B_Leave);
			}

			// その他確定
			if (!selChargeFix)
			{
				cnt = Random.Range(0, 100);
				// 10%
				if (cnt < 10)
				{
					indexNextAttck = (int)EnAtkInd.SwingJ;
				}
				// その他
				else
				{
					indexNextAttck = (int)EnAtkInd.Swing;
				}

				TimerResetNext = setTime;
			}
		}
	}
	// 野菜
	private void AIAtkSelectScm(bool afterCrg)
	{
		bool selChargeFix = false;
		float setTime = Random.Range(0.9f, 2.5f);
		int cnt = Random.Range(0, 100);

		// 遠ざかると待機
		if (objPLSeek.Distance > 3.5)
		{
			// 離れきったら行こうとしてしまうので止める
			SetTactics(EnemyBase.EnTactics.S_Wait);
			// その他確定
			indexNextAttck = (int)EnAtkInd.Swing;
			// The method returns before TimerResetNext is set, so this value is not used and
			// selection repeats on the next AI call.
			setTime = 0.7f;

			return;
		}
		// 見つけたら追うか不規則
		else if (objPLSeek.Distance > EA_02.RangeMax)
		{
			// 逃げない
			// 50%
			if (cnt < 50)
			{
				if (GetTactics() == EnemyBase.EnTactics.B_Active)
				{
					SetTactics(EnemyBase.EnTactics.S_Wait);
					setTime = Random.Range(0.5f, 1.2f);
				}
				else
				{
					SetTactics(EnemyBase.EnTactics.B_Active);
				}
			}

			// その他
			else
			{
				SetTactics(EnemyBase.EnTactics.B_Active);
			}

			if (!selChargeFix)
			{
				cnt = Random.Range(0, 100);
				// 30%
				if (cnt < 30)
				{
					indexNextAttck = (int)EnAtkInd.SwingJ;
				}
				// その他
				else
				{
					indexNextAttck = (int)EnAtkInd.Swing;
				}

				TimerResetNext = setTime;
			}
		}
		// 追い払おうとするので知らないふりをして隠れる
		else
		{
			// 10%で引かずに隠れる
			if (cnt < 10)
			{
				if (!afterCrg)
				{
					SetCrg(EnTypeCrg.AROUND);
					selChargeFix = true;
				}
				SetTactics(EnemyBase.EnTactics.B_Active);
			}
			// 引いて隠れる
			else if (cnt < 40)
			{
				SetTactics(EnemyBase.EnTactics.S_Wait);
				// The remaining 60% (cnt 40–99) keeps the current tactic and only picks an attack.
				setTime = Random.Range(0.4f, 1.1f);
			}

			if (!selChargeFix)
			{
				cnt = Random.Range(0, 100);

				if (cnt < 50)
				{
					indexNextAttck = (int)EnAtkInd.SwingJ;
				}
				// その他
				else
				{
					indexNextAttck = (int)EnAtkInd.Swing;
				}

				TimerResetNext = setTime;
			}
		}
	}

	// --------------------------------------------
	// アクションの終了
	// --------------------------------------------
	private void EndAct(BasePECtrl.States actSt)
	{

		// 突進の戻り
		if (actSt == BasePECtrl.States.Charge)
		{
			// プレイヤーが見えていないなら180反転させる
			if (!objPLSeek.CheckPlayerFind())
			{
				objData.SetTurn();
			}

			CheckAI(true);
		}
	}

	// 攻撃の発動
	bool CheckSetAtk()
	{
		float dis = 0;
		float time = 0;
		bool forceSet = false;

		if (indexNextAttck == (int)EnAtkInd.Swing)
		{
			dis = EA_01.RangeMax;
			time = EA_01.TimeAll;
		}
		else if (indexNextAttck == (int)EnAtkInd.SwingJ)
		{
			dis = EA_02.RangeMax;
			time = EA_02.TimeAll;
		}
		else
		{
			// With no valid index, no attack can start.
			return (false);
		}

		if (objPLSeek.CheckPlayerFind(dis))
		{
			// The attack is allowed only when the player is found within the chosen attack's
			// range.
			forceSet = true;
		}

		// 上下の位置が攻撃範囲内か確認する
		if (forceSet)
		{
			// Example: player at y 1.0 gives 1.5, so the enemy's y must lie in 0.8..3.1.
			float bPLposY = objPLSeek.GetPLPos().y + OFFSET_YPL;
			// 上下が離れていたら攻撃をやめる
			if (transform.position.y > bPLposY + DISY_MAX_USE_ATK ||
			   transform.position.y < bPLposY + DISY_MIN_USE_ATK)
			{
				forceSet = false;
			}
			else
			{
				// 構え
				objWAtk.WoakAtkPre();

				// ステートを攻撃に変更
				enemyCtrl.SetState(BasePECtrl.States.Attck);
				// 攻撃を開始したら停止
				AiMove = EnemyBase.EnMove.wait;
				// 攻撃時間
				TimerAct = time;
				// 移動方向をリセット
				flagSetRun = true;

			}
		}
		return (forceSet);

	}

	// 突進の発動
	void SetCrg(EnTypeCrg type)
	{
		// 近距離（プレイヤーに向かう前の引き）
		if (type == EnTypeCrg.AROUND)
		{
			// プレイヤー発見していないなら180反転させる
			if (!objPLSeek.CheckPlayerFind())
			{
				// AROUND turns away only when the player is not visible; the BACK types below turn
				// when the player is visible.
				objData.SetTurn();
			}
			flagCrgPLSeek = true;
		}
		// 遠距離（引き・短）
		else if (type == EnTypeCrg.BACK_S)
		{
			// プレイヤーが見えているなら180反転させる
			if (objPLSeek.CheckPlayerFind())
			{
				objData.SetTurn();
			}
			TimerCcl = TIME_RSV_CCL_S;
		}
		// 遠距離（引き・長）
		else if (type == EnTypeCrg.BACK_L)
		{
			// プレイヤーが見えているなら180反転させる
			if (objPLSeek.CheckPlayerFind())
			{
				objData.SetTurn();
			}

			TimerCcl = TIME_RSV_CCL_L;
		}
		// 引くだけなら反転しない
		else if (type == EnTypeCrg.NO_CRG)
		{
			// Returns before any after-image is spawned or the state changes.
			TimerResetNext = 0;
			return;
		}

		// 残像初期化
		PI_ZAN.SetOffsetInit(transform.position);

		// 生成
		GameObject instancePict = Instantiate(pictZan, transform.parent);
		// The after-image is created under the enemy's parent, so it stays in place instead of
		// moving with the enemy.
		instancePict.GetComponent<PictData>().Init(PI_ZAN, objData.FlagLeft);

		// ステートを突進に変更
		enemyCtrl.SetState(BasePECtrl.States.Charge);
		// The charge state is entered last; from the next frame Update's Charge branch drives it.
		TimerResetNext = 0;
	}

	// 攻撃情報セット
	void SetAtkInfo()
	{
		// 表示関連
		SetPictInfo();

		// 種類１
		ObjWAtk.AtkInfo attack = new ObjWAtk.AtkInfo();

		// Each entry is four steps: animation, delay before the effect, effect spawn offset 0.1 in
		// x, then the remaining after-effect time plus rest.
		attack.ListAction.Add(new ObjWAtk.AtkAction(EA_01.AnmAtkInt));
		attack.ListAction.Add(new ObjWAtk.AtkAction(EA_01.TimeSetEfc));
		attack.ListAction.Add(new ObjWAtk.AtkAction(efcObk02, new Vector2(0.1f, 0),
													EA_01.FEfcInfo));
		attack.ListAction.Add(new ObjWAtk.AtkAction(EA_01.TimeAftEfc + EA_01.TimeRest));

		objWAtk.ListAtkInfo.Add(attack);

		// 種類２
		attack = new ObjWAtk.AtkInfo();

		attack.ListAction.Add(new ObjWAtk.AtkAction(EA_02.AnmAtkInt));
		attack.ListAction.Add(new ObjWAtk.AtkAction(EA_02.TimeSetEfc));
		attack.ListAction.Add(new ObjWAtk.AtkAction(efcObk02, new Vector2(0.1f, 0),
													EA_02.FEfcInfo));
		attack.ListAction.Add(new ObjWAtk.AtkAction(EA_02.TimeAftEfc + EA_02.TimeRest));

		objWAtk.ListAtkInfo.Add(attack);
	}

	// 表示情報
	void SetPictInfo()
	{
		// Sets the after-image data; SetCrg later updates its offset from the current position.
		PI_ZAN.Init(new Vector2(0, 0), 0f, 0.217f, true);
	}


	// 処理　方向向き制御用フレーム処理
	void CheckCycle()
	{
		timerCycle += Time.deltaTime;

		if (timerCycle >= World.TIME_LOW_FPS)
		{
			// Subtracting keeps the overshoot, so the average rate holds even when frame times do
			// not divide the interval.
			timerCycle -= World.TIME_LOW_FPS;
			flagCycle = true;
		}
	}

	// オブジェクトが上限値までとんできていたらいったん止める
	void CheckPosOverY()
	{
		if (transform.position.y > POSY_MAX)
		{
			// Only y is forced; x velocity is kept.
			rigid2D.velocity = new Vector2(rigid2D.velocity.x, -SPEED_POSY_MAX_V);
		}
	}


	/// <summary>
	/// Selects the turn and cancel behaviour in SetCrg.
	/// </summary>
	enum EnTypeCrg
	{
		NORMAL,				// NORMAL=通常
		BACK_S,				// BACK_S=戻る（短）
		BACK_L,				// BACK_L=戻る（長）
		AROUND,				// AROUND=回る
		NO_CRG,				// NO_CRG=しない
	};

}
