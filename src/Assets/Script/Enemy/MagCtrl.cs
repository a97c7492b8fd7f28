/*
 * Runs a boss whose health is driven by four part objects (an eye and three hearts) and which
 * attacks while drifting within a horizontal band. Every frame Update sums the HP the parts have
 * lost and removes any amount not yet applied from this enemy's HP. At zero HP it plays death
 * effects and skips all battle logic for that frame. Otherwise the first frame starts the fight,
 * and each later frame runs movement AI, which bounces horizontally and periodically leaves and
 * re-enters vertically, then runs the attack state. Each finished attack queues the special
 * attack.
 */
using UnityEngine;

// 魔術師のコントローラー
public class MagCtrl : EnemyBase {
	// オブジェクト情報
     private static readonly float MAX_HP = 180f;						// 最大HP
	 public GameObject eye;												// パーツ
     public GameObject heart1;											// パーツ
     public GameObject heart2;											// パーツ
     public GameObject heart3;											// パーツ
	// エフェクト・SE・UI
	 public GameObject efcMagTail;										// エフェクト
	 public GameObject efcOrg;											// エフェクト
	 public GameObject seExp2;											// SE
	 public GameObject uiDanger;										// UI
	// 戦闘メンバー
     private static readonly float TIME_WARNING = 10f;					// 警告時間

    private static readonly float FORCE_RUN = 150f;						// 走る力とスピード
    private static readonly float SPEED_MAX_RUN = 2.7f;					// 走る力とスピード
    private static readonly float SPEED_MAX_RUN_V = 1.7f;				// 走る力とスピード

	private static readonly float POS_MOVEOUT = 6.2f;					// 退場する位置

	private static readonly float RANGE_MOVETURN = 10f;					// 初期位置から動く範囲

	// 攻撃パターンに使うIndex
	private enum EnAtkInd {
		Hire = 0,			// 攻撃
		Treat,				// 特殊攻撃
		Trick,				// 特殊攻撃その２
	}
	// 位置の立場
	private enum ePosStatus {
		PreMove	=		0,			// 基準位置
		MoveOut_D,					// 下がる
		MoveIn_U,					// 上がる
		MoveOut_U,					// 上がる
		MoveIn_D,					// 下がる
	}

	/// <summary>
	/// EA_01 provides the Hire timing and the effect info for every orb spawned in all three
	/// patterns; EA_02 provides the Treat timing and the closing tail effect of both special
	/// patterns.
	/// </summary>
	private static readonly ElemAtk EA_01 = new ElemAtk(
		0, 0f, 0f, 0f, 0f, 0f,
		new EfcData.EfcInfo(
			EfcData.attribute.blow,
			ObjShake.Impacts.mid,
			Vector2.zero,
			25f,
			EfcData.StopPwrs.heavy,
			true
		)
	);
	private static readonly ElemAtk EA_02 = new ElemAtk(
		0, 0f, 0f, 0f,
		World.SIZE_1MAP * 5f, 0f,
		new EfcData.EfcInfo(
			EfcData.attribute.heat,
			ObjShake.Impacts.low,
			Vector2.zero,
			15f,
			EfcData.StopPwrs.light,
			true
		)
	);
	// 位置チェックのタイマー
	private float TimerMoveOut = 7.5f;				// 移動する時間

	// コントロールパーツ
	protected Rigidbody2D rigid2D;

	// ギミックパーツのスクリプト
	private MagPartsCtrl scEye;
	private MagPartsCtrl scHt1;
	private MagPartsCtrl scHt2;
	private MagPartsCtrl scHt3;
	private UiDangerCtrl scUiDc;

	// 移動する位置を設定したか
	bool flagMoveOut = false;
	// この敵が本当に動いたか
	bool flagBtlStart = false;
	// 攻撃終了後
	bool flagEndAtk = false;
	// いま、退場位置
	ePosStatus posStatus = ePosStatus.PreMove;

	//--------------------------------------------------
	// イベント処理

	// 実行開始時の処理
	void Start () {
		// 敵情報
		enemyCtrl = GetComponent<EnemyCtrl>();
		EnemyBase.BasicInfo bi = new EnemyBase.BasicInfo(
			0,						// ダメージアニメーションの時間
			FORCE_RUN, SPEED_MAX_RUN,
			new EnemyBase.FindInfo(			// 索敵情報
				World.SIZE_1MAP * 5f, World.SIZE_1MAP * 5f,
				World.SIZE_1MAP * 5f, World.SIZE_1MAP * 5f
			)
		);
		Init( bi );

		// コントローラー
		rigid2D			= GetComponent<Rigidbody2D>();

		// パーツのスクリプト取得
		scEye = eye.GetComponent<MagPartsCtrl>();
		scHt1 = heart1.GetComponent<MagPartsCtrl>();
		scHt2 = heart2.GetComponent<MagPartsCtrl>();
		scHt3 = heart3.GetComponent<MagPartsCtrl>();
		scUiDc = uiDanger.GetComponent<UiDangerCtrl>();

		// とりあえず
		enemyCtrl.Init(
			EnemyCtrl.Types.Normal,
			MAX_HP,
			TIME_WARNING,
			EnemyCtrl.AHMPows.Full, null
		);

		// 攻撃判定の初期化
		objWAtk.Init();
		SetAtkInfo();

		// 移動はなし
		AiMove = EnemyBase.EnMove.wait;

		// レイヤー指定
		gameObject.layer = NameLyr.Picture;

		// とりあえずUI表示はなし
		scUiDc.SetUseUI( false );
		scUiDc.SetLinkLR( objData );
	}
	
	// 毎表示フレーム毎の処理
	void Update () {
		// パーツのダメージ
		bool flagPrev = false;
		// Damage is measured on the parts, not on this object. baseHp is the damage already
		// applied here, truncated to two decimals like GetDmgVal. Only the excess is subtracted:
		// with coefficient 1 and parts having lost 12.5 in total, Hp drops from 180 to 167.5, and
		// on the next frame baseHp is 12.5, so nothing more is taken until the parts lose more.
		float workHp = scEye.GetDmgVal() + scHt1.GetDmgVal() + scHt2.GetDmgVal() + scHt3.GetDmgVal();
		float baseHp = MAX_HP * Option.CoefModeEnmHP - enemyCtrl.Hp;
		baseHp = (float)( System.Math.Truncate( baseHp * 100d ) / 100d );
		if ( workHp > baseHp ) {
			enemyCtrl.DecHp( workHp - baseHp );
			// The death burst spawns an effect at each of the four parts and one explosion sound,
			// and flagPrev keeps the battle code from running on that frame.
			if ( enemyCtrl.Hp <= 0 ) {
				// 攻撃力０のエフェクトを発動
				enemyCtrl.SetEfcDNF( eye.transform.position );
				enemyCtrl.SetEfcDNF( heart1.transform.position );
				enemyCtrl.SetEfcDNF( heart2.transform.position );
				enemyCtrl.SetEfcDNF( heart3.transform.position );
				Instantiate( seExp2, transform.parent );
				flagPrev = true;
			}
		}

		// 前段の処理がないなら行う
		if ( !flagPrev ) {
			// 戦闘前のタイミング
			if ( !flagBtlStart ) {
				// この敵が本当に動いたか
				flagBtlStart = true;
				// この敵のみ移動を始める
				SetAtk( EnAtkInd.Hire );
				// 移動方向（初期位置）
				if ( !objData.FlagLeft ) {
					// The initial horizontal direction follows the facing flag at full run speed.
					// The CheckAI clamp then reverses it at the band edges.
					rigid2D.velocity = new Vector2( SPEED_MAX_RUN, 0 );
				} else {
					rigid2D.velocity = new Vector2( -SPEED_MAX_RUN, 0 );
				}
				// レイヤー指定
				gameObject.layer = NameLyr.Picture;
				// UI表示もする
				scUiDc.SetUseUI( true );
				// 最初の攻撃指定
				indexNextAttck = (int)EnAtkInd.Hire;
				// 移動する
				SetAtk ( EnAtkInd.Hire );
				// パーツのレイヤーを指定
				SetLyrCGo( true );
			}

			// 戦闘には
			UpdateBttle();
		}
	}

    // 戦闘中の処理
	private void UpdateBttle() {
		// 走れるかいな
		CheckFlagSetRun();

		// で、行動
		CheckAI();

		// flagEndAtk is not used here. The AI consumes it on the next frame, because CheckAI runs
		// before this state check.
		if ( enemyCtrl.State == BasePECtrl.States.Normal ) {
			WorkNormal();
		} else if ( enemyCtrl.State == BasePECtrl.States.Attck ) {
			if ( WorkAttck() ) {
				// 攻撃終了したので、通常状態に戻す
				enemyCtrl.SetState( BasePECtrl.States.Normal );
				// 次の攻撃のことも考える必要がある
				flagEndAtk = true;
			}
		}
	}

	// AI
	private void CheckAI() {
		// The character type picks the exit direction: BSK leaves upward and returns downward, and
		// every other type leaves downward and returns upward.
		if ( enemyCtrl.ChType == EnEnm.ChTypes.BSK ) {
			AIBsk();
		} else {
			AINat();
		}

		// 移動範囲を超えない
		if ( transform.position.x >= objData.PosInit.x + RANGE_MOVETURN ) {
			// 逆方向に変更
			rigid2D.velocity = new Vector2( -rigid2D.velocity.x, rigid2D.velocity.y );
			// With PosInit.x = 0, reaching x = 10.3 flips the horizontal velocity and snaps x back
			// to 10, so the boss stays within ±10 of its start.
			transform.position = new Vector3( objData.PosInit.x + RANGE_MOVETURN, transform.position.y, transform.position.z );
		} else if ( transform.position.x <= objData.PosInit.x - RANGE_MOVETURN ) {
			// 逆方向に変更
			rigid2D.velocity = new Vector2( -rigid2D.velocity.x, rigid2D.velocity.y );
			transform.position = new Vector3( objData.PosInit.x - RANGE_MOVETURN, transform.position.y, transform.position.z );
		}

		// （基点位置にいるなら）タイマーの処理
		if ( posStatus == ePosStatus.PreMove && TimerMoveOut > 0f ) {
			// The timer counts down only while the boss is at its base height. On expiry it
			// requests an exit and rearms with a random 5 to 10 seconds, so it cannot count during
			// an exit.
			TimerMoveOut -= Time.deltaTime;
			if ( TimerMoveOut <= 0f ) {
				flagMoveOut = true;
				TimerMoveOut = Random.Range( 5f, 10f );
			}
		}
	}
	// 通常状態
	private void AINat() {
		if ( flagMoveOut ) {
			flagMoveOut = false;
			// Starts the downward exit while keeping the current horizontal velocity.
			posStatus = ePosStatus.MoveOut_D;
			rigid2D.velocity = new Vector2( rigid2D.velocity.x, -SPEED_MAX_RUN_V );
		}
		if ( posStatus == ePosStatus.MoveOut_D ) {
			// The exit height is an absolute world y of -6.2, not an offset from PosInit. Reaching
			// it turns the boss, reverses the vertical velocity, clears active attack effects and
			// restarts the Hire attack.
			if ( transform.position.y <= -POS_MOVEOUT ) {
				posStatus = ePosStatus.MoveIn_U;
				objData.SetTurn();
				rigid2D.velocity = new Vector2( rigid2D.velocity.x, SPEED_MAX_RUN_V );
				transform.position = new Vector3( transform.position.x, -POS_MOVEOUT, transform.position.z );
				// 攻撃判定もなしにする
				objWAtk.ClearEfc();
				// 最初の攻撃指定
				indexNextAttck = (int)EnAtkInd.Hire;
				// さっきの攻撃を行う
				SetAtk(EnAtkInd.Hire);
			}
		} else if ( posStatus == ePosStatus.MoveIn_U ) {
			// Once back at the starting height, vertical motion stops and y is snapped to
			// PosInit.y, and the state returns to PreMove so the exit timer runs again.
			if ( transform.position.y >= objData.PosInit.y ) {
				posStatus = ePosStatus.PreMove;
				rigid2D.velocity = new Vector2( rigid2D.velocity.x, 0f );
				transform.position = new Vector3( transform.position.x, objData.PosInit.y, transform.position.z );
			}
		}

		// After any finished attack, the special attack is queued. SetAtk may replace it with
		// Trick.
		if ( flagEndAtk ) {
			flagEndAtk = false;
			// そもそも、特殊攻撃は使わない指定だってできる
			SetAtk( EnAtkInd.Treat );
		}
	}
	private void AIBsk() {
		if ( flagMoveOut ) {
			flagMoveOut = false;
			// This mirrors AINat: the boss exits upward to world y +6.2, then comes back down to
			// PosInit.y.
			posStatus = ePosStatus.MoveOut_U;
			rigid2D.velocity = new Vector2( rigid2D.velocity.x, SPEED_MAX_RUN_V );
		}
		if ( posStatus == ePosStatus.MoveOut_U ) {
			if ( transform.position.y >= POS_MOVEOUT ) {
				posStatus = ePosStatus.MoveIn_D;
				objData.SetTurn();
				rigid2D.velocity = new Vector2( rigid2D.velocity.x, -SPEED_MAX_RUN_V );
				transform.position = new Vector3( transform.position.x, POS_MOVEOUT, transform.position.z );
				// 攻撃判定もなしにする
				objWAtk.ClearEfc();
				// 最初の攻撃指定
				indexNextAttck = (int)EnAtkInd.Hire;
				// さっきの攻撃を行う
				SetAtk(EnAtkInd.Hire);
			}
		} else if ( posStatus == ePosStatus.MoveIn_D ) {
			if ( transform.position.y <= objData.PosInit.y ) {
				posStatus = ePosStatus.PreMove;
				rigid2D.velocity = new Vector2( rigid2D.velocity.x, 0f );
				transform.position = new Vector3( transform.position.x, objData.PosInit.y, transform.position.z );
			}
		}

		if ( flagEndAtk ) {
			flagEndAtk = false;
			// そもそも、特殊攻撃は使わない指定だってできる
			SetAtk( EnAtkInd.Treat );
		}
	}
	//--------------------------------------------------
	// サブルーチン

	// 攻撃関数内から使われるもので、パーツのレイヤーを変更する
	private void SetLyrCGo( bool setFlag ) {
		// With true, each part moves to the EnemyEfcOnly layer; with false, back to Picture.
		scEye	.ChangeLyr( setFlag );
		scHt1	.ChangeLyr( setFlag );
		scHt2	.ChangeLyr( setFlag );
		scHt3	.ChangeLyr( setFlag );
	}

	// 攻撃を行う前に必要な処理
	private void SetAtk( EnAtkInd atk ) {
		// 特殊アクションを使わない指定のとき
		if ( Option.FlagOVTreat && atk == EnAtkInd.Treat ) {
			// When the option is set, every Treat request becomes Trick.
			atk = EnAtkInd.Trick;
		}
		indexNextAttck = (int)atk;

		// 時間
		float time = 0;
		// Trick matches neither branch, so TimerAct is set to 0 for it.
		if ( atk == EnAtkInd.Hire ) {
			time = EA_01.TimeAll;
		} else if ( atk == EnAtkInd.Treat ) {
			time = EA_02.TimeAll;
		}

		// 攻撃判定を一旦消す
		objWAtk.WoakAtkPre();

		// 状況を変える
		enemyCtrl.SetState( BasePECtrl.States.Attck );
		// 移動はしない
		AiMove = EnemyBase.EnMove.wait;
		// 時間を合わせる
		TimerAct = time;
		// 状態が切り替わるので走れるかをリセットする
		flagSetRun = true;
	}

	//--------------------------------------------------
	// セットアップ

	// 攻撃判定の初期化
	private void SetAtkInfo() {
		// 弱攻撃用
		ObjWAtk.AtkInfo wai0 = new ObjWAtk.AtkInfo();
		//.. 初期エフェクトモードの設定
		wai0.ListAction.Add( new ObjWAtk.AtkAction( EA_01.TimeSetEfc ) );
		//.. 視本エフェクトの設定
		wai0.ListAction.Add( new ObjWAtk.AtkAction( efcMagTail, new Vector2(-6.10f, -0.20f), EA_01.FEfcInfo ) );
		//.. 終了待ち時間
		wai0.ListAction.Add( new ObjWAtk.AtkAction( EA_01.TimeAftEfc + EA_01.TimeRest ) );
		// The patterns are added in the order Hire, Treat, Trick, matching the enum values 0, 1
		// and 2 that SetAtk stores in indexNextAttck.
		objWAtk.ListAtkInfo.Add( wai0 );
		// 特殊攻撃用
		ObjWAtk.AtkInfo wai1 = new ObjWAtk.AtkInfo();
		// 飛ばす位置（基準位置）
        float LEN_SET_EFC = 4.5f;
		// ii takes the values 0, 8, …, 352, which gives 45 steps with a 0.15 s wait each (6.75 s)
		// before the final 0.1 s wait and the tail effect.
		for ( int ii = 0; ii < 360; ii += 8 ) {
			// 本来到達する場所
			Vector2 getPosR = GetPosRound( ii );
			// 判定に問題のない場所
			Vector2 getPosT = GetPosRound( ii + 90 );
			//.. 視本エフェクトの設定
			wai1.ListAction.Add( new ObjWAtk.AtkAction( efcOrg, new Vector2(4.8f, -0.15f), EA_01.FEfcInfo, new Vector2( LEN_SET_EFC * getPosR.x, LEN_SET_EFC * getPosR.y ) ) );
			// The second orb of each step sits a quarter turn (ii + 90) further around the same
			// 4.5-radius circle.
			wai1.ListAction.Add( new ObjWAtk.AtkAction( efcOrg, new Vector2(0.0f, 0.05f), EA_01.FEfcInfo, new Vector2( LEN_SET_EFC * getPosT.x, LEN_SET_EFC * getPosT.y ) ) );
			//.. 終了待ち時間
			wai1.ListAction.Add( new ObjWAtk.AtkAction( 0.15f ) );
		}
		//.. 終了待ち時間
		wai1.ListAction.Add( new ObjWAtk.AtkAction( 0.1f ) );
		//.. エフェクトの設定
		wai1.ListAction.Add( new ObjWAtk.AtkAction( efcMagTail, new Vector2(-6.10f, -0.20f), EA_02.FEfcInfo ) );
		objWAtk.ListAtkInfo.Add( wai1 );
		// 特殊攻撃用その２
		ObjWAtk.AtkInfo wai2 = new ObjWAtk.AtkInfo();
		// 飛ばす位置（基準位置）
		for ( int ii = 0; ii < 360; ii += 8 ) {
			// 本来到達する場所
			Vector2 getPosR = GetPosRound( ii );
			// 反対位置にも
			//.. 視本エフェクトの設定
			wai2.ListAction.Add( new ObjWAtk.AtkAction( efcOrg, new Vector2(4.8f, -0.15f), EA_01.FEfcInfo, new Vector2( LEN_SET_EFC * getPosR.x, LEN_SET_EFC * getPosR.y )  ) );
			// The extra orb is the point reflection of the first through the centre, so Trick
			// spawns three orbs per step where Treat spawns two.
			wai2.ListAction.Add( new ObjWAtk.AtkAction( efcOrg, new Vector2(4.8f, -0.15f), EA_01.FEfcInfo, new Vector2( -LEN_SET_EFC * getPosR.x, -LEN_SET_EFC * getPosR.y )  ) );

			// 判定に問題のない場所
			Vector2 getPosT = GetPosRound( ii + 90 );
			//.. 視本エフェクトの設定
			wai2.ListAction.Add( new ObjWAtk.AtkAction( efcOrg, new Vector2(0.0f, 0.05f), EA_01.FEfcInfo, new Vector2( LEN_SET_EFC * getPosT.x, LEN_SET_EFC * getPosT.y ) ) );
			//.. 終了待ち時間
			wai2.ListAction.Add( new ObjWAtk.AtkAction( 0.15f ) );
		}
		//.. 終了待ち時間
		wai2.ListAction.Add( new ObjWAtk.AtkAction( 0.1f ) );
		//.. エフェクトの設定
		wai2.ListAction.Add( new ObjWAtk.AtkAction( efcMagTail, new Vector2(-6.10f, -0.20f), EA_02.FEfcInfo ) );
		objWAtk.ListAtkInfo.Add( wai2 );
	}

	// 角度から円周上の位置を返す
	public static Vector2 GetPosRound( int angle ) {
		// Negative angles are clamped to 0 rather than wrapped. Values at or above the table size,
		// such as ii + 90 up to 442, are reduced by the table size until they index the table.
		while( angle < 0 ) {
			angle = 0;
		}
		while( angle >= World.NUM_TABLE_ROUND ) {
			angle -= World.NUM_TABLE_ROUND;
		}
		return new Vector2(World.TableRound[angle].x, World.TableRound[angle].y);
	}
}
