/*
 * Drives a battle object that runs toward the player and answers player hits with one of two
 * attacks. Each frame, Update checks grounding, processes the effect hits collected in the base
 * class lists, then either advances the attack timer or, in the normal state, chases. A hit during
 * battle while not attacking calls SetAtk, which spawns a picture and an attack effect, sets the
 * state, timer and animator, and turns pass-through on. UpdateOrg counts the timer down and
 * restores the normal state. The boss bar fetched from GameProc decides which attack is used.
 */
using UnityEngine;

/// <summary>
///		バトル中のオブジェクト動作制御(プレシジョン)
/// </summary>
public class ObkPweFrCtrl : BasePECtrl {
	// 定数定義
	// ダッシュ力
	private static readonly float FORCE_RUN = 110.0f;
	// 最大移動速度
	private static readonly float SPEED_MAX_RUN = 2.0f;

	// 格闘攻撃システム値
	// 攻撃行動までの時間(User)
	private static readonly float TIME_ATK01 = 0.433f;
	// 攻撃行動までの時間(User)
	private static readonly float TIME_ATK02 = 0.85f;
	// 攻撃2行動アクション開始までの時間(User)
	private static readonly float TIME_ATK02_JUMP = 0.417f;

	// 行動後時間(User)
	private static readonly float TIME_ATKAFT = 0.4f;

	/// <summary>
	/// Distance within which CheckPL stops issuing run steps toward the player.
	/// </summary>
	private float RANGE_STANDBY = 4.0f;

	// 攻撃2の跳ねる力
	private static readonly Vector2 VELOC_JUMP = new Vector2(0, 10.0f);

	// エフェクト情報
	private static readonly EfcData.EfcInfo EFC_ATK01 = new EfcData.EfcInfo(
		EfcData.attribute.blow,
		ObjShake.Impacts.mid,
		Vector2.zero,
		30.0f,
		EfcData.StopPwrs.light,
		true);
	private static readonly EfcData.EfcInfo EFC_ATK02 = new EfcData.EfcInfo(
		EfcData.attribute.slash,
		ObjShake.Impacts.mid,
		Vector2.zero,
		50.0f,
		EfcData.StopPwrs.heavy,
		true);

	// 制御用データ
	public GameObject efcPweAtk01;
	public GameObject efcPweAtk02;
	public GameObject pictGain02;

	// 座標情報
	private PictData.PictInfo PI_GAIN02 = new PictData.PictInfo();

	// 作業用変数群
	// コンポーネント
	private ObjData				objData;
	private ObjPLSeek			objPLSeek;
	private ObjWStdRun			objWStdRun;
	private BossBarCtrl			bossBarCtrl;
	private float				timerAtkWork;
	/// <summary>
	/// Set only for attack 2 and cleared when its delayed jump fires, so that jump happens once per
	/// attack.
	/// </summary>
	private bool				flagAtk02;



	/// <summary>
	///		初回処理
	/// </summary>
	void Start () {
		// コンポーネント取得
		animator = GetComponent<Animator>();
		rigid2D = GetComponent<Rigidbody2D>();
		coll2D = GetComponent<CapsuleCollider2D>();
		scObjShake = Camera.main.GetComponent<ObjShake>();
		objData = GetComponent<ObjData>();
		objPLSeek = GetComponent<ObjPLSeek>();
		objWStdRun = GetComponent<ObjWStdRun>();
		GameObject goTempo = GameObject.FindGameObjectWithTag(NameTag.GameController);
		GameProc gameProc  = goTempo.GetComponent<GameProc>();
		// Needs an object tagged GameController holding a GameProc in the scene at start.
		bossBarCtrl = gameProc.GetBossBarCtrl();

		// ルーチンワーク初期化
		objWStdRun.Init(FORCE_RUN, SPEED_MAX_RUN);

		// Layer numbers are set here in Start, before SetAtk first calls SetFlagThrough.
		numToLayerNormal = NameLyr.Enemy;
		numToLayerPass = NameLyr.EnemyPass;

		// 座標情報をセット
		SetPictInfo();
	}
	
	// Update is called once per frame
	void Update () {
		// 接地処理
		CheckInGround();

		// エフェクトヒット確認
		CheckHitEfc();

		// 自分更新処理
		UpdateOrg();
	}

	// 自分更新処理
	private void UpdateOrg() {
		// 作業時間処理
		if (State == States.Attck && timerAtkWork > 0) {
			// Counts down only in the attack state while time remains; reaching zero ends the
			// attack and turns pass-through off.
			timerAtkWork -= Time.deltaTime;
			if (timerAtkWork <= 0) {
				SetState(States.Normal);
				SetFlagThrough(false);
			} else if (flagAtk02 && timerAtkWork <= TIME_ATK02_JUMP + TIME_ATKAFT) {
				rigid2D.velocity = VELOC_JUMP;
				flagAtk02 = false;
			}
		}

		if (State == States.Normal) {
			CheckPL();
		}
	}

	// プレイヤーのチェック
	private void CheckPL() {
		// プレイヤーの位置リクエスト
		objPLSeek.OrientedPlayer();

		// プレイヤーが一定範囲内にいないなら追跡モードへ
		if (!objPLSeek.CheckInRange(RANGE_STANDBY)) {
			// Outside 4.0 units it runs in the direction ObjData reports; inside, no run step is
			// issued.
			objWStdRun.WorkStdRun(objData.FlagLR);
		}
	}


	/// <summary>
	///		座標情報のセット
	/// </summary>
	private void SetPictInfo() {
		// キックパーティクルの座標
		PI_GAIN02.Init(Vector2.zero, 0.0f, 0.283f, false);
	}

	/// <summary>
	///		攻撃
	/// </summary>
	private void SetAtk() {
		GameObject goTemp = Instantiate(pictGain02, transform);
		goTemp.GetComponent<PictData>().Init(PI_GAIN02, false);

		int num = 1;
		// Attack 1 is used while more than half the battle time remains or the boss bar is not in
		// its wait work; attack 2 is used otherwise. Attack 1 jumps at once and lasts 0.433 + 0.4
		// = 0.833 seconds.
		if (bossBarCtrl.TimerBattle > BossBarCtrl.TIME_BATTLE * 0.5f || bossBarCtrl.WorkNow != BossBarCtrl.Works.wait) {
			SetState(States.Attck);
			timerAtkWork = TIME_ATK01;
			CreateEfc(EFC_ATK01, efcPweAtk01);
			flagAtk02 = false;
			rigid2D.velocity = VELOC_JUMP;
		} else {
			SetState(States.Attck);
			num = 2;
			timerAtkWork = TIME_ATK02;
			CreateEfc(EFC_ATK02, efcPweAtk02);
			flagAtk02 = true;
		}
		// Both durations get the same after-time added here.
		timerAtkWork += TIME_ATKAFT;

		SetFlagThrough(true);
		animator.SetInteger(AnmTrg.EvtInt, num);
		animator.SetTrigger(AnmTrg.EvtTrigger);
	}

	/// <summary>
	///		エフェクトを作る
	/// </summary>
	/// <returns>生成したゲームオブジェクト</returns>
	/// <param name="efcInfo">エフェクト情報</param>
	/// <param name="efcGo">エフェクトプレハブ</param>
	private GameObject CreateEfc(EfcData.EfcInfo efcInfo, GameObject efcGo) {
		GameObject goTemp = Instantiate(efcGo, transform);
		goTemp.GetComponent<EfcPermCtrl>().Init(efcInfo, gameObject);
		goTemp.transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);

		// エフェクトデータを取得して世代番号を更新する(0は使わない)
		EfcData efcData = goTemp.GetComponent<EfcData>();
		// The shared counter is incremented before it is read, so the first number handed out is
		// 1.
		uint workSNum; ObjWAtk.SEfcSNumIndex += 1; workSNum = ObjWAtk.SEfcSNumIndex;
		efcData.SetSNum(workSNum);

		return goTemp;
	}


	/// <summary>
	///		エフェクトヒット処理
	/// </summary>
	private void CheckHitEfc() {
		if (HitColEfcGOList.Count > 0) {
			// ゲームオブジェクトからくるエフェクト
			// ヒット情報チェック
			bool flagHit;
			foreach (Collision2D efcCol in HitColEfcGOList) {
				flagHit = false;
				// Skips collisions whose object was destroyed after they were recorded.
				if (efcCol.gameObject != null) {
					// プレイヤーが出したエフェクトか
					if (efcCol.gameObject.tag == NameTag.pEfc) {
						flagHit = true;
						// リフレクターがくれたエフェクトか
					} else if (efcCol.gameObject.tag == NameTag.Reflecter &&
						efcCol.gameObject.GetComponent<ReflecterCtrl>().flagPL) {
						flagHit = true;
					}

					if (flagHit) {
						EfcData efcData = efcCol.gameObject.GetComponent<EfcData>();
						// Damage goes through only if the base class's CheckSNum accepts the
						// effect's number.
						if (CheckSNum(efcData)) {
							// Collision hits use the first contact point; the trigger hits below
							// use the x of the effect's owner instead.
							float hitX = efcCol.contacts[0].point.x;
							// ダメージ処理
							WorkDmg(efcData, hitX);
						}
					}
				}
			}

			// ヒットリストクリア
			HitColEfcGOList.Clear();
		}
		if (HitTrgEfcGOList.Count > 0) {
			// トリガーのみのエフェクト
			// ヒット情報チェック
			foreach (Collider2D efcTrg in HitTrgEfcGOList) {
				// Trigger-only effects count only with the pEfc tag; reflector effects are handled
				// only through collisions.
				if (efcTrg.gameObject.tag == NameTag.pEfc) {
					EfcData efcData = efcTrg.gameObject.GetComponent<EfcData>();
					if (CheckSNum(efcData)) {
						float hitX = efcData.GoMaster.transform.position.x;
						// ダメージ処理
						WorkDmg(efcData, hitX);
					}
				}
			}

			// ヒットリストクリア
			HitTrgEfcGOList.Clear();
		}

		// This list is emptied each frame without being read.
		if (HitEfcList.Count > 0) {
			HitEfcList.Clear();
		}
	}

	/// <summary>
	///		ダメージ処理
	/// </summary>
	/// <param name="efcData">ヒットしてきたエフェクトのデータ</param>
	/// <param name="hitX">ヒットしたX座標</param>
	private void WorkDmg(EfcData efcData, float hitX) {
		if (GameInfo.FlagBttle) {
			// Hits during an attack are ignored, so a new attack cannot start until the current
			// one ends.
			if (State != States.Attck) {
				SetAtk();
				SetShake(efcData.Impact);
			}
		}
	}


	/// <summary>
	///		落下奈落の処理
	/// </summary>
	override protected void WorkDeathLine() {
		Vector2 posInit = GetComponent<ObjData>().PosInit;
		transform.position = new Vector3(posInit.x, posInit.y, transform.position.z);
		// Returns to the start position from ObjData, keeping z, with a small upward speed.
		rigid2D.velocity = new Vector2(0, 1.0f);
	}
}
