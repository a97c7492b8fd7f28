/*
 * Controls a boss enemy through its fight. Start fetches the components, builds the nine-entry
 * attack table and sets up event progress. Update does nothing but face the player until objBoss
 * reports battle mode; on the first battle frame it spawns two helper characters, and from then on
 * UpdateBttle runs every frame as a state machine over enemyCtrl's Normal, Rolling and Attck
 * states. In Normal, once TimerAct runs out, an AI selector stores a pick in indexNextAttck or
 * starts a roll through SetRol, and CheckSetAtkCommon turns a ground pick into an attack once the
 * player is in reach. indexNextAttck is shared by selection, range checks, rolling and landing
 * logic, and it also serves as the memory that keeps a pick from repeating.
 */
using System.Collections.Generic;
using UnityEngine;

public class InuCtrl : EnemyBase
{
	// 公開変数
	public GameObject sdw;              // 影
	/// <summary>
	/// Both range panels are registered with objBoss.AddStartDelList in Start, and SetEvent
	/// deactivates them on Stage4.
	/// </summary>
	public GameObject evRangeR;         // Eventエリアパネル
	public GameObject evRangeL;         // Eventエリアパネル
	/// <summary>
	/// Prefab instantiated twice as a child on the first battle frame; the two copies differ only
	/// in the first bool passed to IOTChrCtrl.Init.
	/// </summary>
	public GameObject goIOTChr;         // IOTキャラクター
	public GameObject efcInuPunch;      // [Atk ID 0,1  _Efc]
	public GameObject efcInuKick;       // [Atk ID 2    _Efc]
	public GameObject efcInuDash;       // [Atk ID 3    _Efc]
	/// <summary>
	/// Also used by actKickEndBoneR and actKickEndBoneL for the landing bones.
	/// </summary>
	public GameObject efcInuBone;       // [Atk ID 4,5,6,7,8  _Efc]
	/// <summary>
	/// Shown by attack entries 1 and 8, using the settings in PI_GAIN02.
	/// </summary>
	public GameObject pictGain02;       // 演出用_GAIN_02
	public GameObject seSwing1;         // [Atk ID 0,1  _SE]

	// プライベート変数
	private ObjBoss objBoss;
	private ObjEvent objEvent;
	private ObjWRol objWRol;

	// 個別計算用
	private float TimerResetNext = 0f;
	/// <summary>
	/// Collects frame time in Normal state. Each time it reaches 0.1 s it is reset to zero and
	/// CheckMoveReAct runs once.
	/// </summary>
	private float TimerMoveReAct = 0f;

	// ローリング系継続用
	private bool flagRolChanged = false;

	// テーブル外のエフェクトのパターン
	private ObjWAtk.AtkAction actKickEndBoneR;
	/// <summary>
	/// Bone effects spawned on landing from a kick, only in the second AI stage with
	/// Option.FlagOVTreat set. They are built in Start because they need the efcInuBone prefab
	/// instance.
	/// </summary>
	private ObjWAtk.AtkAction actKickEndBoneL;

	// BossにあるOBJ出現フォローのフラグ
	private bool flagBtlStart = false;

	// 定数
	//   EVENT
	public static readonly int EVTVAL_NOTWIN = 2;
	public static readonly int EVTVAL_KAIZOKU = 4;
	//   初期座標
	public static readonly float POSX_INIT = 11f;
	//   表示オフセット
	private static readonly float GUIDE_OFFSET_Y = 1.8f;
	//   メッセージ出力のY座標オフセット
	private static readonly float OFFSET_Y_MSG = 1.8f;
	//   基本ステータス
	private static readonly float MAX_HP = 240f;        // 最大HP
	/// <summary>
	/// Assigned to TimerAct when a roll ends on the ground, so the AI waits 0.317 s before choosing
	/// again.
	/// </summary>
	private static readonly float TIME_STP = 0.317f;    // 通常攻撃時の基本停止時間
	private static readonly float TIME_DMG = 0.267f;    // ダメージ種内の停止時間
	private static readonly float TIME_WARNING = 5f;    // ワーニングになるまでの時間
	/// <summary>
	/// Shared by objBoss.Init and both helper characters as their closeness distance.
	/// </summary>
	private static readonly float DEST_CLOSE_PL = 6f;   // Player接近判断距離
	/// <summary>
	/// flagOnGround compares this to transform.position.y; any value at or below -1.2 counts as
	/// grounded.
	/// </summary>
	private static readonly float POS_X_ONGROUND = -1.2f;   // 地面のY座標
	private static readonly float FORCE_RUN = 124f;     // 走る力
	private static readonly float SPEED_MAX_RUN = 6.4f; // 最速
	/// <summary>
	/// Launch speed given to objWRol.SetElement for a normal roll.
	/// </summary>
	private static readonly Vector2 SPEED_IV_ROL = new Vector2(12f, 16.7f); // 開始速度
	/// <summary>
	/// Lower launch speed used by SetReRol, so a mid-air re-roll rises 9.0 instead of 16.7.
	/// </summary>
	private static readonly Vector2 SPEED_IV_REROL = new Vector2(12f, 9.0f);// ローリング時の飛び上がり時
	/// <summary>
	/// Move step of dash entry 5.
	/// </summary>
	private static readonly Vector2 SPEED_IV_DUSH = new Vector2(16.5f, 0f); // ダッシュ時の開始速度
	//   
	private static readonly float PLUS_X_MOVEATK = 1.4f;    // 攻撃判定前進時のX座標プラス値
	/// <summary>
	/// Worked value: 6.4 - 0.25 = 6.15. Once objWStdRun.GetRunSpeed() reaches it, CheckSetAtkCommon
	/// and CheckMoveReAct add PLUS_X_MOVEATK to their reach.
	/// </summary>
	private static readonly float SPEED_X_MOVEATK = SPEED_MAX_RUN - 0.25f;  // 前進も開始できる移動速度（少し誤差発生するので決め打ち）
	/// <summary>
	/// A roll cannot finish until objWRol.TimeElapsed passes 0.25 s; the same value is passed to
	/// ReRol.
	/// </summary>
	private static readonly float TIME_KICK_MIN = 0.25f;    // キック転機を行う 最小の滞空Time ／ ローリング中
	/// <summary>
	/// A KickChange roll may re-roll once, after it has been airborne for more than 0.6 s.
	/// </summary>
	private static readonly float TIME_ROL_CHANGE = 0.6f;   // 3連過ぎ回転から直進に移行するタイミング ／ ローリング中
	//   被弾後の演出骨位置
	private static readonly Vector2 IV_BONE1 = new Vector2(1.0f, 15.5f);
	/// <summary>
	/// IV_BONE1 launches the first bone in entries 6 to 8, and the landing bones with x shifted;
	/// IV_BONE2 launches the second bone in entries 7 and 8.
	/// </summary>
	private static readonly Vector2 IV_BONE2 = new Vector2(2.4f, 15.5f);
	//   攻撃情報
	private enum EnAtkInd
	{
		/// <summary>
		/// The values double as int codes in indexNextAttck: Punch to KickChange are 0 to 4, and
		/// Dush, BoneS, Bone and BoneQ are 5 to 8. SetAtkInfo appends its nine ListAtkInfo entries
		/// in the same order.
		/// </summary>
		Punch,
		PunchQuick,
		Kick,
		KickThrough,
		KickChange,

		// 最終段階－追加
		Dush,
		BoneS,
		Bone,
		BoneQ,
	}
	/// <summary>
	/// Punch data. CheckSetAtkCommon reads RangeMax and TimeAll, and PunchQuick subtracts TimeRest.
	/// RangeMax plus PLUS_X_MOVEATK is the near/mid boundary in every selector.
	/// </summary>
	private static readonly ElemAtk EA_01 = new ElemAtk(
			(int)EnAtkInd.Punch,
			0.767f,
			0.4f,
			0.4f,
			1.6f,
			0f,
			new EfcData.EfcInfo(EfcData.attribute.blow, ObjShake.Impacts.mid, new Vector2(5.5f, 0), 20, EfcData.StopPwrs.light, true));
	/// <summary>
	/// Kick data: TimeAll is the length of the air-dash attack, TimeRest is the pause after
	/// landing, and its effect timings drive entries 2 to 4.
	/// </summary>
	private static readonly ElemAtk EA_02 = new ElemAtk(
			1,
			3.017f,
			0.217f,
			1.2f,
			12.8f,
			0f,
			new EfcData.EfcInfo(EfcData.attribute.blow, ObjShake.Impacts.high, new Vector2(8, 0), 50, EfcData.StopPwrs.heavy, true));
	/// <summary>
	/// Dash data. RangeMax plus PLUS_X_MOVEATK is the mid/far boundary in every selector, and
	/// RangeMin is the rear distance checked in CheckSetAtkCommon.
	/// </summary>
	private static readonly ElemAtk EA_03 = new ElemAtk(
			2,
			1.117f,
			0.417f,
			1,
			5.7f,
			3f,
			new EfcData.EfcInfo(EfcData.attribute.blow, ObjShake.Impacts.mid, new Vector2(20, 2), 40, EfcData.StopPwrs.light, true));
	/// <summary>
	/// Bone data used by entries 6 to 8; its FEfcInfo is also reused for the landing bones.
	/// </summary>
	private static readonly ElemAtk EA_04 = new ElemAtk(
			3,
			0.717f,
			0.417f,
			0.9f,
			8f,
			2f,
			new EfcData.EfcInfo(EfcData.attribute.blow, ObjShake.Impacts.mid, new Vector2(3, 0), 20, EfcData.StopPwrs.light, false));

	// プロパティ
	private bool flagOnGround { get { return (transform.position.y <= POS_X_ONGROUND); } }

	// ピクチャ
	private PictData.PictInfo PI_GAIN02 = new PictData.PictInfo();

	// 毎回上書きしないように
	private bool flagMoveReAct = true;


	// ////////////////////////////////////////////

	// 初期起動
	void Start()
	{
		// コンポーネント取得
		enemyCtrl = GetComponent<EnemyCtrl>();

		// 親クラス用設定
		EnemyBase.BasicInfo inf = new BasicInfo(TIME_DMG, FORCE_RUN, SPEED_MAX_RUN);
		base.Init(inf);
		// ピクチャレイヤーにゲームオブジェクトを切り替える＋各拡張コンポーネント取得
		this.gameObject.layer = NameLyr.Picture;
		// The extension components are fetched after base.Init and before any of their Init calls
		// below.
		objWRol = GetComponent<ObjWRol>();
		objBoss = GetComponent<ObjBoss>();
		objEvent = GetComponent<ObjEvent>();

		// Eventエリア情報登録
		objEvent.Init(NameEObj.Inu);

		// 敵コントロール設定
		enemyCtrl.Init(EnemyCtrl.Types.Boss, MAX_HP, TIME_WARNING, EnemyCtrl.AHMPows.Little, 0, sdw);

		// 拡張クラス初期設定
		objWRol.Init();
		objWRol.SetElement(6.5f, new Vector2(SPEED_IV_ROL.x, SPEED_IV_ROL.y),
				true);   // Rolタイプの攻撃でダメージを受けて速度上昇するならtrue
		// Initialised before SetAtkInfo below adds entries to objWAtk.ListAtkInfo.
		objWAtk.Init();
		objBoss.Init(BossBarCtrl.BossNames.inu,
				DEST_CLOSE_PL, 0);

		// 演出用ピクチャ情報の初期化
		SetPictInfo();

		// 攻撃情報
		SetAtkInfo();

		// 被弾後の演出骨情報
		actKickEndBoneR = new ObjWAtk.AtkAction(
				efcInuBone,
				new Vector3(0, -1.3f, 0),
				EA_04.FEfcInfo,
				new Vector2(IV_BONE1.x - 0.3f, IV_BONE1.y));
		// Mirrors the right-hand bone with negated x, and both are shifted by -0.3: right launches
		// at 1.0 - 0.3 = 0.7, left at -1.0 - 0.3 = -1.3.
		actKickEndBoneL = new ObjWAtk.AtkAction(
				efcInuBone,
				new Vector3(0, -1.3f, 0),
				EA_04.FEfcInfo,
				new Vector2(-IV_BONE1.x - 0.3f, IV_BONE1.y));

		// Eventオブジェクト設定－出現条件
		objBoss.AddStartDelList(evRangeR);
		// Both event panels go into objBoss's start list, which the objBoss component handles when
		// the fight starts.
		objBoss.AddStartDelList(evRangeL);
		// 初期イベント設定
		SetEvent();

		// MSGオブジェクトのオフセット値設定
		objData.SetOffsetYMsg(OFFSET_Y_MSG);

		// 開始時間
		TimerAct = 0.1f;
	}

	// １フレーム毎の起動
	void Update()
	{
		// Outside battle mode the enemy only turns toward the player; AI, timers and attacks do
		// not run.
		if (objBoss.FlagBattleMode == true)
		{
			// One-time setup on the first battle frame: flagBtlStart stays true, so the helpers
			// are spawned once and the HP reset happens once.
			if (flagBtlStart == false)
			{
				flagBtlStart = true;

				// イングリッシュポジション通知のキャラクター作成
				GameObject goIOTJ1 = Instantiate(
						goIOTChr,
						this.transform);
				// Each helper's ObjData is set up before its IOTChrCtrl, and it is passed this
				// boss and DEST_CLOSE_PL.
				goIOTJ1.GetComponent<ObjData>().InitData(
						0, 0, 0,
						false, false);
				goIOTJ1.GetComponent<IOTChrCtrl>().Init(
						false,
						this.gameObject,
						DEST_CLOSE_PL);

				// イングリッシュポジション通知のキャラクター作成
				GameObject goIOTW2 = Instantiate(
						goIOTChr,
						this.transform);
				goIOTW2.GetComponent<ObjData>().InitData(
						0, 0, 0,
						false, false);
				// The second helper passes true where the first passes false; otherwise the two
				// setups are the same.
				goIOTW2.GetComponent<IOTChrCtrl>().Init(
						true,
						this.gameObject,
						DEST_CLOSE_PL);

				// Specialフラグが立っていたら
				if (Option.FlagSpecial == true)
				{
					// HPを強制的にMAXにする
					enemyCtrl.SetHpAndMaxHp(MAX_HP);
				}
			}
			// Runs on every battle frame, including the first one.
			UpdateBttle();
		}
		else
		{
			// プレイヤーの方を向く
			objPLSeek.OrientedPlayer();
		}
	}

	// 戦闘時の制御系
	private void UpdateBttle()
	{
		// 一定の速度になれば走るように再度調整
		CheckFlagSetRun();

		// The AI only picks when the state is Normal and TimerAct has expired. TimerAct itself is
		// counted down at the end of this method in every state.
		if ((enemyCtrl.State == BasePECtrl.States.Normal) && (TimerAct <= 0))
		{
			// AI作動
			CheckAI();
		}
		// 行動 - 走る
		if (enemyCtrl.State == BasePECtrl.States.Normal)
		{
			// 移動と攻撃
			// 攻撃が終了している状態

			bool upM = false;
			// Movement re-checks wait while the base class's damage timer is running.
			if (TimerDmg <= 0)
			{
				// 攻撃後の行動の制御（攻撃状態解除１フレーム後に行う）
				// 行動速度設定
				if (TimerMoveReAct < 0.1f)
				{
					// Example: at 60 fps, about six frames add up to 0.1 s; the timer then resets
					// and CheckMoveReAct may start a roll.
					TimerMoveReAct += Time.deltaTime;
					if (TimerMoveReAct >= 0.1f)
					{
						TimerMoveReAct = 0;
						// A true result means CheckMoveReAct switched the state to Rolling, so
						// WorkNormal is skipped this frame.
						upM = CheckMoveReAct();
					}
				}
			}

			if (upM == false)
			{
				// 移動
				if (enemyCtrl.FlagStan == true)
				{
					// 気絶状態のときは必ず行動後に過速を求める
					flagMoveReAct = true;
				}
				// Ordinary movement, run whenever no roll was started this frame.
				WorkNormal();
			}
		}
		// 行動 - ローリング
		else if (enemyCtrl.State == BasePECtrl.States.Rolling)
		{
			// ローリング状態の制御
			//   アニメーションの高さベースでなくローリング制御で管理
			if ((objWRol.WorkRol() == false) && (objWRol.TimeElapsed > TIME_KICK_MIN))
			{
				// ローリング終了
				//   足場の下方向チェック
				if (flagOnGround == true)
				{
					// Landing takes priority over the two air cases below: the roll is cleared,
					// the state returns to Normal and the AI pauses for TIME_STP.
					objWRol.ClearRol( false );
					EndAct();
					TimerAct = TIME_STP;
				}
				//   添加の空中ダッシュ
				else if (indexNextAttck != (int)EnAtkInd.KickThrough
						&& objPLSeek.CheckInRange(0.5f))
				{
					// Still airborne, the pick is not KickThrough and objPLSeek.CheckInRange(0.5f)
					// passes: the roll is cleared and an attack of length EA_02.TimeAll starts,
					// which is then landed through CheckKickOnGround.
					objWRol.ClearRol( true , false);
					SetAtk(EA_02.TimeAll);
				}
				// ローリング途中にお変更するかどうか
				else if (indexNextAttck == (int)EnAtkInd.KickChange
						&& flagRolChanged == false
						&& objWRol.TimeElapsed > TIME_ROL_CHANGE)
				{
					// flagRolChanged limits the KickChange re-roll to one per roll; SetRol clears
					// it again.
					flagRolChanged = true;
					SetReRol();
				}
			}
		}
		else if (enemyCtrl.State == BasePECtrl.States.Attck)
		{
			// 攻撃状態の制御
			if ( WorkAttck() == true )
			{
				// タイマーが過ぎたら
				// 突き抜けを解除する
				if ( enemyCtrl.FlagThrough == true )
				{
					// When WorkAttck returns true, the through, barrier and armor flags that
					// SetAtk may have set are cleared.
					enemyCtrl.SetFlagThrough( false );
				}
				if ( enemyCtrl.FlagBarrier == true )
				{
					enemyCtrl.SetFlagBarrier( false );
				}
				if ( enemyCtrl.FlagArmor == true )
				{
					enemyCtrl.SetFlagArmor( false );
				}
			}
			// 連携攻撃の足の着地判定
			else if ((indexNextAttck == (int)EnAtkInd.Kick)
					|| (indexNextAttck == (int)EnAtkInd.KickChange))
			{
				// While a Kick or KickChange attack runs, landing is checked every frame.
				CheckKickOnGround();
			}
		}
		// タイマーを進める
		if (TimerAct > 0)
		{
			// Counts down in every state, so the waits set by SetAtk, landing and TIME_STP all
			// expire here.
			TimerAct -= Time.deltaTime;
		}
	}

	// AI
	private void CheckAI()
	{
		// 通常AI
		AINormal();

		// 行動切り替えのタイマーを進める
		if (TimerResetNext > 0)
		{
			// Counted down only on AI ticks, so time spent attacking or rolling does not shorten
			// the interval.
			TimerResetNext -= Time.deltaTime;
		}
	}

	// AI - 通常
	private void AINormal()
	{
		// 再抽選
		if (TimerResetNext <= 0)
		{
			// First stage uses 1stA when warning is set or ValDanger is zero or less, and 1stB
			// otherwise; the second stage always uses AIAttckSelect2nd.
			if (enemyCtrl.flag2ndAI == false)
			{
				// 通常やバラの場合
				if ((enemyCtrl.FlagWarning == true)
						|| (GameInfo.ValDanger <= 0))
				{
					AIAttckSelect1stA();
				}
				else
				{
					AIAttckSelect1stB();
				}
			}
			else
			{
				AIAttckSelect2nd();
			}
			// AI再抽選時は必ず行動後に過速を求める
			flagMoveReAct = true;
		}

		// 行動決定
		if (enemyCtrl.State == BasePECtrl.States.Normal)
		{
			// 攻撃
			if (CheckSetAtkCommon() == true)
			{
				// 攻撃が発生したら動作再区分を直ちに
				TimerResetNext = 0;
			}
			else
			{
				// No attack was in reach: Active moves toward the player, Leave turns away and
				// moves, and any other tactic waits facing the player. Selectors that called
				// SetRol have already switched to Rolling, so they skip this block.
				if (GetTactics() == EnTactics.B_Active)
				{
					// 接近の作戦
					objPLSeek.OrientedPlayer();
					AiMove = EnMove.move;
				}
				else if (GetTactics() == EnTactics.B_Leave)
				{
					// 離れる作戦
					objPLSeek.OrientedPlayerRe();
					AiMove = EnMove.move;
				}
				else
				{
					// 待機の作戦
					objPLSeek.OrientedPlayer();
					AiMove = EnMove.wait;
				}
			}
		}
	}

	// AI攻撃選択（１段階目 高体力重視）
	private void AIAttckSelect1stA()
	{
		// 戦術が接近でないならば変更する
		if (GetTactics() != EnTactics.B_Active)
		{
			// Every selector first forces Active tactics; some 1stB branches then override it with
			// Passive or Leave.
			SetTactics(EnTactics.B_Active);
		}

		// 乱数
		int ran = Random.Range(0, 100);

		// 攻撃情報リストから適切な攻撃を選ぶ
		//    遠距離
		if (objPLSeek.Distance > (EA_03.RangeMax + PLUS_X_MOVEATK))
		{
			// 3秒間隔で行動を変更
			TimerResetNext = 3.0f;

			// 通常（パンチ）
			//    愚直に正面突破
			//    低HP時はパンチ
			if (ran < 10)
			{
				// Far band, re-rolled every 3 s: 0–9 Punch (10%), 10–34 Dush (25%), 35–74 Kick
				// roll (40%), 75–99 KickThrough (25%), which falls back to Dush if it was the
				// previous pick.
				indexNextAttck = (int)EnAtkInd.Punch;
			}
			// 突進ダッシュ
			else if (ran < 35)
			{
				indexNextAttck = (int)EnAtkInd.Dush;
			}
			// ローリングのキック２発
			else if (ran < 75)
			{
				SetRol(EnAtkInd.Kick);
			}
			// 突き抜け攻撃
			else
			{
				// 前回と重複しない
				if (indexNextAttck != (int)EnAtkInd.KickThrough)
				{
					// ローリングチェンジ
					SetRol(EnAtkInd.KickThrough);
				}
				else
				{
					indexNextAttck = (int)EnAtkInd.Dush;
				}
			}
		}
		//    中距離
		else if (objPLSeek.Distance > (EA_01.RangeMax + PLUS_X_MOVEATK))
		{
			// 2.5秒間隔で行動を変更
			TimerResetNext = 2.5f;

			// 通常（パンチ）
			//    愚直に正面突破
			//    低HP時はパンチ
			if (ran < 30)
			{
				// Mid band, every 2.5 s: Punch 30%, PunchQuick 10% (Punch if repeated), Dush 35%,
				// Kick roll 20%, and 5% KickThrough only when CheckCTW is false and it was not the
				// previous pick, otherwise Punch.
				indexNextAttck = (int)EnAtkInd.Punch;
			}
			// クイックパンチ
			else if (ran < 40)
			{
				// 前回と重複しない
				if ((indexNextAttck != (int)EnAtkInd.PunchQuick))
				{
					indexNextAttck = (int)EnAtkInd.PunchQuick;
				}
				else
				{
					indexNextAttck = (int)EnAtkInd.Punch;
				}
			}
			// 突進ダッシュ
			else if (ran < 75)
			{
				indexNextAttck = (int)EnAtkInd.Dush;
			}
			// ローリングのキック１発
			else if (ran < 95)
			{
				SetRol(EnAtkInd.Kick);
			}
			// 突き抜け攻撃
			else
			{
				// 開始がキックでない
				//     かつ前回と重複しない
				if ((objPLSeek.CheckCTW(this.transform.position.x) == false)
					&& (indexNextAttck != (int)EnAtkInd.KickThrough))
				{
					// ローリングチェンジ
					SetRol(EnAtkInd.KickThrough);
				}
				else
				{
					indexNextAttck = (int)EnAtkInd.Punch;
				}
			}
		}
		//    近距離
		else
		{
			// Near band, every 1.2 s: Punch 60%, PunchQuick 30% (Punch if repeated), KickThrough
			// 10% under the same CheckCTW and repeat rule.
			TimerResetNext = 1.2f;

			// 通常（パンチ）
			//    愚直に正面突破
			//    低HP時はパンチ
			if (ran < 60)
			{
				indexNextAttck = (int)EnAtkInd.Punch;
			}
			// クイックパンチ
			//    正面突破し続ける
			else if (ran < 90)
			{
				// 前回と重複しない
				if (indexNextAttck != (int)EnAtkInd.PunchQuick)
				{
					indexNextAttck = (int)EnAtkInd.PunchQuick;
				}
				else
				{
					indexNextAttck = (int)EnAtkInd.Punch;
				}
			}
			// 突き抜け攻撃
			else
			{
				// 開始がキックでない
				//     かつ前回と重複しない
				if ((objPLSeek.CheckCTW(this.transform.position.x) == false)
					&& (indexNextAttck != (int)EnAtkInd.KickThrough))
				{
					// ローリングチェンジ
					SetRol(EnAtkInd.KickThrough);
				}
				else
				{
					indexNextAttck = (int)EnAtkInd.Punch;
				}
			}
		}
	}
	// AI攻撃選択（１段階目 低体力重視）
	private void AIAttckSelect1stB()
	{
		// 戦術が接近でないならば変更する
		if (GetTactics() != EnTactics.B_Active)
		{
			SetTactics(EnTactics.B_Active);
		}

		// 乱数
		int ran = Random.Range(0, 100);

		//    遠距離
		if (objPLSeek.Distance > (EA_03.RangeMax + PLUS_X_MOVEATK))
		{
			// 3秒間隔で行動を変更
			TimerResetNext = 3.0f;

			// 通常（パンチ）
			if (ran < 20)
			{
				// Far band: 20% Punch, which becomes a Kick roll if Punch was the previous pick;
				// 15% Dush; 35% BoneS (Punch if repeated); 20% Kick roll; 10% KickThrough (Dush if
				// repeated).
				if (indexNextAttck != (int)EnAtkInd.Punch)
				{
					indexNextAttck = (int)EnAtkInd.Punch;
					SetTactics(EnTactics.B_Passive);
					// With Passive tactics, AINormal waits in place whenever the punch is out of
					// reach, and this random 0.1–0.6 s timer re-rolls sooner than the band's 3 s.
					TimerResetNext = Random.Range(0.1f, 0.6f);
				}
				else
				{
					// ローリングチェンジ
					SetRol(EnAtkInd.Kick);
				}
			}
			// 突進ダッシュ
			else if (ran < 35)
			{
				indexNextAttck = (int)EnAtkInd.Dush;
			}
			// 骨
			else if (ran < 70)
			{
				// 前回と重複しない
				if (indexNextAttck != (int)EnAtkInd.BoneS)
				{
					indexNextAttck = (int)EnAtkInd.BoneS;
				}
				else
				{
					indexNextAttck = (int)EnAtkInd.Punch;
				}
			}
			// ローリングのキック１発
			else if (ran < 90)
			{
				SetRol(EnAtkInd.Kick);
			}
			// 突き抜け攻撃
			else
			{
				// 前回と重複しない
				if (indexNextAttck != (int)EnAtkInd.KickThrough)
				{
					// ローリングチェンジ
					SetRol(EnAtkInd.KickThrough);
				}
				else
				{
					indexNextAttck = (int)EnAtkInd.Dush;
				}
			}
		}
		//    中距離
		else if (objPLSeek.Distance > (EA_01.RangeMax + PLUS_X_MOVEATK))
		{
			// 2.5秒間隔で行動を変更
			TimerResetNext = 2.5f;

			// 通常（パンチ）
			if (ran < 25)
			{
				// Mid band: 30% Punch in total, with a new Punch switching to Passive for 0.2–0.8
				// s; 10% Dush; 30% BoneS; 10% Kick roll; 20% KickThrough.
				if (indexNextAttck != (int)EnAtkInd.Punch)
				{
					indexNextAttck = (int)EnAtkInd.Punch;
					SetTactics(EnTactics.B_Passive);
					TimerResetNext = Random.Range(0.2f, 0.8f);
				}
				else
				{
					indexNextAttck = (int)EnAtkInd.Punch;
				}
			}
			else if (ran < 30)
			{
				indexNextAttck = (int)EnAtkInd.Punch;
			}
			// 突進ダッシュ
			else if (ran < 40)
			{
				indexNextAttck = (int)EnAtkInd.Dush;
			}
			// 骨
			else if (ran < 70)
			{
				// 前回と重複しない
				if (indexNextAttck != (int)EnAtkInd.BoneS)
				{
					indexNextAttck = (int)EnAtkInd.BoneS;
				}
				else
				{
					indexNextAttck = (int)EnAtkInd.Punch;

					// ローリングチェンジ
					SetTactics(EnTactics.B_Leave);
					// With Leave tactics, AINormal moves away whenever the punch is out of reach,
					// until the 0.4–0.5 s timer re-rolls.
					TimerResetNext = Random.Range(0.4f, 0.5f);
				}
			}
			// ローリングのキック１発
			else if (ran < 80)
			{
				SetRol(EnAtkInd.Kick);
			}
			// 突き抜け攻撃
			else
			{
				// 開始がキックでない
				//     かつ前回と重複しない
				if ((objPLSeek.CheckCTW(this.transform.position.x) == false)
						&& (indexNextAttck != (int)EnAtkInd.KickThrough))
				{
					// ローリングチェンジ
					SetRol(EnAtkInd.KickThrough);
				}
				else
				{
					indexNextAttck = (int)EnAtkInd.Punch;

					// ローリングチェンジ
					SetTactics(EnTactics.B_Passive);
					TimerResetNext = Random.Range(0.2f, 0.8f);
				}
			}
		}
		//    近距離
		else
		{
			// Near band: 50% Punch (Passive for 0.1–0.6 s when new), 30% Punch with Leave for
			// 0.6–0.8 s, 20% KickThrough under the CheckCTW and repeat rule.
			TimerResetNext = 1.2f;

			// 通常（パンチ）
			//    愚直に正面突破
			//    低HP時はパンチ
			if (ran < 50)
			{
				// 前回と重複しない
				if (indexNextAttck != (int)EnAtkInd.Punch)
				{
					indexNextAttck = (int)EnAtkInd.Punch;
					SetTactics(EnTactics.B_Passive);
					TimerResetNext = Random.Range(0.1f, 0.6f);
				}
				else
				{
					indexNextAttck = (int)EnAtkInd.Punch;
				}
			}
			// 通常（パンチ）して離れる
			else if (ran < 80)
			{
				indexNextAttck = (int)EnAtkInd.Punch;
				SetTactics(EnTactics.B_Leave);
				TimerResetNext = Random.Range(0.6f, 0.8f);
			}
			// 突き抜け攻撃
			else
			{
				// 開始がキックでない
				//     かつ前回と重複しない
				if ((objPLSeek.CheckCTW(this.transform.position.x) == false)
						&& (indexNextAttck != (int)EnAtkInd.KickThrough))
				{
					// ローリングチェンジ
					SetRol(EnAtkInd.KickThrough);
				}
				else
				{
					indexNextAttck = (int)EnAtkInd.Punch;
				}
			}
		}
	}

	// AI攻撃選択（２段階目）
	private void AIAttckSelect2nd()
	{
		// 戦術が接近でないならば変更する
		if (GetTactics() != EnTactics.B_Active)
		{
			SetTactics(EnTactics.B_Active);
		}

		// 乱数
		int ran = Random.Range(0, 100);

		//    遠距離
		if (objPLSeek.Distance > (EA_03.RangeMax + PLUS_X_MOVEATK))
		{
			// 2秒間隔で行動を変更
			TimerResetNext = 2f;

			// 通常（パンチ）
			//    愚直に正面突破
			if (ran < 10)
			{
				// Second-stage far band, every 2 s: PunchQuick 10%, KickChange roll 40%,
				// KickThrough 20% (Bone if repeated), Bone 10% and BoneQ 20%; either bone falls
				// back to Dush if the previous pick was Bone or BoneQ.
				indexNextAttck = (int)EnAtkInd.PunchQuick;
			}
			// キック
			else if (ran < 50)
			{
				SetRol(EnAtkInd.KickChange);
			}
			// 突き抜け攻撃
			//    終始攻撃のループ
			else if (ran < 70)
			{
				// 開始がキックでない
				//     かつ前回と重複しない
				if (indexNextAttck != (int)EnAtkInd.KickThrough)
				{
					// ローリングチェンジ
					SetRol(EnAtkInd.KickThrough);
				}
				else
				{
					indexNextAttck = (int)EnAtkInd.Bone;
				}
			}
			// 骨（遠距離）
			else if (ran < 80)
			{
				// 前回と重複しない
				if ( ( indexNextAttck != (int)EnAtkInd.Bone )
					&& (indexNextAttck != (int)EnAtkInd.BoneQ))
				{
					indexNextAttck = (int)EnAtkInd.Bone;
				}
				else
				{
					indexNextAttck = (int)EnAtkInd.Dush;
				}
			}
			// 骨（クイック）
			else
			{
				// 前回と重複しない
				if ((indexNextAttck != (int)EnAtkInd.Bone)
						&& (indexNextAttck != (int)EnAtkInd.BoneQ))
				{
					indexNextAttck = (int)EnAtkInd.BoneQ;
				}
				else
				{
					indexNextAttck = (int)EnAtkInd.Dush;
				}
			}
		}
		//    中距離
		else if (objPLSeek.Distance > (EA_01.RangeMax + PLUS_X_MOVEATK))
		{
			// 1.5秒間隔で行動を変更
			TimerResetNext = 1.5f;

			// 通常（パンチ）
			//    愚直に正面突破
			if (ran < 10)
			{
				// 前回と重複しない
				if (indexNextAttck != (int)EnAtkInd.Punch)
				{
					// Mid band, every 1.5 s: Punch 10%, PunchQuick 20%, Dush 20%, KickChange 20%,
					// KickThrough 5%, Bone 10%, BoneQ 15%, each with its own fallback when
					// repeated.
					indexNextAttck = (int)EnAtkInd.Punch;
				}
				else
				{
					indexNextAttck = (int)EnAtkInd.Dush;
				}
			}
			// クイックパンチ
			//    正面突破し続ける
			else if (ran < 30)
			{
				// 前回と重複しない
				if (indexNextAttck != (int)EnAtkInd.PunchQuick)
				{
					indexNextAttck = (int)EnAtkInd.PunchQuick;
				}
				else
				{
					indexNextAttck = (int)EnAtkInd.Punch;
				}
			}
			//    突進ダッシュ
			else if (ran < 50)
			{
				// 前回と重複しない
				if (indexNextAttck != (int)EnAtkInd.Dush)
				{
					indexNextAttck = (int)EnAtkInd.Dush;
				}
				else
				{
					indexNextAttck = (int)EnAtkInd.BoneQ;
				}
			}
			// キック
			else if (ran < 70)
			{
				// 終始攻撃のキック
				if (indexNextAttck != (int)EnAtkInd.KickChange)
				{
					// ローリングチェンジ
					SetRol(EnAtkInd.KickChange);
				}
				else
				{
					indexNextAttck = (int)EnAtkInd.Dush;
				}
			}
			else if (ran < 75)
			{
				// 開始がキックでない
				//     かつ前回と重複しない
				if ((objPLSeek.CheckCTW(this.transform.position.x) == false)
						&& (indexNextAttck != (int)EnAtkInd.KickThrough))
				{
					// ローリングチェンジ
					SetRol(EnAtkInd.KickThrough);
				}
				else
				{
					indexNextAttck = (int)EnAtkInd.PunchQuick;
				}
			}
			else if (ran < 85)
			{
				// 前回と重複しない
				if ((indexNextAttck != (int)EnAtkInd.Bone)
						&& (indexNextAttck != (int)EnAtkInd.BoneQ))
				{
					indexNextAttck = (int)EnAtkInd.Bone;
				}
				else
				{
					SetRol(EnAtkInd.KickChange);
				}
			}
			else
			{
				// 前回と重複しない
				if ((indexNextAttck != (int)EnAtkInd.Bone)
						&& (indexNextAttck != (int)EnAtkInd.BoneQ))
				{
					indexNextAttck = (int)EnAtkInd.BoneQ;
				}
				else
				{
					SetRol(EnAtkInd.KickThrough);
				}
			}
		}
		//    近距離
		else
		{
			// Near band, every 0.7 s: Punch 10%, PunchQuick 60%, Dush 10% (only when CheckCTW is
			// false and not repeated, else KickChange), KickChange 20% (Punch if repeated).
			TimerResetNext = 0.7f;

			// 通常（パンチ）
			//    愚直に正面突破
			//    低HP時はパンチ
			if (ran < 10)
			{
				// 前回と重複しない
				if (indexNextAttck != (int)EnAtkInd.Punch)
				{
					indexNextAttck = (int)EnAtkInd.Punch;
				}
				else
				{
					indexNextAttck = (int)EnAtkInd.Dush;
				}
			}
			// クイックパンチ
			//    正面突破し続ける
			else if (ran < 70)
			{
				// 前回と重複しない
				if (indexNextAttck != (int)EnAtkInd.PunchQuick)
				{
					indexNextAttck = (int)EnAtkInd.PunchQuick;
				}
				else
				{
					indexNextAttck = (int)EnAtkInd.Punch;
				}
			}
			// 突進ダッシュ
			else if (ran < 80)
			{
				// 前回と重複しない
				if ((objPLSeek.CheckCTW(this.transform.position.x) == false)
					&& (indexNextAttck != (int)EnAtkInd.Dush))
				{
					indexNextAttck = (int)EnAtkInd.Dush;
				}
				else
				{
					// 終始攻撃のキック
					SetRol(EnAtkInd.KickChange);
				}
			}
			// 終始攻撃のキック
			else
			{
				// 前回と重複しない
				if (indexNextAttck != (int)EnAtkInd.KickChange)
				{
					// ローリングチェンジ
					SetRol(EnAtkInd.KickChange);
				}
				else
				{
					indexNextAttck = (int)EnAtkInd.Punch;
				}
			}
		}
	}

	// 攻撃のセットと情報取得
	//   戻り値 true:ここから攻撃
	//          false:攻撃をしない
	bool CheckSetAtkCommon()
	{
		// Returns true after starting the attack with SetAtk once the player is in reach.
		// Kick-family picks always return false here; they start only through SetRol.
		float range = 0f;
		float rangeSub = 0f;
		float tmAtk = 0f;
		bool flagSp = false;
		bool flagSp2 = false;

		// 攻撃射程確認
		if (indexNextAttck == (int)EnAtkInd.Punch)
		{
			range = EA_01.RangeMax;
			tmAtk = EA_01.TimeAll;
		}
		else if (indexNextAttck == (int)EnAtkInd.PunchQuick)
		{
			range = EA_01.RangeMax;
			// The quick punch runs for its full time minus the rest, matching entry 1, which drops
			// TimeRest.
			tmAtk = (EA_01.TimeAll - EA_01.TimeRest);
		}
		else if ((indexNextAttck == (int)EnAtkInd.Kick)
				|| (indexNextAttck == (int)EnAtkInd.KickThrough)
				|| (indexNextAttck == (int)EnAtkInd.KickChange))
		{
			// ここからは無し
			return false;
		}
		else if (indexNextAttck == (int)EnAtkInd.Dush)
		{
			range = EA_03.RangeMax;
			rangeSub = EA_03.RangeMin;
			tmAtk = EA_03.TimeAll;
			// The dash alone uses the two-sided check below; all other picks take the forward-only
			// branch.
			flagSp = true;
		}
		else if ((indexNextAttck == (int)EnAtkInd.Bone)
				|| (indexNextAttck == (int)EnAtkInd.BoneS))
		{
			// 骨は射程を関係なく
			range = EA_04.RangeMax;
			// Bone and BoneS share range and full duration; BoneQ below drops TimeRest.
			tmAtk = EA_04.TimeAll;
		}
		else if (indexNextAttck == (int)EnAtkInd.BoneQ)
		{
			range = EA_04.RangeMax;
			tmAtk = (EA_04.TimeAll - EA_04.TimeRest);
		}
		else
		{
			return false;
		}

		// 攻撃可能
		if (flagSp == true)
		{
			// 後方チェック
			if (objPLSeek.CheckPlayerFindOut(rangeSub, rangeSub) == true)
			{
				// 前方チェック
				if (objPLSeek.CheckPlayerFind(range, range) == true)
				{
					// The dash fires only when CheckPlayerFindOut(RangeMin) passes and
					// CheckPlayerFind(RangeMax) succeeds. Otherwise tactics switch to Active or
					// Leave, so a later frame can meet the window. If it fires while
					// CheckPlayerFind() fails, the enemy turns first.
					flagSp2 = true;
				}
				else
				{
					// 前方に居ない場合は接近
					if (GetTactics() != EnTactics.B_Active)
					{
						// 作戦変更
						SetTactics(EnTactics.B_Active);
					}
				}
			}
			else
			{
				// 後方にいる場合は後退（より遠ざける）
				if (GetTactics() != EnTactics.B_Leave)
				{
					// 作戦変更
					SetTactics(EnTactics.B_Leave);
				}
			}
			// 向いてる向きを整える
			if ((flagSp2 == true)
					&& (objPLSeek.CheckPlayerFind() == false))
			{
				// 前方にいる場合は振り返り
				objData.SetTurn();
			}
		}
		// 発生距離拡張などの処理
		else
		{
			// 移動してたら距離拡張
			if (objWStdRun.GetRunSpeed() >= SPEED_X_MOVEATK)
			{
				// Example: when running at 6.15 or faster, the punch reach becomes EA_01.RangeMax
				// + 1.4.
				range += PLUS_X_MOVEATK;
			}
			// Playerの位置確認
			if (objPLSeek.CheckPlayerFind(range) == true)
			{
				flagSp2 = true;
			}
		}

		// 攻撃が可能だったら
		if (flagSp2 == true)
		{
			// 攻撃
			SetAtk(tmAtk);
		}
		// Returning true makes AINormal zero TimerResetNext, so a fresh pick is drawn at the next
		// AI tick.
		return flagSp2;
	}

	// 攻撃後の再測定
	bool CheckMoveReAct()
	{
		// Returns true only when a roll was started, which tells UpdateBttle to skip WorkNormal
		// for this frame.
		bool ret = true;

		// 行動
		float añRange = 1.4f;
		if (objWStdRun.GetRunSpeed() >= SPEED_X_MOVEATK)
		{
			// Reach is 1.4, or 2.8 when running at 6.15 or more.
			añRange += PLUS_X_MOVEATK;
		}
		// The turn toward the player happens before the range test, even when nothing follows.
		if (objPLSeek.CheckPlayerFind() == false)
		{
			// 向いてる方向が逆なので向きを直す
			objData.SetTurn();
		}

		// 特定の範囲内の場合
		if (flagMoveReAct == true
				&& objPLSeek.CheckInRangePLEfc(añRange) == true)
		{
			// flagMoveReAct gives one roll chance per decision. Once a pass declines, the flag
			// stays false until an AI re-roll or a stunned frame sets it again.
			int ranAoi = Random.Range(0, 100);
			// 初期段階AIの場合
			if (enemyCtrl.flag2ndAI == false)
			{
				// 強襲モードの場合
				if (enemyCtrl.FlagWarning == true
						|| (GameInfo.ValDanger > 0))
				{
					// First stage with warning set or ValDanger positive: a 20% Kick roll, only
					// when CheckCTW is false.
					if ((ranAoi < 20)
							&& (objPLSeek.CheckCTW(this.transform.position.x) == false))
					{
						// 前進がキックの場合、続けて攻撃
						SetRol(EnAtkInd.Kick);
					}
					else
					{
						// 次、処理しないように
						flagMoveReAct = false;
						ret = false;
					}
				}
				// ノーマルの場合
				else
				{
					// Otherwise a 50% KickThrough roll, under the same CheckCTW condition.
					if ((ranAoi < 50)
							&& (objPLSeek.CheckCTW(this.transform.position.x) == false))
					{
						// 前進がキックの場合、キックを色々
						SetRol(EnAtkInd.KickThrough);
					}
					else
					{
						// 次、処理しないように
						flagMoveReAct = false;
						ret = false;
					}
				}
			}
			// 二段階ならば
			else
			{
				// 乱数と前方チェック
				if ((ranAoi < 15)
						&& (objPLSeek.CheckCTW(this.transform.position.x) == false))
				{
					// 前方に敵が居る場合のみ攻撃
					SetRol(EnAtkInd.KickThrough);
				}
				else if (ranAoi < 50)
				{
					// 前進がキックの場合、キック変更
					SetRol(EnAtkInd.KickChange);
				}
				else
				{
					// 次、処理しないように
					flagMoveReAct = false;
					// In the second stage, draws 0–14 with CheckCTW false give KickThrough, the
					// rest of 0–49 give KickChange, and 50–99 decline and clear the flag.
					ret = false;
				}
			}
		}
		else
		{
			// 置換なし
			ret = false;
		}
		return ret;
	}

	// 攻撃終了の設定
	private void EndAct()
	{
		// Only returns to Normal; each caller sets TimerAct itself.
		enemyCtrl.SetState(BasePECtrl.States.Normal);
	}

	// キック後の足が着いたかどうか
	private void CheckKickOnGround()
	{
		if (flagOnGround == true)
		{
			// 突き抜け解除
			enemyCtrl.SetFlagThrough(false);

			// 衝撃セット
			SetShake(ObjShake.Impacts.low);

			// 停止状態に飛ばす
			objWAtk.SetStan();

			// 待機アニメーションに切り替え
			objData.SetChangeAnm(ObjData.ANM_END);
			// After a kick lands, the AI waits EA_02.TimeRest before choosing again.
			TimerAct = EA_02.TimeRest;

			// 追加2段階
			if (enemyCtrl.flag2ndAI == true)
			{
				// 新型は骨を追加
				if (Option.FlagOVTreat == true)
				{
					// The two bones get equal and opposite torque, and both signs flip with
					// objData.FlagLR.
					objWAtk.CreateEfc(actKickEndBoneR).GetComponent<Rigidbody2D>().AddTorque(
							0.4f * -objData.FlagLR,
							ForceMode2D.Impulse);
					objWAtk.CreateEfc(actKickEndBoneL).GetComponent<Rigidbody2D>().AddTorque(
							-0.4f * -objData.FlagLR,
							ForceMode2D.Impulse);
				}
			}
		}
	}

	// 攻撃
	private void SetAtk(float timerVal)
	{
		// 攻撃前処理
		objWAtk.WoakAtkPre();
		// 状態変更
		enemyCtrl.SetState(BasePECtrl.States.Attck);

		// 移動変更
		AiMove = EnMove.wait;

		// 攻撃時間
		TimerAct = timerVal;

		// 強制速度クリア
		flagSetRun = true;

		// 連続攻撃時は一定衝撃まで突破
		if ((indexNextAttck == (int)EnAtkInd.Kick)
				|| (indexNextAttck == (int)EnAtkInd.KickChange))
		{
			// Kick picks set the through flag, the dash sets barrier, and the second stage adds
			// armor. UpdateBttle clears all three once WorkAttck returns true, and
			// CheckKickOnGround also clears through on landing.
			enemyCtrl.SetFlagThrough(true);
		}
		// ダッシュは衝撃まで突破
		else if (indexNextAttck == (int)EnAtkInd.Dush)
		{
			enemyCtrl.SetFlagBarrier(true);
		}

		// 2段階
		if (enemyCtrl.flag2ndAI == true)
		{
			// 一定衝撃まで突破
			enemyCtrl.SetFlagArmor(true);
		}
	}

	// Rol
	private void SetRol(EnAtkInd type)
	{
		// Faces the player first; for KickChange with CheckCTW true, SetTurn is called once more
		// after that fix.
		if (objPLSeek.CheckPlayerFind() == false)
		{
			// 向いてる方向が逆なので向きを直す
			objData.SetTurn();
		}
		if ((type == EnAtkInd.KickChange)
				&& (objPLSeek.CheckCTW(this.transform.position.x) == true))
		{
			// 足下から回転する設定の時
			// 前方に敵が居る場合のみ攻撃
			objData.SetTurn();
		}
		indexNextAttck = (int)type;
		// Clearing this allows one KickChange re-roll during the new roll.
		flagRolChanged = false;

		// 状態変更
		enemyCtrl.SetState(BasePECtrl.States.Rolling);
		// Zeroing the timer overrides the band interval the selector just set, so AINormal
		// re-rolls on its first tick after the roll ends.
		TimerResetNext = 0;
	}
	// ローリング中の再ローリング
	private void SetReRol()
	{
		if (objPLSeek.CheckPlayerFind() == false)
		{
			// 向いてる方向が逆なので向きを直す
			objData.SetTurn();
		}
		// Faces the player again in mid-air, then restarts the roll with the lower SPEED_IV_REROL
		// launch.
		objWRol.ReRol(SPEED_IV_REROL, TIME_KICK_MIN);
	}

	// 攻撃情報を作成（EnemyBaseSで用意した分の先）
	private void SetAtkInfo()
	{
		// Appends nine entries in EnAtkInd order. Each entry is a list of AtkAction steps built
		// from the EA_0x timings, the effect prefabs and their offsets.
		ObjWAtk.AtkInfo inf3;
		// 通常２発
		//   0
		inf3 = new ObjWAtk.AtkInfo();
		inf3.ListAction.Add(
				new ObjWAtk.AtkAction( EA_01.AnmAtkInt ));
		inf3.ListAction.Add(
				new ObjWAtk.AtkAction( EA_01.TimeSetEfc) );
		inf3.ListAction.Add(
				new ObjWAtk.AtkAction(
					efcInuPunch ,
					new Vector3(0.8f, -0.6f, 0),
					EA_01.FEfcInfo ));
		inf3.ListAction.Add(
			new ObjWAtk.AtkAction( seSwing1 ));		// 効果音
		// The two punch hits are 0.2 s apart, and the last wait subtracts 0.2, so the waits still
		// add up to TimeSetEfc + TimeAftEfc + TimeRest. The second hit sits 0.12 further forward.
		inf3.ListAction.Add(
				new ObjWAtk.AtkAction( 0.2f ));
		inf3.ListAction.Add(
				new ObjWAtk.AtkAction(
						efcInuPunch ,
						new Vector3(0.92f, -0.6f, 0),
						EA_01.FEfcInfo ));
		inf3.ListAction.Add(
			new ObjWAtk.AtkAction( seSwing1 ));		// 効果音
		inf3.ListAction.Add(
				new ObjWAtk.AtkAction(
						EA_01.TimeAftEfc + EA_01.TimeRest - 0.2f ));
		objWAtk.ListAtkInfo.Add(inf3);
		//   1
		inf3 = new ObjWAtk.AtkInfo();
		inf3.ListAction.Add(
				new ObjWAtk.AtkAction( EA_01.AnmAtkInt ));
		// Only the quick punch shows the pictGain02 picture.
		inf3.ListAction.Add(
				new ObjWAtk.AtkAction( pictGain02 , PI_GAIN02 ));
		inf3.ListAction.Add(
				new ObjWAtk.AtkAction( EA_01.TimeSetEfc) );
		inf3.ListAction.Add(
				new ObjWAtk.AtkAction(
						efcInuPunch ,
						new Vector3(0.8f, -0.6f, 0),
						EA_01.FEfcInfo ));
		inf3.ListAction.Add(
			new ObjWAtk.AtkAction( seSwing1 ));		// 効果音
		inf3.ListAction.Add(
				new ObjWAtk.AtkAction( 0.2f ));
		inf3.ListAction.Add(
				new ObjWAtk.AtkAction(
						efcInuPunch ,
						new Vector3(0.92f, -0.6f, 0),
						EA_01.FEfcInfo ));
		inf3.ListAction.Add(
			new ObjWAtk.AtkAction( seSwing1 ));		// 効果音
		// Entry 1 ends without TimeRest, matching the shorter TimeAll - TimeRest that
		// CheckSetAtkCommon uses for PunchQuick.
		inf3.ListAction.Add(
				new ObjWAtk.AtkAction(
						EA_01.TimeAftEfc - 0.2f ));
		objWAtk.ListAtkInfo.Add(inf3);

		// ローリングの強制移動
		//   2
		inf3 = new ObjWAtk.AtkInfo();
		inf3.ListAction.Add(
				new ObjWAtk.AtkAction( EA_02.AnmAtkInt ));
		inf3.ListAction.Add(
				new ObjWAtk.AtkAction( EA_02.TimeSetEfc ));
		inf3.ListAction.Add(
				new ObjWAtk.AtkAction(
						efcInuKick ,
						new Vector3(0, -0.78f, 0),
						EA_02.FEfcInfo ));
		// Move step with (0, -7.0).
		inf3.ListAction.Add(
				new ObjWAtk.AtkAction(
						new Vector3(0, -7.0f, 0) ,
						ObjWAtk.Kinds.move ));
		inf3.ListAction.Add(
				new ObjWAtk.AtkAction(
						EA_02.TimeAftEfc + EA_02.TimeRest ));
		// Entries 2, 3 and 4 are the same AtkInfo object, so a change to its ListAction affects
		// all three.
		objWAtk.ListAtkInfo.Add(inf3);
		//   3 2と同じだけど分けておく
		objWAtk.ListAtkInfo.Add(inf3);
		//   4
		objWAtk.ListAtkInfo.Add(inf3);

		// ダッシュ
		//   5
		inf3 = new ObjWAtk.AtkInfo();
		inf3.ListAction.Add(
				new ObjWAtk.AtkAction( EA_03.AnmAtkInt ));
		inf3.ListAction.Add(
				new ObjWAtk.AtkAction( EA_03.TimeSetEfc ));
		inf3.ListAction.Add(
				new ObjWAtk.AtkAction(
						efcInuDash ,
						new Vector3(0, 0, 0),
						EA_03.FEfcInfo ));
		// The dash moves at SPEED_IV_DUSH (16.5, 0). The through state is on for TimeAftEfc and
		// off for the TimeRest that follows.
		inf3.ListAction.Add(
				new ObjWAtk.AtkAction(
						SPEED_IV_DUSH,
						ObjWAtk.Kinds.move ));
		inf3.ListAction.Add(
				new ObjWAtk.AtkAction(
						ObjWAtk.State.through,
						true ));
		inf3.ListAction.Add(
				new ObjWAtk.AtkAction(
						EA_03.TimeAftEfc ));
		inf3.ListAction.Add(
				new ObjWAtk.AtkAction(
						ObjWAtk.State.through,
						false ));
		inf3.ListAction.Add(
				new ObjWAtk.AtkAction(
						EA_03.TimeRest ));
		objWAtk.ListAtkInfo.Add(inf3);

		// 骨
		//   6
		inf3 = new ObjWAtk.AtkInfo();
		inf3.ListAction.Add(
				new ObjWAtk.AtkAction( EA_04.AnmAtkInt ));
		inf3.ListAction.Add(
				new ObjWAtk.AtkAction( EA_04.TimeSetEfc ));
		// Single bone thrown from 0.7 ahead with IV_BONE1.
		inf3.ListAction.Add(
				new ObjWAtk.AtkAction(
						efcInuBone ,
						new Vector3(0.7f, 0, 0),
						EA_04.FEfcInfo,
						new Vector2(IV_BONE1.x 
							, IV_BONE1.y )));
		inf3.ListAction.Add(
				new ObjWAtk.AtkAction(
						EA_04.TimeAftEfc + EA_04.TimeRest ));
		objWAtk.ListAtkInfo.Add(inf3);
		//   7
		inf3 = new ObjWAtk.AtkInfo();
		inf3.ListAction.Add(
				new ObjWAtk.AtkAction( EA_04.AnmAtkInt ));
		inf3.ListAction.Add(
				new ObjWAtk.AtkAction( EA_04.TimeSetEfc ));
		inf3.ListAction.Add(
				new ObjWAtk.AtkAction(
						efcInuBone ,
						new Vector3(0.7f, 0, 0),
						EA_04.FEfcInfo,
						new Vector2(IV_BONE1.x
							, IV_BONE1.y ) ));
		// Second bone from the same point with IV_BONE2, whose x is 2.4 against 1.0.
		inf3.ListAction.Add(
				new ObjWAtk.AtkAction(
						efcInuBone ,
						new Vector3(0.7f, 0, 0),
						EA_04.FEfcInfo,
						new Vector2(IV_BONE2.x
							, IV_BONE2.y )  ));
		inf3.ListAction.Add(
				new ObjWAtk.AtkAction(
						EA_04.TimeAftEfc + EA_04.TimeRest ));
		objWAtk.ListAtkInfo.Add(inf3);

		// 骨－クイック
		//   8
		inf3 = new ObjWAtk.AtkInfo();
		inf3.ListAction.Add(
				new ObjWAtk.AtkAction( EA_04.AnmAtkInt ));
		inf3.ListAction.Add(
				new ObjWAtk.AtkAction( pictGain02 , PI_GAIN02 ));
		inf3.ListAction.Add(
				new ObjWAtk.AtkAction( EA_04.TimeSetEfc ));
		inf3.ListAction.Add(
				new ObjWAtk.AtkAction(
						efcInuBone ,
						new Vector3(0.7f, 0, 0),
						EA_04.FEfcInfo,
						new Vector2(IV_BONE1.x 
							, IV_BONE1.y ) ));
		inf3.ListAction.Add(
				new ObjWAtk.AtkAction(
						efcInuBone ,
						new Vector3(0.7f, 0, 0),
						EA_04.FEfcInfo,
						new Vector2(IV_BONE2.x
							, IV_BONE2.y )  ));
		// Like PunchQuick, the quick bone ends without TimeRest.
		inf3.ListAction.Add(
				new ObjWAtk.AtkAction(
						EA_04.TimeAftEfc ));
		objWAtk.ListAtkInfo.Add(inf3);
	}

	// 演出用のピクチャ関係情報
	private void SetPictInfo()
	{
		// Start calls this before SetAtkInfo, which passes PI_GAIN02 to entries 1 and 8.
		PI_GAIN02.Init(
				new Vector2(0, -0.2f),
				0, 0.283f, false);

	}

	// イベント情報
	private void SetEvent()
	{
		// ステージ４は特殊進行
		if (GameInfo.StageNum == GameInfo.SNum.Stage4)
		{
			// Event用Obj
			evRangeR.SetActive(false);
			// On Stage4 both event panels are turned off and objEvent gets only the name, with no
			// progress list.
			evRangeL.SetActive(false);

			// Eventエリア情報登録
			objEvent.Init(NameEObj.Inu);

			// 影の着地をOFFにしておく
			sdw.GetComponent<SdwCtrl>().ClearJumpOFFAndSetON();
		}
		else
		{
			// Eventエリア情報登録
			objEvent.Init(NameEObj.Inu,
					new Vector2(0f, GUIDE_OFFSET_Y),
					1);

			// Eventプログレス用の情報を設定
			List<ObjEvent.ScProgInfo> scprg = new List<ObjEvent.ScProgInfo>();
			ObjEvent.ScProgInfo prg;
			// 一段階目 登場
			prg = new ObjEvent.ScProgInfo(0, 1, 1);
			// Four progress entries in order: entrance, just before the second-stage change, the
			// whole second stage, and the forced end after the win.
			scprg.Add(prg);
			// 二段階目 二段階目に移行する変身手前
			prg = new ObjEvent.ScProgInfo(1, 2, 2, 1, 1);
			scprg.Add(prg);
			// 二段階目 開始から最後まで
			prg = new ObjEvent.ScProgInfo(2, 2, 2);
			scprg.Add(prg);
			// 強制終了 勝利後の終了会話から
			prg = new ObjEvent.ScProgInfo(3, 4, 4, 1, 1);
			scprg.Add(prg);

			// 情報取得
			int cnt = EventListAll.GetSaveValSc(1);
			// A saved scenario value of 0 turns on auto-start; that value is also passed to
			// SetScProgInfo below.
			if (cnt == 0)
			{
				objEvent.SetAutoStart(true);
			}

			// 解説中に再開した場合は強制終了
			if (EventListSt04.GetSaveValSc(
						EventListSt04.EnScenarioA04.PenP02)
					== Pen02EvCtrl.EVTVAL_KAIZOKU)
			{
				// When the Stage 4 save value equals Pen02EvCtrl.EVTVAL_KAIZOKU, cnt is forced to
				// 3 whatever value was saved.
				cnt = 3;
			}

			// 値セット
			objEvent.SetScProgInfo(scprg, cnt);
		}
	}
}
