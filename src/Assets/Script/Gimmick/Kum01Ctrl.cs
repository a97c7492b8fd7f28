/*
 * Drives a 120-HP gimmick that only player effects, or reflectors flagged for the player, can hit.
 * Each accepted hit shakes the camera, stuns it, adds knockback and subtracts HP. Trigger hits are
 * also registered as continuous hits, whose timers tick and expire every frame. At zero HP the
 * base point is lifted for one second and the gimmick is then marked as out.
 */
using UnityEngine;

// ギミック（Kum01）のコントローラー
public class Kum01Ctrl : BasePECtrl {

	// 移動ギミック
	public bool flagMove;

    private static readonly float HP_MAX = 120f;									// 最大体力

    private static readonly string NAME_BASEPOINT = "basePoint";                    // 基点要素の名前
    private static readonly string NAME_EFC = "efcKum01";							// エフェクト要素の名前

    private static readonly float MOVE_Y_OUT = 3.25f;								// 退場時の移動量

	private static readonly float TIME_CHACK_POSY = 1f;								// 位置チェック毎時間

	private static readonly EfcData.EfcInfo myEfcInfo = new EfcData.EfcInfo(
		EfcData.attribute.blow,
		ObjShake.Impacts.mid,
		new Vector2(3f, 0f),		// 当たったときの移動量
		10f,
		EfcData.StopPwrs.light,
		false
	);

	// 退場の状態
	private enum EStateOut {
		none =	0,			// なにもしていない

		move,				// 移動
		posOut				// 退場位置から動かない
	}
	/// <summary>
	/// This holds the one-second window in which the base point is held raised after HP reaches
	/// zero.
	/// </summary>
	private float timerChackPosY = TIME_CHACK_POSY;			// 位置チェック用時間

	// 似非親子のための基準点
	private Transform tfBasePoint;
	// 退場したか
	private bool flagOut;
	// 元位置
	private float posYInit;

	// 実行開始時の処理（アニメーションの準備など）
	void Start () {

		animator		= GetComponent<Animator>();
		rigid2D			= GetComponent<Rigidbody2D>();
		coll2D			= GetComponent<CapsuleCollider2D>();
		scObjShake		= Camera.main.GetComponent<ObjShake>();

		// 体力
		HpMax			= HP_MAX;									// 最大体力
		Hp				= HpMax;									// 体力　最大体力に合わせる

		// The base point's starting height is recorded so the exit lift is relative to it.
		tfBasePoint		= transform.Find(NAME_BASEPOINT);			// 似非親子のための基準点
		posYInit = tfBasePoint.position.y;							// 元位置
		
		// エフェクトの初期化
		GameObject goEfc = transform.Find(NAME_EFC).gameObject;
		EfcPermCtrl scEfc = goEfc.GetComponent<EfcPermCtrl>();
		scEfc.Init(myEfcInfo, gameObject);
		if ( flagMove ) {
			// The moving variant gets a one-time launch velocity of (12, 1) at start.
			rigid2D.velocity = new Vector2( 12f, 1f );
		}
	}


	// 毎表示フレーム毎の処理
	void Update () {
		// 退場用
		if ( !flagOut && Hp <= 0f ) {
			// For one second, the base point is set to 3.25 above its start on every frame. Then
			// flagOut stops this block from running again.
			if ( timerChackPosY > 0f ) {
				tfBasePoint.position = new Vector3( tfBasePoint.position.x, posYInit + MOVE_Y_OUT, tfBasePoint.position.z);
				timerChackPosY -= Time.deltaTime;
			} else {
				flagOut = true;
			}
		}
		// 当たった判定のカウント
		if ( HitEfcList.Count > 0 ) {
			for ( int ii = 0; ii < HitEfcList.Count; ii ++ ) {
				HitEfcList[ii].DecTimeDel();
			}
			// Removal runs backwards so RemoveAt does not shift the entries still to be checked.
			for ( int ii = HitEfcList.Count - 1; ii >= 0; ii -- ) {
				if ( HitEfcList[ii].FlagDel ) {
					HitEfcList.RemoveAt( ii );
				}
			}
		}
	}

	// 当たったときの処理
	void OnCollisionEnter2D( Collision2D other ) {
		bool flagColl = false;
		if ( other.gameObject.tag == NameTag.pEfc ) {
			flagColl = true;
		} else if ( other.gameObject.tag == NameTag.Reflecter ) {
			// A reflector counts only when its flagPL is true.
			if ( other.gameObject.GetComponent<ReflecterCtrl>().flagPL ) {
				flagColl = true;
			}
		}
		if ( flagColl ) {
			// 当たった攻撃判定の取得
			EfcData scEfc = other.gameObject.GetComponent<EfcData>();
			// エフェクトに対する反応＞＞エフェクトで打ち返したときにのみ反応
			if ( CheckSNum( scEfc ) ) {
				// 当たった位置
				float posX = other.contacts[0].point.x;
				// ダメージ処理
				WorkDmg( scEfc, posX );
			}
		}
	}
	// トリガーに当たったときの処理
	void OnTriggerEnter2D( Collider2D other ) {
		// 攻撃判定を持っているオブジェクト
		if ( other.gameObject.tag == NameTag.pEfc ) {
			EfcData scEfc = other.gameObject.GetComponent<EfcData>();
			bool flagSet = false;
			// If the touched collider has no EfcData, the parent's is used instead, and flagSet
			// tells SetPermHitEfc that the hit came through a child.
			if ( scEfc == null ) {
				scEfc = other.gameObject.transform.parent.gameObject.GetComponent<EfcData>();
				flagSet = true;
			}
			// エフェクトに対する反応＞＞エフェクトで打ち返したときにのみ反応
			if ( CheckSNum( scEfc ) ) {
				// 常時ダメージのリストに登録
				SetPermHitEfc( other.gameObject, flagSet );
				// 当たった位置
				float hitX = scEfc.GoMaster.transform.position.x;
				// ダメージ処理
				WorkDmg( scEfc, hitX );
			}
		}
	}

	// 打ち返されたときの処理
	private void WorkDmg( EfcData efcData, float hitX ) {

		// 画面の揺れ
		SetShake( efcData.Impact );

		// スタン状態
		FlagStan = true;
		
		// 衝撃力
		float coefImpact = 1f;
		// Knockback points away from the hit side. With HitMove.x = 3, a hit at x = 5 on a gimmick
		// at x = 2 gives coefficient -1, so velocity.x drops by 3.
		if ( hitX > transform.position.x ) {
			coefImpact = -1f;
		}

		// 打ち返しの移動
		float val = rigid2D.velocity.x + efcData.HitMove.x * coefImpact;
		float valY = rigid2D.velocity.y + efcData.HitMove.y;
		rigid2D.velocity = new Vector2( val, valY );

		// ダメージ
		animator.SetTrigger( AnmTrg.DmgTrigger );

		// 体力の処理
		Hp -= efcData.DamageHp;
		// HP is clamped at 0 so the exit check in Update sees exactly zero.
		if ( Hp < 0 ) {
			Hp = 0f;
		}
	}

	// デスラインの処理（なにもしない）
	protected override void WorkDeathLine() {
	}
}
