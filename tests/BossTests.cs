/*
 * Checks the snow dragon boss on the full game. A local StartArea writes a new save to Dir, loads
 * GameScene, sets the dragon's save value in stage 1 area 5, moves to the given area and waits 60
 * frames. The cases start the scenario with StartScEv as talking would, move the player close to
 * start the battle, then follow the boss bar's roll, drain and color, the HP, the camera shake,
 * the BGM and the save value on defeat or time-up. The last case checks the BGM and weather that
 * areas pick, and the volume ranges after a random draw.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using static Play;

// ボス戦：ObjBoss・BossBarCtrl・EnemyCtrl とボス（ユキドラゴン Dra01Ctrl）、カメラの揺れ、BGM と天候
public class BossTests
{
    // 新しいセーブでゲームシーンを読み、ステージ1のエリアへ移る（5：ユキドラゴン）
    static GameObject StartArea(int area, int saveDra)
    {
        Reset();
        // Points the data path at a fresh folder, so a new save is made there.
        Directory.CreateDirectory(Dir);
        Application.dataPath = Dir;
        Application.version = "1.0.0";
        Scenes.SetLayers();
        Scenes.Register();
        SceneManager.LoadScene("GameScene");
        Step(10);
        // Set after the scene load and before ChangeArea, so the area built next reads the value.
        EventListSt01.SetSaveValScLocal(5, (int)EventListSt01.EnScenarioA05.Yukidora, saveDra);
        GameObject gc = GameObject.FindGameObjectWithTag(NameTag.GameController);
        gc.GetComponent<GCAreaProc>().ChangeArea(new GCAreaProc.DestData(area));
        Step(60);
        return gc;
    }

    [Fact]
    public void BossBattleStartsNearDrainsBarAndEndsWhenBeaten()
    {
        GameObject gc = StartArea(5, 1);
        BGMPlayerCtrl bgm = Engine.FindAll<BGMPlayerCtrl>().Single();
        Assert.Equal(BGMPlayerCtrl.Bgms.Normal1, bgm.BgmNow);
        Assert.Equal(AreaCtrlProc.AreaWeathers.Outdoor, gc.GetComponent<PSysSnowCtrl>().Weather);

        Dra01Ctrl dra = Engine.FindAll<Dra01Ctrl>().Single();
        ObjBoss boss = dra.GetComponent<ObjBoss>();
        EnemyCtrl ec = dra.GetComponent<EnemyCtrl>();
        BossBarCtrl bar = gc.GetComponent<GameProc>().GetBossBarCtrl();
        GameObject player = Player();

        // 話しかけた時と同じ：シナリオ（BGM 変更 → ボス戦準備）。プレイヤーはまだ遠い
        dra.GetComponent<ObjEvent>().StartScEv();
        Step(10);
        Assert.Equal(BGMPlayerCtrl.Bgms.WELCOMEB4CK, bgm.BgmNow);
        Assert.True(GameInfo.FlagBttle);
        Assert.False(boss.FlagBattleMode);
        Assert.Equal(BossBarCtrl.Works.wait, bar.WorkNow);

        // 近づくと戦闘開始：バーが回って出て、イベント範囲は消える
        player.transform.position = new Vector3(dra.transform.position.x - 2f, player.transform.position.y, 0f);
        Step(2);
        Assert.True(boss.FlagBattleMode);
        Assert.True(bar.gameObject.activeSelf);
        Assert.Equal(BossBarCtrl.Works.roll, bar.WorkNow);
        Assert.True(dra.evRange == null);
        Step(70);
        Assert.Equal(BossBarCtrl.Works.nomal, bar.WorkNow);
        Assert.True(bar.BossBar1.activeSelf);
        float count1 = boss.GetBossBarCount();
        Step(30);
        float count2 = boss.GetBossBarCount();
        // Normal drain is about 0.5 per 30 frames (see count3/count4), so the blue bar at twice
        // the speed drops by more than 0.9.
        Assert.True(count1 < BossBarCtrl.TIME_BATTLE && count2 < count1 - 0.9f, count1 + " " + count2);   // 青は2倍速

        // 当たるとHPが減りバーの色が変わる（減り方が通常に）。カメラが揺れて戻る
        Transform cam = Camera.main.transform;
        CmrCtrl cmr = cam.GetComponent<CmrCtrl>();
        GameObject efc = Hit(dra.transform.position, 100f);
        Step(2);
        UnityEngine.Object.Destroy(efc);
        Assert.True(ec.Hp < ec.HpMax && ec.Hp > 0f, ec.Hp.ToString());
        // The hit shakes the camera off the player lock position; it must be back within 60
        // frames.
        Assert.NotEqual(new Vector3(cmr.GetLockPLPosX(), 0f, cam.position.z), cam.position);
        for (int f = 0; f < 60 && cam.position != new Vector3(cmr.GetLockPLPosX(), 0f, cam.position.z); f++) Step(1);
        Assert.Equal(new Vector3(cmr.GetLockPLPosX(), 0f, cam.position.z), cam.position);
        Assert.True(bar.BossBar2.activeSelf && !bar.BossBar1.activeSelf);
        float count3 = boss.GetBossBarCount();
        Step(30);
        float count4 = boss.GetBossBarCount();
        Assert.True(count3 - count4 > 0.4f && count3 - count4 < 0.6f, count3 + " " + count4);

        // 倒すと戦闘終了：バーが消え、BGM が戻り、勝利のセーブ値が入る
        Hit(dra.transform.position, 200f);
        Step(3);
        Assert.False(boss.FlagBattleMode);
        Assert.Equal(BossBarCtrl.Works.wait, bar.WorkNow);
        Assert.False(bar.gameObject.activeSelf);
        Assert.True(dra == null);
        Assert.False(GameInfo.FlagBttle);
        Assert.Equal(BGMPlayerCtrl.Bgms.Normal1, bgm.BgmNow);
        Step(120);
        Assert.Equal(Dra01Ctrl.EVTVAL_WIN, EventListSt01.GetSaveValSc(EventListSt01.EnScenarioA05.Yukidora));
        Assert.Equal(GameInfo.States.Game, GameInfo.State);
    }

    [Fact]
    public void HitsBeforeBattleDoNothingAndTimeOutKnocksOutBoss()
    {
        GameObject gc = StartArea(5, 1);
        Dra01Ctrl dra = Engine.FindAll<Dra01Ctrl>().Single();
        ObjBoss boss = dra.GetComponent<ObjBoss>();
        EnemyCtrl ec = dra.GetComponent<EnemyCtrl>();
        BossBarCtrl bar = gc.GetComponent<GameProc>().GetBossBarCtrl();
        GameObject player = Player();

        // 戦闘準備の前は近くても始まらず、当たってもHPは減らない
        player.transform.position = new Vector3(dra.transform.position.x - 2f, player.transform.position.y, 0f);
        // Close, but before StartScEv the battle does not start, and the hit below leaves HP full.
        Step(5);
        Assert.False(boss.FlagBattleMode);
        UnityEngine.Object.Destroy(Hit(dra.transform.position, 100f));
        Step(3);
        Assert.Equal(ec.HpMax, ec.Hp);

        // 時間切れ（通常モード）はボスの負け：バーは一度だけ終わり、勝利のセーブ値が入る
        dra.GetComponent<ObjEvent>().StartScEv();
        Step(90);
        Assert.True(boss.FlagBattleMode);
        Assert.Equal(BossBarCtrl.Works.nomal, bar.WorkNow);
        boss.SetBossBarCount(0.1f);
        // Compared to 3 decimal places, since the bar count is a float.
        Assert.Equal(0.1f, boss.GetBossBarCount(), 3);
        // In normal mode a time-up is a loss for the boss: it is removed and the bar closes once.
        Step(10);
        Assert.True(dra == null);
        Assert.Equal(BossBarCtrl.Works.wait, bar.WorkNow);
        Assert.False(bar.gameObject.activeSelf);
        Assert.False(GameInfo.FlagBttle);
        Step(120);
        Assert.Equal(Dra01Ctrl.EVTVAL_WIN, EventListSt01.GetSaveValSc(EventListSt01.EnScenarioA05.Yukidora));
    }

    // 戦闘中のユキドラゴンは自分で攻撃を選ぶ（待機状態 Act は Normal の別名）。最初のジャンプは床（Ground）への着地で終わり、すぐ次の攻撃へ
    [Fact]
    public void BossPicksItsOwnAttacks_AndItsJumpEndsOnLanding()
    {
        StartArea(5, 1);
        Dra01Ctrl dra = Engine.FindAll<Dra01Ctrl>().Single();
        EnemyCtrl ec = dra.GetComponent<EnemyCtrl>();
        float x0 = dra.transform.position.x;
        dra.GetComponent<ObjEvent>().StartScEv();
        Player().transform.position = new Vector3(x0 - 2f, Player().transform.position.y, 0f);
        int attacks = 0;
        // Counts each change into Attck over 300 frames; two or more show the boss picking attacks
        // by itself, and the x change shows the jump moved it.
        for (int f = 0; f < 300; f++)
        {
            BasePECtrl.States before = ec.State;
            Step(1);
            if (before != BasePECtrl.States.Attck && ec.State == BasePECtrl.States.Attck) attacks++;
        }
        Assert.True(attacks >= 2, attacks.ToString());
        Assert.NotEqual(x0, dra.transform.position.x);
    }

    [Fact]
    public void AreasPickBgmAndWeather()
    {
        // Area 4 is absolutely sunny, so a random draw stays at Level0.
        GameObject gc = StartArea(4, 0);
        BGMPlayerCtrl bgm = Engine.FindAll<BGMPlayerCtrl>().Single();
        PSysSnowCtrl snow = gc.GetComponent<PSysSnowCtrl>();
        GCAreaProc area = gc.GetComponent<GCAreaProc>();
        Assert.Equal(BGMPlayerCtrl.Bgms.Normal1, bgm.BgmNow);
        Assert.Equal(AreaCtrlProc.AreaWeathers.AbsSunny, snow.Weather);
        snow.SetRand();
        Assert.Equal(PSysSnowCtrl.Volumes.Level0, snow.VolumeNow);

        // ボスの吹雪は天候の揺らぎで弱まらず、元の天候に戻せる
        area.SetWeather(AreaCtrlProc.AreaWeathers.Snowstorm, PSysSnowCtrl.Volumes.Level5, 0f);
        snow.SetRand();
        Assert.Equal(PSysSnowCtrl.Volumes.Level5, snow.VolumeNow);
        area.SetWeatherInit();
        Assert.Equal(PSysSnowCtrl.Volumes.Level0, snow.VolumeNow);

        // 戦闘エリア（屋外）は戦闘曲、雪は吹雪より弱い
        area.ChangeArea(new GCAreaProc.DestData(1));
        Step(60);
        Assert.Equal(BGMPlayerCtrl.Bgms.Battle1, bgm.BgmNow);
        Assert.Equal(AreaCtrlProc.AreaWeathers.Outdoor, snow.Weather);
        Assert.True(snow.VolumeNow < PSysSnowCtrl.Volumes.Level4);
        Assert.Equal(Option.GetNumVolumeBGM(), bgm.GetComponent<AudioSource>().volume);
    }
}
