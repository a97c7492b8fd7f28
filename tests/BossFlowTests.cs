using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// ボス戦の流れ：用意したセーブからボスのいるエリアへ行き、話して戦い、倒してシナリオが進む
public class BossFlowTests
{
    readonly string dir = Path.Combine(Path.GetTempPath(), "bossflow-" + Guid.NewGuid().ToString("N"));
    readonly StringWriter log = new StringWriter();

    public BossFlowTests()
    {
        Engine.Reset();
        UnityEngine.Random.InitState(1);
    }

    // 用意したセーブ（チュートリアル済み）でゲームシーンを読み、ステージ stage のエリア area へ移る
    GameObject StartArea(int stage, int area, Action save = null)
    {
        Application.dataPath = dir;
        Application.version = "1.0.0";
        SaveDataCtrl ctrl = new GameObject("GameController").AddComponent<SaveDataCtrl>();
        ctrl.Init();
        ctrl.LoadData(0);
        EventListSt01.SetSaveValScLocal(0, (int)EventListSt01.EnScenarioA00.Amn, 1);
        save?.Invoke();
        ctrl.SaveData();
        Engine.Reset();
        Scenes.SetLayers();
        Scenes.Register();
        SceneManager.LoadScene("BootScene");
        Steps(1);
        SceneManager.LoadScene("GameScene");
        Steps(10);
        GameObject gc = GameObject.FindGameObjectWithTag(NameTag.GameController);
        AreaCtrlProc ac = GameObject.FindGameObjectWithTag(NameTag.AreaCtrl).GetComponent<AreaCtrlProc>();
        gc.GetComponent<GCAreaProc>().ChangeArea(new GCAreaProc.DestData(ac.GetAreaIndexFromLI(stage, area)));
        Steps(60);
        return gc;
    }

    void Steps(int n, params KeyCode[] keys)
    {
        TextWriter console = Console.Out;
        Console.SetOut(log);
        for (int i = 0; i < n; i++)
        {
            Input.SetKeys(keys);
            Engine.Step();
        }
        Input.SetKeys(new KeyCode[0]);
        Console.SetOut(console);
    }

    static GameObject Player()
    {
        return GameObject.FindGameObjectWithTag(NameTag.Player);
    }

    // x まで歩いて話しかけ、↑で送る（はい・いいえは「はい」）。戦闘が始まるまで
    void TalkUntilBattle(ObjBoss boss, float x)
    {
        for (int f = 0; f < 1200 && !boss.FlagBattleMode; f++)
        {
            float dx = x - Player().transform.position.x;
            if (Engine.FindAll<SelectYNCtrl>().Any(y => y.gameObject.activeInHierarchy))
                Steps(1, f % 20 == 0 ? KeyCode.LeftArrow : f % 20 == 10 ? KeyCode.Z : KeyCode.None);
            else if (GameInfo.State == GameInfo.States.Game && Mathf.Abs(dx) > 0.3f)
                Steps(1, dx > 0f ? KeyCode.RightArrow : KeyCode.LeftArrow);
            else if (f % 30 == 15 && (boss.transform.position.x > Player().transform.position.x) == Player().GetComponent<ObjData>().FlagLeft)
                Steps(1, Player().GetComponent<ObjData>().FlagLeft ? KeyCode.RightArrow : KeyCode.LeftArrow);   // ボスの方を向く
            else
                Steps(1, f % 30 == 0 ? KeyCode.UpArrow : KeyCode.None);
        }
    }

    // プレイヤーの攻撃エフェクト（pEfc）を当てる
    static GameObject Hit(Vector3 at, float damage)
    {
        GameObject efc = new GameObject("efcTest");
        efc.tag = NameTag.pEfc;
        efc.layer = NameLyr.AttckP;
        efc.transform.position = at;
        efc.AddComponent<BoxCollider2D>().isTrigger = true;
        EfcData data = efc.AddComponent<EfcData>();
        data.InitData(new EfcData.EfcInfo(EfcData.attribute.slash, ObjShake.Impacts.high, Vector2.zero, damage, EfcData.StopPwrs.light, false), Player());
        data.SetSNum(++ObjWAtk.SEfcSNumIndex);
        return efc;
    }

    [Fact]
    public void Gnd_RisesInItsFloorlessArena_IsBeatenThroughItsEyes_AndTheStoryMovesOn()
    {
        GameObject gc = StartArea(1, 9);
        GndCtrl gnd = Engine.FindAll<GndCtrl>().Single();
        ObjBoss boss = gnd.GetComponent<ObjBoss>();
        BossBarCtrl bar = gc.GetComponent<GameProc>().GetBossBarCtrl();

        // 下からせり上がって戦闘開始。宙に浮いたまま、プレイヤーは足場に立つ
        Steps(200);
        Assert.True(boss.FlagBattleMode);
        Steps(100);
        Assert.True(gnd != null && gnd.transform.position.y > 0f);
        Assert.InRange(Player().transform.position.y, -2.2f, -1.9f);
        Assert.Equal(BossBarCtrl.Works.nomal, bar.WorkNow);
        Assert.InRange(bar.TimerBattle, 50f, BossBarCtrl.TIME_BATTLE - 0.5f);

        // 本体には当たらず、目に当てると本体のHPが減る。倒すとバーが消え、次のステージへ
        EnemyCtrl ec = gnd.GetComponent<EnemyCtrl>();
        for (int i = 0; i < 10 && gnd != null; i++)
        {
            GameObject[] hs = { Hit(gnd.eyeR.transform.position, 40f), Hit(gnd.eyeL.transform.position, 40f) };
            Steps(2);
            foreach (GameObject h in hs) UnityEngine.Object.Destroy(h);
            Steps(18);
        }
        Assert.True(gnd == null);
        Assert.False(boss.FlagBattleMode);
        Assert.Equal(BossBarCtrl.Works.wait, bar.WorkNow);
        Assert.False(bar.gameObject.activeSelf);
        Steps(300);
        Assert.Equal(GameInfo.SNum.Stage3, GameInfo.StageNum);
        Assert.Equal(0, AreaCtrlProc.AreaNumLocal);
        Assert.DoesNotContain("[Exception]", log.ToString());
    }

    [Fact]
    public void Kit_OnTheRaisedFloor_TalkStartsTheBattle()
    {
        GameObject gc = StartArea(2, 7);
        KitCtrl kit = Engine.FindAll<KitCtrl>().Single();
        // 床を上げたエリア：置かれた人は床の上に押し出される
        Assert.True(Player().transform.position.y > -2f && kit.transform.position.y > -2f);

        ObjBoss boss = kit.GetComponent<ObjBoss>();
        TalkUntilBattle(boss, kit.transform.position.x - 1.2f);
        Assert.True(boss.FlagBattleMode);
        Steps(70);
        Assert.Equal(BossBarCtrl.Works.nomal, gc.GetComponent<GameProc>().GetBossBarCtrl().WorkNow);
        Assert.True(kit != null && kit.transform.position.y > -2f);
    }

    [Fact]
    public void Inu_AfterTheGhostsAsk_BattleRunsWithItsHelpers()
    {
        StartArea(1, 4);
        InuCtrl inu = Engine.FindAll<InuCtrl>().Single();
        ObjBoss boss = inu.GetComponent<ObjBoss>();
        TalkUntilBattle(boss, inu.transform.position.x - 1.2f);
        Assert.True(boss.FlagBattleMode);
        Steps(200);
        Assert.Contains(Engine.FindAll<IOTChrCtrl>(), c => c.gameObject.activeInHierarchy);
        Assert.DoesNotContain("[Exception]", log.ToString());
    }

    // 戦闘開始時は演出レイヤーで攻撃が当たらない。すぐそばにいても（壁際でなければ）転がって通常レイヤーに戻り、Z が効く
    [Fact]
    public void Inu_RollsAwayFromThePlayerUpClose_ThenZHurtsIt()
    {
        StartArea(1, 4);
        InuCtrl inu = Engine.FindAll<InuCtrl>().Single();
        ObjBoss boss = inu.GetComponent<ObjBoss>();
        EnemyCtrl ec = inu.GetComponent<EnemyCtrl>();
        Option.GemeModes mode = Option.GemeMode;
        Option.GemeMode = Option.GemeModes.Immortal;   // 負けて戻らないように
        try
        {
            TalkUntilBattle(boss, inu.transform.position.x - 1.2f);
            Assert.Equal(NameLyr.Picture, inu.gameObject.layer);
            for (int f = 0; f < 1800 && ec.Hp >= ec.HpMax; f++)
            {
                float dx = inu.transform.position.x - Player().transform.position.x;
                KeyCode toward = dx > 0f ? KeyCode.RightArrow : KeyCode.LeftArrow;
                Steps(1, Mathf.Abs(dx) > 1.2f || f % 10 == 5 ? toward : f % 10 == 0 ? KeyCode.Z : KeyCode.None);
            }
            Assert.True(ec.Hp < ec.HpMax);
        }
        finally
        {
            Option.GemeMode = mode;
        }
    }

    // けだまが出たあと：左を向いて置かれたダンメモ（右の話しかける範囲は反転して前に来る）に前から話すとサメバトル。呼んだサメでも例外なし
    [Fact]
    public void Dmk01_AfterKdmAppears_TalkFromTheFrontStartsTheSharkBattle()
    {
        StartArea(4, 16, () => EventListAll.SetSaveValScLocal(GameInfo.SNum.Stage4, 1, (int)EventListSt04.EnScenarioA01.Kdm, 3));
        Dmk01Ctrl dmk = Engine.FindAll<Dmk01Ctrl>().Single();
        ObjBoss boss = dmk.GetComponent<ObjBoss>();
        TalkUntilBattle(boss, dmk.transform.position.x - 1.2f);
        Assert.True(boss.FlagBattleMode);
        Steps(300);
        Assert.Contains(Engine.FindAll<MgrDivCtrl>(), d => d != null);
        Assert.DoesNotContain("[Exception]", log.ToString());
    }

    // ペンギン会議：話しかけると呼ばれたサメ（マネージャー）と戦う。本体は壁の向こうまで走り抜け、当たるのは車輪。倒すと勝ちが残る
    [Fact]
    public void Mgr_SummonedByThePenguinMeeting_RunsPastTheWalls_IsBeatenThroughItsWheels()
    {
        // 一度だけ入るソケット（サメのプレハブ）は前のテストのエンジンのものなので、このシーンで入れ直させる
        typeof(EventListSt04).GetField("flagSetSocket", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, false);
        GameObject gc = StartArea(3, 5, () => EventListAll.SetSaveValScLocal(GameInfo.SNum.Stage4, 5, (int)EventListSt04.EnScenarioA05.PenG01, 0));
        for (int f = 0; f < 1500 && !Engine.FindAll<ObjBoss>().Any(b => b.FlagBattleMode); f++)
        {
            float dx = 1.5f - Player().transform.position.x;
            Steps(1, GameInfo.State == GameInfo.States.Game && Mathf.Abs(dx) > 0.3f ? (dx > 0f ? KeyCode.RightArrow : KeyCode.LeftArrow) : f % 30 == 0 ? KeyCode.UpArrow : KeyCode.None);
        }
        MgrCtrl mgr = Engine.FindAll<MgrCtrl>().Single();
        ObjBoss boss = mgr.GetComponent<ObjBoss>();
        Assert.True(boss.FlagBattleMode);
        float maxX = 0f;
        for (int f = 0; f < 600; f++)
        {
            Steps(1);
            maxX = Math.Max(maxX, mgr.transform.position.x);
        }
        Assert.True(maxX > World.AreaRangeMax + World.SIZE_HALFMAP + 1.5f);   // 右の壁の向こう
        Assert.Equal(BossBarCtrl.Works.nomal, gc.GetComponent<GameProc>().GetBossBarCtrl().WorkNow);

        for (int i = 0; i < 10 && mgr != null; i++)
        {
            GameObject[] hs = { Hit(mgr.whl1.transform.position, 40f), Hit(mgr.whl2.transform.position, 40f), Hit(mgr.whl3.transform.position, 40f) };
            Steps(2);
            foreach (GameObject h in hs) UnityEngine.Object.Destroy(h);
            Steps(18);
        }
        Assert.True(mgr == null);
        Assert.False(boss.FlagBattleMode);
        Steps(300);
        Assert.Equal(Pen03EvCtrl.EVTVAL_WIN_MGR, EventListSt04.GetSaveValSc(EventListSt04.EnScenarioA05.PenG01));
        Assert.DoesNotContain("[Exception]", log.ToString());
    }
}
