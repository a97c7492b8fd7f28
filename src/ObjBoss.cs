/*
 * Runs the shared boss flow. An event calls SetBattleMode to wait for the player, and Update
 * starts the battle once the player is within destClosePL horizontally. Starting the battle hides
 * or destroys the registered objects and initialises the boss bar, and from then on the bar colour
 * follows remaining HP. On defeat, EndBossBattle closes the bar and either starts the follow-up
 * event at once or, if the boss stays down, waits for SetAftBttle to restore the hidden objects
 * first. Init must run before Update because it caches EnemyCtrl and the bar.
 */
using System.Collections.Generic;
using UnityEngine;

//ボス共通処理（ボスバー・バトル開始と終了）
public class ObjBoss : MonoBehaviour
{
    //戦闘中
    public bool FlagBattleMode { get; private set; }
    //倒れたままフィールドに残る（戦闘後の処理待ち）
    public bool FlagOnDnf { get; private set; }

    private BossBarCtrl.BossNames bossName;
    private float destClosePL;          //戦闘開始するプレイヤー距離
    private bool flagStandby;           //戦闘準備（プレイヤー接近待ち）
    private bool flagNextBar;           //ノルマ達成でボス戦終了
    /// <summary>
    /// A value of -1 means no follow-up event; StartScenario also ignores values at or above the
    /// event list count.
    /// </summary>
    private int numScenario = -1;       //戦闘後に渡すイベント番号

    private List<GameObject> listActOff = new List<GameObject>();  //戦闘中は無効
    private List<GameObject> listDel = new List<GameObject>();     //戦闘開始で削除

    private EnemyCtrl enemyCtrl;
    private BossBarCtrl scBossBar;
    private GameObject goPlayer;

    public void Init(BossBarCtrl.BossNames name, float destClosePL)
    {
        Init(name, destClosePL, 0);
    }

    //n は未使用（呼び出しは常に0）
    public void Init(BossBarCtrl.BossNames name, float destClosePL, int n)
    {
        bossName = name;
        this.destClosePL = destClosePL;
        enemyCtrl = GetComponent<EnemyCtrl>();
        // The bar comes from GameProc on the GameController, so that object must already exist.
        scBossBar = GameObject.FindGameObjectWithTag(NameTag.GameController).GetComponent<GameProc>().GetBossBarCtrl();
    }

    void Update()
    {
        if (flagStandby)
        {
            //プレイヤーが近づいたら戦闘開始
            if (goPlayer == null)
                goPlayer = GameObject.FindGameObjectWithTag(NameTag.Player);
            // Only horizontal distance counts, and the player is looked up again only while the
            // reference is null.
            if (goPlayer != null && Mathf.Abs(goPlayer.transform.position.x - transform.position.x) <= destClosePL)
                StartBattle();
        }
        else if (FlagBattleMode)
        {
            //ボスの残りHPでバーの色（タイマーの減る速さ）と長さを更新
            if (scBossBar.WorkNow == BossBarCtrl.Works.nomal)
                scBossBar.SetBossBar(GetBarColor());
        }
    }

    private void StartBattle()
    {
        flagStandby = false;
        FlagBattleMode = true;

        foreach (GameObject go in listActOff)
        {
            // Null checks skip entries already destroyed elsewhere. listActOff is kept, not
            // cleared, so SetAftBttle can reactivate the same objects.
            if (go != null)
                go.SetActive(false);
        }
        foreach (GameObject go in listDel)
        {
            if (go != null)
                Destroy(go);
        }
        listDel.Clear();

        scBossBar.InitBossBar(bossName, enemyCtrl);
        // Applies a next-bar request that was made before the battle started.
        if (flagNextBar)
            scBossBar.SetFlagNextBar();
    }

    //HP残量 2/3超:青(早く減る) 1/3超:黄赤 それ以下:白(遅く減る)
    private BossBarCtrl.BarColor GetBarColor()
    {
        // For example, Hp 50 of 90 gives about 0.56, which is above 1/3 but not above 2/3, so the
        // colour is mid.
        float rate = enemyCtrl.Hp / enemyCtrl.HpMax;
        if (rate > 2f / 3f)
            return BossBarCtrl.BarColor.blue;
        if (rate > 1f / 3f)
            return BossBarCtrl.BarColor.mid;
        return BossBarCtrl.BarColor.white;
    }

    //戦闘開始で無効にするオブジェクト（戦闘後に戻す）
    public void AddStartActOffList(GameObject go)
    {
        listActOff.Add(go);
    }

    //戦闘開始で削除するオブジェクト
    public void AddStartDelList(GameObject go)
    {
        listDel.Add(go);
    }

    //イベントから戦闘準備
    public void SetBattleMode()
    {
        // Ignored during a battle, so a repeated call cannot restart the standby wait.
        if (!FlagBattleMode)
            flagStandby = true;
    }

    //ボスが倒された（EnemyCtrl）
    public void EndBossBattle(int haveScenario)
    {
        FlagBattleMode = false;
        flagStandby = false;
        numScenario = haveScenario;

        //時間切れの時はバー側で終了する
        if (scBossBar.WorkNow != BossBarCtrl.Works.wait && scBossBar.TimerBattle > 0f)
            scBossBar.EndBossBar();

        // A boss that stays lying down delays the event until SetAftBttle is called.
        FlagOnDnf = enemyCtrl.FlagOnDnf;
        if (!FlagOnDnf)
            StartScenario();
    }

    //倒れた後、元の位置に戻った
    public void SetAftBttle()
    {
        foreach (GameObject go in listActOff)
        {
            if (go != null)
                go.SetActive(true);
        }
        StartScenario();
    }

    //戦闘後のイベントをイベント管理へ渡す
    private void StartScenario()
    {
        if (numScenario < 0 || numScenario >= EventListAll.ListEventInfo.Count)
            return;

        GameInfo.SetState(GameInfo.States.Event);
        GameInfo.SetPlayerStop(true);
        GameObject.FindGameObjectWithTag(NameTag.EventCtrl).GetComponent<EventCtrlProc>().StartEvent(numScenario);
        // Reset so the same event starts only once.
        numScenario = -1;
    }

    //バトル残り時間
    public float GetBossBarCount()
    {
        return scBossBar.TimerBattle;
    }

    public void SetBossBarCount(float v)
    {
        // Passes the difference, so a timer at 30 with v 20 passes -10.
        scBossBar.AddTimeBattle(v - scBossBar.TimerBattle);
    }

    public void SetFlagNextBar()
    {
        flagNextBar = true;
        // When called during a battle, the bar gets the request now as well as keeping the flag.
        if (FlagBattleMode)
            scBossBar.SetFlagNextBar();
    }

    public void ResetBossBar()
    {
        ResetBossBar(bossName);
    }

    //ボス変化時にバーを再初期化（ノルマ解除）
    public void ResetBossBar(BossBarCtrl.BossNames name)
    {
        bossName = name;
        // Clearing the flag stops a later battle start from reapplying the next-bar request.
        flagNextBar = false;
        if (FlagBattleMode)
            scBossBar.ResetBossBar(name);
    }
}
