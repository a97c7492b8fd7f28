/*
 * Drives the boss battle bar shown near the player: a one-second spin-in, then a countdown whose
 * drain speed depends on the current bar color, and the timeout outcome. InitBossBar or
 * ResetBossBar starts the roll state; WorkRoll spins the bar and, at the end, shows the timer and
 * spawns the boss name, then switches to the countdown in UpdateTimerBattle. SetBossBar picks
 * which colored bar child is visible and resizes it to the remaining time. On timeout the boss
 * enters its second phase if SetFlagNextBar was called; otherwise the player or boss is defeated
 * and EndBossBar hides everything. In both active states the bar's x follows the player, clamped
 * to the area.
 */
using UnityEngine;

/*********************************************************/
//ボスバー、ボス戦タイマー管理クラス
/*********************************************************/
public class BossBarCtrl : MonoBehaviour
{
    //ボスバーオブジェクト
    public GameObject BossBar0;
    public GameObject BossBar1;
    public GameObject BossBar2;
    public GameObject BossBar3;

    //ボスバータイマーオブジェクト
    public GameObject BossTime;

    //時間切れ点滅用オブジェクト
    public GameObject SeTimeUp;
    public GameObject MsgTimeUp;

    //ボス名オブジェクト
    public GameObject BNYukidora;
    public GameObject BNSizu;
    public GameObject BNInu;
    public GameObject BNGNyudo;
    public GameObject BNKit;
    public GameObject BNSpc;
    public GameObject BNMgr;
    public GameObject BNDgg;
    public GameObject BNMjo;
    public GameObject BNAmn;
    public GameObject BNDmk;
    public GameObject BNSZSP;

    //ボスバー長さ定数
    private static readonly float WIDTH_BAR = 5.44f;

    //ボスバーローリング時間
    private static readonly float TIME_ROLL = 1f;

    //バトルタイマ時間
    public static readonly float TIME_BATTLE = 60f;

    //ボス管轄
    private EnemyCtrl scBossEC;

    //プレイヤーオブジェクト
    private GameObject goPlayer;

    //ボス名インスタンスオブジェクト
    private GameObject goName;

    //状態管理
    private Works work = Works.wait;

    //ボスバー色
    public enum BarColor
    {
        none = 0,

        blue,   //青
        mid,    //黄、赤
        white,  //白
    }
    /// <summary>
    /// Current bar color: it picks which of BossBar1–3 is visible and resized, and sets how fast
    /// timerBattle drains.
    /// </summary>
    private BarColor colorNow;

    //ボス名
    public enum BossNames
    {
        yukidra = 0,
        sizu,
        inu,
        gNyudo,
        kamai,
        spc,
        mgr,
        dp,
        mjo,
        amn,
        dmk,
        szsp,
    }
    private BossNames bossName;

    //タイマー管理
    private float timreWork;
    /// <summary>
    /// Seconds left in the battle, refilled to TIME_BATTLE (60) by InitBossBar and kept within 0–60
    /// by AddTimeBattle; UpdateBarWidth uses it as the bar's length ratio.
    /// </summary>
    private float timerBattle;

    //ノルマ達成でボス戦終了フラグ
    private bool flagNextBar;
    /// <summary>
    /// Lets the timeout switch to the second bar fire once: the timer stays at or below zero
    /// afterward, and SetFlagNextBar clears this flag.
    /// </summary>
    private bool flagSetNext;

    //ボスバー、タイマー管理用列挙子
    public enum Works
    {
        nomal = 0,
        roll,
        wait,
    }

    //状態取得
    public Works WorkNow{
        get{ return work; }
    }

    //バトルタイマー取得
    public float TimerBattle{
        get{ return timerBattle; }
    }

    /****************************/
    //ボスバー管理基本メソッド
    /****************************/
    //***ボスバー管理
    private void Update()
    {
        // Wait is the starting state and the one EndBossBar sets, so an ended bar neither counts
        // down nor follows the player.
        if(work == Works.wait){
            return;
        }

        switch(work){
            case Works.roll: WorkRoll(); break;
            case Works.nomal: UpdateTimerBattle(); break;
            default: break;
        }

        // Runs in both roll and nomal, so the bar follows the player from the first frame of the
        // spin-in.
        LockPlayer();
    }

    //ローリング管理
    private void WorkRoll()
    {
        timreWork -= Time.deltaTime;

        if(timreWork > 0f){
            float rotationZ;
            // A full turn that ends at the resting 3° tilt; with TIME_ROLL 1, timreWork 1 gives
            // 363°, 0.5 gives 183°, and near 0 gives about 3°.
            rotationZ = 3f + 360f * timreWork / TIME_ROLL;
            transform.rotation = Quaternion.Euler(0, 0, rotationZ);
        }
        else{
            //ローリング終了
            transform.rotation = Quaternion.Euler(0, 0, 3f);
            // From the next frame Update calls UpdateTimerBattle instead of WorkRoll, so the
            // countdown only starts once the spin is over.
            work = Works.nomal;
            BossTime.SetActive(true);

            GameObject goSetBN = null;
            if(bossName == BossNames.yukidra){
                goSetBN = BNYukidora;
            }
            else if(bossName == BossNames.sizu){
                goSetBN = BNSizu;
            }
            else if(bossName == BossNames.inu){
                goSetBN = BNInu;
            }
            else if(bossName == BossNames.gNyudo){
                goSetBN = BNGNyudo;
            }
            else if(bossName == BossNames.kamai){
                goSetBN = BNKit;
            }
            else if(bossName == BossNames.spc){
                goSetBN = BNSpc;
            }
            else if(bossName == BossNames.mgr){
                goSetBN = BNMgr;
            }
            else if(bossName == BossNames.dp){
                goSetBN = BNDgg;
            }
            else if(bossName == BossNames.mjo){
                goSetBN = BNMjo;
            }
            else if(bossName == BossNames.amn){
                goSetBN = BNAmn;
            }
            else if(bossName == BossNames.dmk){
                goSetBN = BNDmk;
            }
            else if(bossName == BossNames.szsp){
                goSetBN = BNSZSP;
            }

            if(goSetBN != null){
                // The name is parented to the bar so it moves and tilts with it, and kept in
                // goName so ResetBossBar and EndBossBar can destroy it.
                goName = Instantiate(goSetBN, transform);
            }
        }
    }

    //ボス戦アクション画面の時プレイヤーのX座標をロック
    private void LockPlayer()
    {
        if(goPlayer == null){
            if(!GetPlayerInfo()){
                return;
            }
        }

        Vector3 playerPos = goPlayer.transform.position;

        float posX = playerPos.x;
        float posY = transform.position.y;

        // Moves only the bar's x to the player's x, clamped to [0.1, AreaRangeMax − 0.1]; with
        // AreaRangeMax 12.8 a player at x 13 gives 12.7. A range of 0 pins x to 0.
        if(World.AreaRangeMax == 0f){
            posX = 0f;
            posX = 0f;
        }
        else{
            float rangeMin = 0.1f;
            float rangeMax = World.AreaRangeMax - 0.1f;
            if(playerPos.x < rangeMin){
                posX = rangeMin;
            }
            else if(playerPos.x > rangeMax){
                posX = rangeMax;
            }
        }

        // The bar keeps its own y and z, so only its horizontal position tracks the player.
        transform.position = new Vector3(posX, posY, transform.position.z);
    }

    //プレイヤーオブジェクト情報を取得
    private bool GetPlayerInfo()
    {
        bool getSucces = true;

        if(goPlayer == null){
            goPlayer = GameObject.FindGameObjectWithTag(NameTag.Player);
            if(goPlayer == null){
                getSucces = false;
            }
        }
        else{
            getSucces = false;
        }

        return getSucces;
    }

    //バトルタイマーを更新（時間を減算したりボス名タグを更新したり）
    private void UpdateTimerBattle()
    {
        // When the timer drops below zero this block stops running and the countdown freezes, so
        // in the second-bar case the state stays nomal with the timer spent.
        if(timerBattle >= 0f){
            float decTime = Time.deltaTime;

            //バーカラーで減る残り時間を変化
            if(colorNow == BarColor.blue){
                decTime *= 2f;  //減るスピードは二倍
            }
            else if(colorNow == BarColor.white){
                decTime *= 0.5f;//減るスピードは半分
            }

            timerBattle -= decTime;

            //タイムアップ
            if(timerBattle <= 0f){
                // flagNextBar set means a second bar follows; otherwise running out of time ends
                // the fight.
                if(flagNextBar){
                    //体力２本目バトル（負けたらゲームオーバー）
                    if(!flagSetNext){
                        // Set before the calls below so Set2ndAI and the sound fire once, not on
                        // every frame the timer stays at zero.
                        flagSetNext = true;

                        //時間切れ演出
                        Instantiate(SeTimeUp);

                        //２本目バトルセット
                        scBossEC.Set2ndAI();
                    }
                }
                else{
                    //通常ボス（ノルマを達成しなくてタイムアウト）

                    //時間切れ演出
                    Instantiate(MsgTimeUp);
                    Instantiate(SeTimeUp);

                    //ゲームオーバー
                    if(Option.FlagSpecial){
                        //スペシャルステージ
                        goPlayer.GetComponent<PlayerCtrl>().SetDead();
                    }
                    else{
                        scBossEC.SetKO();
                    }

                    //タイマー終了
                    EndBossBar();
                }
            }
        }
    }

    //***外部からのメソッド
    //ボスバー生成初期化またはボス変化時にボス名をセットして初期化
    //ボスバーセットと同時にローリング演出開始
    public void InitBossBar(BossBarCtrl.BossNames name, EnemyCtrl ec)
    {
        bossName = name;
        scBossEC = ec;
        // Needed because EndBossBar deactivates this object, and an inactive object gets no Update
        // calls.
        this.gameObject.SetActive(true);

        BossTime.SetActive(false);

        BossBar1.SetActive(false);
        BossBar2.SetActive(false);
        BossBar3.SetActive(false);

        // Resetting to none makes the next SetBossBar with any color count as a change, so its bar
        // child is shown.
        colorNow = BarColor.none;

        //ローリング演出開始
        work = Works.roll;
        timreWork = TIME_ROLL;
        // The timer starts full, but it only counts down after the roll ends. flagNextBar is left
        // unchanged here; ResetBossBar clears it.
        timerBattle = TIME_BATTLE;
    }

    //ボスバー生成初期化またはボス変化時にボスバー再初期化
    public void ResetBossBar()
    {
        ResetBossBar(bossName);
    }

    //ボスバー生成初期化またはボス変化時にボスバー再初期化
    public void ResetBossBar(BossBarCtrl.BossNames name)
    {
        if(goName != null){
            // Removes the previous boss name before the new roll ends and spawns the next one, so
            // two names never overlap.
            DestroyImmediate(goName);
        }

        //ボス名セットして初期化（ローリング演出用）
        bossName = name;
        // Passes the stored scBossEC back in so the boss reference survives the reset.
        InitBossBar(bossName, scBossEC);

        //「ノルマ達成でボス戦終了」を解除
        flagNextBar = false;
    }

    //ボスに残っているダメージにより色分け
    public void SetBossBar(BarColor color)
    {
        // None hides all colored bars but still stores none and runs the width update below.
        if(color == BarColor.none){
            BossBar1.SetActive(false);
            BossBar2.SetActive(false);
            BossBar3.SetActive(false);
        }
        else if(color != colorNow){
            //インスタンスしてオブジェクトセット
            if(color == BarColor.blue){
                // The new bar is shown before the old one is hidden; they are different children
                // because color differs from colorNow.
                BossBar1.SetActive(true);
            }
            else if(color == BarColor.mid){
                BossBar2.SetActive(true);
            }
            else if(color == BarColor.white){
                BossBar3.SetActive(true);
            }

            //前回のオブジェクトを不可視に
            if(colorNow == BarColor.blue){
                BossBar1.SetActive(false);
            }
            else if(colorNow == BarColor.mid){
                BossBar2.SetActive(false);
            }
            else if(colorNow == BarColor.white){
                BossBar3.SetActive(false);
            }
        }

        colorNow = color;

        // The bar length is only recalculated here, so it shows the timer as of the last
        // SetBossBar call.
        UpdateBarWidth();
    }

    //ノルマ達成でボス戦終了フラグセット
    public void SetFlagNextBar()
    {
        flagNextBar = true;
        // Clearing flagSetNext lets the next timeout switch the boss to its second phase again.
        flagSetNext = false;
    }

    //ボスバー長さ調整
    private void UpdateBarWidth()
    {
        float rate = timerBattle / TIME_BATTLE;
        // Shifts the bar left by half the shrink so its left edge stays put, if the bar spans
        // WIDTH_BAR at scale 1: timer 30 gives rate 0.5 and x −1.36, so the left edge stays at
        // −2.72.
        float posLocX = 0f - (WIDTH_BAR - WIDTH_BAR * rate) / 2f;

        if(colorNow == BarColor.blue){
            BossBar1.transform.localScale = new Vector3(rate, 1f, 1f);
            BossBar1.transform.localPosition = new Vector3(posLocX, 0f, 0f);
        }
        else if(colorNow == BarColor.mid){
            BossBar2.transform.localScale = new Vector3(rate, 1f, 1f);
            BossBar2.transform.localPosition = new Vector3(posLocX, 0f, 0f);
        }
        else if(colorNow == BarColor.white){
            BossBar3.transform.localScale = new Vector3(rate, 1f, 1f);
            BossBar3.transform.localPosition = new Vector3(posLocX, 0f, 0f);
        }
    }

    //バトルタイム変化
    public void AddTimeBattle(float time)
    {
        timerBattle += time;

        // Clamps the result to [0, TIME_BATTLE]; 55 + 10 becomes 60, and 5 − 10 becomes 0, which
        // times out on the next nomal frame.
        if(timerBattle > TIME_BATTLE){
            timerBattle = TIME_BATTLE;
        }
        else if(timerBattle < 0f){
            timerBattle = 0f;
        }
    }

    //ボスバー終了
    public void EndBossBar()
    {
        //フラグリセット
        flagNextBar = false;

        //状態リセット
        work = Works.wait;

        //ボス名オブジェクトを破棄
        DestroyImmediate(goName);

        //クラス参照をnullに
        scBossEC = null;

        //各ゲームオブジェクトを無効化
        BossTime.SetActive(false);

        // The bar is hidden here; the deactivation below also stops Update until InitBossBar
        // reactivates it.
        BossBar1.SetActive(false);
        BossBar2.SetActive(false);
        BossBar3.SetActive(false);

        //親ゲームオブジェクトを無効化
        this.gameObject.SetActive(false);
    }

    //テスト用
    public void TEST_END()
    {
        // Just above zero, so the next nomal frame's decrement runs the normal timeout path.
        timerBattle = 0.001f;
    }
}
