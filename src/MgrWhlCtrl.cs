/*
 * Runs a boss object that rotates until released and reports damage through GetDmgVal. Each
 * GetDmgVal call returns the HP lost so far until HP falls to OFF_HP. That call latches flagOff,
 * which stops the rotation in Update and makes the object pass-through, and from then on the fixed
 * MgrCtrl.MAX_HP_WHL is returned.
 */
using UnityEngine;

/*
 * マネージャーホイールコントローラクラス
 */

public class MgrWhlCtrl : EnemyBase
{
	private static readonly float MAX_HP = 1000.0f;                   //最大HP
	/// <summary>
	/// Set once when the type initializes, using Option.CoefModeEnmHP at that moment. With a
	/// coefficient of 1 it is 1000 minus MgrCtrl.MAX_HP_WHL.
	/// </summary>
	private static readonly float OFF_HP = MAX_HP *
                                 Option.CoefModeEnmHP -
                                 MgrCtrl.MAX_HP_WHL; //停止時HP
	private static readonly float TIME_WARNING = 10.0f;               //ピンチ時間
	private static readonly float TIME_ANM_DMG = 0.217f;              //被ダメージアニメ時間
	private static readonly int   EVTINT_STOP  = 0;                   //停止時ObjDataイベント値

    private bool  flagOff;
    private float timer50ms;
    private bool  flagBtlStart;

	// Start is called before the first frame update
	void Start()
	{
        //EnemyCtrl初期化
        enemyCtrl = GetComponent<EnemyCtrl>();
        enemyCtrl.InitDataEnm(100, transform.position.x, transform.position.y,
                              true, false,false, EnEnm.ChTypes.NAT);

        //エリア遷移に必要な情報を取得する
        BasicInfo bi = new BasicInfo(TIME_ANM_DMG, 0.0f, 0.0f);
        Init(bi);
        //EnemyCtrlの追加初期化
        enemyCtrl.Init(EnemyCtrl.Types.Boss, MAX_HP, TIME_WARNING,
                       EnemyCtrl.AHMPows.Full, null);
	}

    // Update is called once per frame
    void Update()
    {
        //共通Update処理
        if (UpdateEx() && !flagBtlStart)
        {
            // Runs once, on the first frame UpdateEx returns true. The reset below uses the
            // unscaled MAX_HP.
            flagBtlStart = true;

            //キャラが入れ替わった場合、Hp値を再初期化する
            if (Option.FlagSpecial)
            {
                enemyCtrl.SetHpAndMaxHp(MAX_HP);
            }
        }

        //本体が発射した後はひたすら回転
        if (!flagOff)
        {
            timer50ms += Time.deltaTime;

            // timer50ms is never cleared, so after the first 0.05 s the object turns -1.5 degrees
            // about z on every frame.
            if (timer50ms >= 0.05f)
            {
                transform.Rotate(0f, 0f, -1.5f);
            }
        }
    }

    //本体へのダメージ処理
    public float GetDmgVal()
    {
        //一定値のダメージを通して、それ以外は0を返す
        float val = MgrCtrl.MAX_HP_WHL;

        //このフラグがたつと、ダメージが0になる
        if (!flagOff)
        {
            //規定の残りHPになったら、発射フラグを立ててダメージ無効にする
            if (enemyCtrl.Hp <= OFF_HP)
            {
                flagOff = true;

                enemyCtrl.SetEfcDNF();
                enemyCtrl.SetFlagThrough(true);
                objData.SetChangeAnm(EVTINT_STOP);
            }
            else
            {
                val = MAX_HP * Option.CoefModeEnmHP - enemyCtrl.Hp;
                // Keeps two decimals: with a coefficient of 1 and Hp 987.456, 12.544 becomes
                // 1254.4, then 1254, then 12.54.
                val = (float)(System.Math.Truncate(val * 100.0) / 100.0);
            }
        }

        return val;
    }

    //レイヤーを設定する
    public void ChangeLyr(bool  setFlag)
    {
        if (setFlag)
        {
            gameObject.layer = NameLyr.EnemyEfcOnly;
        }
        else
        {
            gameObject.layer = NameLyr.Picture;
        }
    }
}
