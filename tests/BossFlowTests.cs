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
    GameObject StartArea(int stage, int area)
    {
        Application.dataPath = dir;
        Application.version = "1.0.0";
        SaveDataCtrl ctrl = new GameObject("GameController").AddComponent<SaveDataCtrl>();
        ctrl.Init();
        ctrl.LoadData(0);
        EventListSt01.SetSaveValScLocal(0, (int)EventListSt01.EnScenarioA00.Amn, 1);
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
}
