/*
 * Makes one stationary boss part with 1000 HP, scaled by the difficulty coefficient, whose lost HP
 * the boss reads every frame to compute its own damage. The boss can also switch the part's layer.
 */
using UnityEngine;

// 魔術師のパーツのコントローラー
public class MagPartsCtrl : EnemyBase {
	// オブジェクト情報
     private static readonly float MAX_HP = 1000f;												// 最大HP
     private static readonly float TIME_WARNING = 10f;											// 警告時間
    private static readonly float TIME_ANM_DMG = 0.217f;										// ダメージアニメーションの時間

	// 実行開始時の処理
	void Start () {
		// 敵情報
		enemyCtrl = GetComponent<EnemyCtrl>();
		// 位置
		enemyCtrl.InitDataEnm( 100, transform.position.x, transform.position.y, false, false, false, EnEnm.ChTypes.NAT );
		EnemyBase.BasicInfo bi = new EnemyBase.BasicInfo(
			TIME_ANM_DMG,			// ダメージアニメーション
			0, 0						// 移動なしなので、スピードなし
		);
		Init( bi );

		// とりあえず
		enemyCtrl.Init(
			EnemyCtrl.Types.Normal,
			MAX_HP,
			TIME_WARNING,
			EnemyCtrl.AHMPows.Full, null
		);
	}
	
	// 毎表示フレーム毎の処理
	void Update () {
		// フレーム毎の処理
		UpdateEx();
	}

	/// <summary>
	/// Returns the HP lost so far, truncated to two decimals, so the boss's sum compares against
	/// its own equally truncated value.
	/// </summary>
	public float GetDmgVal() {
		return (float)( System.Math.Truncate( (MAX_HP * Option.CoefModeEnmHP - enemyCtrl.Hp) * 100d ) / 100d );
	}

	// レイヤーを切り替える
	public void ChangeLyr( bool setFlag ) {
		if ( setFlag ) {
			gameObject.layer = NameLyr.EnemyEfcOnly;
		} else {
			gameObject.layer = NameLyr.Picture;
		}
	}
}
