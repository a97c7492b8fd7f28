/*
 * Runs boss fights end to end on the full game: StartArea loads a prepared save at a boss area,
 * with an optional setup step. TalkUntilBattle walks to the boss, turns to face it and presses
 * through the talk until the battle mode starts. Hits are placed with Hit on the parts that take
 * damage, and the cases check the boss bar state, HP, the save values and stage moves that follow,
 * and that the log holds no "[Exception]".
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

// ボス戦の流れ：用意したセーブからボスのいるエリアへ行き、話して戦い、倒してシナリオが進む
public class BossFlowTests
{
    /// <summary>
    /// xUnit builds a new instance for each case, so every case starts from a reset engine.
    /// </summary>
    public BossFlowTests()
    {
        Reset();
    }

    // x まで歩いて話しかけ、↑で送る（はい・いいえは「はい」）。戦闘が始まるまで
    void TalkUntilBattle(ObjBoss boss, float x)
    {
        // Capped at 1200 frames and stops as soon as the battle mode is on; callers assert it
        // afterward.
        for (int f = 0; f < 1200 && !boss.FlagBattleMode; f++)
        {
            float dx = x - Player().transform.position.x;
            // While a Yes/No box shows, Left every 20 frames and Z ten frames later pick and
            // confirm the choice.
            if (Engine.FindAll<SelectYNCtrl>().Any(y => y.gameObject.activeInHierarchy))
                Step(1, f % 20 == 0 ? KeyCode.LeftArrow : f % 20 == 10 ? KeyCode.Z : KeyCode.None);
            else if (GameInfo.State == GameInfo.States.Game && Mathf.Abs(dx) > 0.3f)
                Step(1, dx > 0f ? KeyCode.RightArrow : KeyCode.LeftArrow);
            else if (f % 30 == 15 && (boss.transform.position.x > Player().transform.position.x) == Player().GetComponent<ObjData>().FlagLeft)
                Step(1, Player().GetComponent<ObjData>().FlagLeft ? KeyCode.RightArrow : KeyCode.LeftArrow);   // ボスの方を向く
            else
                Step(1, f % 30 == 0 ? KeyCode.UpArrow : KeyCode.None);
        }
    }

    [Fact]
    public void Gnd_RisesInItsFloorlessArena_IsBeatenThroughItsEyes_AndTheStoryMovesOn()
    {
        GameObject gc = StartArea(1, 9);
        GndCtrl gnd = Engine.FindAll<GndCtrl>().Single();
        ObjBoss boss = gnd.GetComponent<ObjBoss>();
        BossBarCtrl bar = gc.GetComponent<GameProc>().GetBossBarCtrl();

        // 下からせり上がって戦闘開始。宙に浮いたまま、プレイヤーは足場に立つ
        Step(200);
        Assert.True(boss.FlagBattleMode);
        Step(100);
        Assert.True(gnd != null && gnd.transform.position.y > 0f);
        // The player stands on a platform, near the -2.2 rest height.
        Assert.InRange(Player().transform.position.y, -2.2f, -1.9f);
        Assert.Equal(BossBarCtrl.Works.nomal, bar.WorkNow);
        // The battle timer has started and run down by at least half a unit, but is not yet at 50.
        Assert.InRange(bar.TimerBattle, 50f, BossBarCtrl.TIME_BATTLE - 0.5f);

        // 本体には当たらず、目に当てると本体のHPが減る。倒すとバーが消え、次のステージへ
        EnemyCtrl ec = gnd.GetComponent<EnemyCtrl>();
        // Rounds of 20 frames: hits on both eyes last 2 frames and are then destroyed, so each
        // round brings fresh hits; at most 10 rounds.
        for (int i = 0; i < 10 && gnd != null; i++)
        {
            GameObject[] hs = { Hit(gnd.eyeR.transform.position, 40f), Hit(gnd.eyeL.transform.position, 40f) };
            Step(2);
            foreach (GameObject h in hs) UnityEngine.Object.Destroy(h);
            Step(18);
        }
        // Destroyed objects compare equal to null, as in Unity.
        Assert.True(gnd == null);
        Assert.False(boss.FlagBattleMode);
        Assert.Equal(BossBarCtrl.Works.wait, bar.WorkNow);
        Assert.False(bar.gameObject.activeSelf);
        Step(300);
        // After 300 frames the scenario has moved to Stage 3, area 0.
        Assert.Equal(GameInfo.SNum.Stage3, GameInfo.StageNum);
        Assert.Equal(0, AreaCtrlProc.AreaNumLocal);
        Assert.DoesNotContain("[Exception]", Log.ToString());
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
        Step(70);
        Assert.Equal(BossBarCtrl.Works.nomal, gc.GetComponent<GameProc>().GetBossBarCtrl().WorkNow);
        Assert.True(kit != null && kit.transform.position.y > -2f);
    }

    // 最初の時間切れで2本目のバー：ボスは生きたまま 2ndAI へ（HP は割合 0.5 の所）。2本目では氷の輪がスピンの点のまわりにできる
    [Fact]
    public void SZ02_FirstTimeUpStartsHerSecondBarAtHalfHp_ThenHerShardRingForms()
    {
        // Immortal difficulty is set in the setup step, before the area loads.
        StartArea(4, 17, () => SysData.ThisData.Difficulty = (int)Option.GemeModes.Immortal);
        SZ02Ctrl sz = Engine.FindAll<SZ02Ctrl>().Single();
        ObjBoss boss = sz.GetComponent<ObjBoss>();
        EnemyCtrl ec = sz.GetComponent<EnemyCtrl>();
        TalkUntilBattle(boss, sz.transform.position.x - 1.5f);
        Step(100);
        // Forcing the bar near zero brings on the first time-up with the boss still alive.
        boss.SetBossBarCount(0.1f);
        Step(200);
        Assert.True(sz != null && boss.FlagBattleMode && ec.flag2ndAI);
        // The second bar starts with HP at exactly half of HpMax.
        Assert.Equal(ec.HpMax * 0.5f, ec.Hp);
        Func<bool> ring = () => Engine.FindAll<EfcPermCtrl>().Any(e => e != null && e.name.StartsWith("efcKsu"));
        // Waits up to 1500 frames for an effect whose name begins with efcKsu.
        for (int f = 0; f < 1500 && !ring(); f++) Step(1);
        Assert.True(ring());
        // Checks the z component of each spin point's rotation, which stays 0 while it has not
        // turned.
        Assert.True(sz.goSpinR.transform.rotation.z != 0f && sz.goSpinL.transform.rotation.z != 0f);   // スピンの点は回る
        Assert.DoesNotContain("[Exception]", Log.ToString());
    }

    // 時間切れで戦闘が終わると、エリアの勝利イベント（WinBoss）が走り、犬のセーブ値が 3 になる
    [Fact]
    public void Inu_AfterTheGhostsAsk_BattleRunsWithItsHelpers_ThenItsWinEvent()
    {
        StartArea(1, 4);
        InuCtrl inu = Engine.FindAll<InuCtrl>().Single();
        ObjBoss boss = inu.GetComponent<ObjBoss>();
        TalkUntilBattle(boss, inu.transform.position.x - 1.2f);
        Assert.True(boss.FlagBattleMode);
        Step(200);
        // A helper is active during the battle.
        Assert.Contains(Engine.FindAll<IOTChrCtrl>(), c => c.gameObject.activeInHierarchy);
        boss.SetBossBarCount(0.1f);
        // After the time-up, the area's win event sets the dog's save value to 3.
        Step(120);
        Assert.Equal(3, EventListSt02.GetSaveValSc(EventListSt02.EnScenarioA04.Inu));
        Assert.DoesNotContain("[Exception]", Log.ToString());
    }

    // 戦闘開始時は演出レイヤーで攻撃が当たらない。すぐそばにいても（壁際でなければ）転がって通常レイヤーに戻り、Z が効く
    [Fact]
    public void Inu_RollsAwayFromThePlayerUpClose_ThenZHurtsIt()
    {
        StartArea(1, 4);
        InuCtrl inu = Engine.FindAll<InuCtrl>().Single();
        ObjBoss boss = inu.GetComponent<ObjBoss>();
        EnemyCtrl ec = inu.GetComponent<EnemyCtrl>();
        // GemeMode is static; it is saved here and restored in finally so later cases keep their
        // mode.
        Option.GemeModes mode = Option.GemeMode;
        Option.GemeMode = Option.GemeModes.Immortal;   // 負けて戻らないように
        try
        {
            TalkUntilBattle(boss, inu.transform.position.x - 1.2f);
            // At battle start the boss sits on the Picture layer, where attacks do not reach it.
            Assert.Equal(NameLyr.Picture, inu.gameObject.layer);
            for (int f = 0; f < 1800 && ec.Hp >= ec.HpMax; f++)
            {
                float dx = inu.transform.position.x - Player().transform.position.x;
                KeyCode toward = dx > 0f ? KeyCode.RightArrow : KeyCode.LeftArrow;
                // Closes in while more than 1.2 away. When near, every 10 frames it taps toward at
                // offset 5 to face the boss and Z at offset 0. It stops at the first HP loss or
                // 1800 frames.
                Step(1, Mathf.Abs(dx) > 1.2f || f % 10 == 5 ? toward : f % 10 == 0 ? KeyCode.Z : KeyCode.None);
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
        // Setup puts the Kdm scenario value at 3, the state after it has appeared.
        StartArea(4, 16, () => EventListAll.SetSaveValScLocal(GameInfo.SNum.Stage4, 1, (int)EventListSt04.EnScenarioA01.Kdm, 3));
        Dmk01Ctrl dmk = Engine.FindAll<Dmk01Ctrl>().Single();
        ObjBoss boss = dmk.GetComponent<ObjBoss>();
        TalkUntilBattle(boss, dmk.transform.position.x - 1.2f);
        Assert.True(boss.FlagBattleMode);
        // Waits up to 300 frames for the summoned shark parts.
        for (int f = 0; f < 300 && !Engine.FindAll<MgrDivCtrl>().Any(d => d != null); f++) Step(1);
        Assert.Contains(Engine.FindAll<MgrDivCtrl>(), d => d != null);
        Assert.DoesNotContain("[Exception]", Log.ToString());
    }

    // ペンギン会議：話しかけると呼ばれたサメ（マネージャー）と戦う。本体は壁の向こうまで走り抜け、当たるのは車輪。倒すと勝ちが残る
    [Fact]
    public void Mgr_SummonedByThePenguinMeeting_RunsPastTheWalls_IsBeatenThroughItsWheels()
    {
        // The penguin meeting save value starts at 0.
        GameObject gc = StartArea(3, 5, () => EventListAll.SetSaveValScLocal(GameInfo.SNum.Stage4, 5, (int)EventListSt04.EnScenarioA05.PenG01, 0));
        for (int f = 0; f < 1500 && !Engine.FindAll<ObjBoss>().Any(b => b.FlagBattleMode); f++)
        {
            float dx = 1.5f - Player().transform.position.x;
            // Walks to x 1.5 and presses Up every 30 frames until any boss enters battle mode.
            Step(1, GameInfo.State == GameInfo.States.Game && Mathf.Abs(dx) > 0.3f ? (dx > 0f ? KeyCode.RightArrow : KeyCode.LeftArrow) : f % 30 == 0 ? KeyCode.UpArrow : KeyCode.None);
        }
        MgrCtrl mgr = Engine.FindAll<MgrCtrl>().Single();
        ObjBoss boss = mgr.GetComponent<ObjBoss>();
        Assert.True(boss.FlagBattleMode);
        float maxX = 0f;
        for (int f = 0; f < 600; f++)
        {
            Step(1);
            maxX = Math.Max(maxX, mgr.transform.position.x);
        }
        // Running more than 1.5 past the right edge (range max plus half the map) means the boss
        // went beyond the wall.
        Assert.True(maxX > World.AreaRangeMax + World.SIZE_HALFMAP + 1.5f);   // 右の壁の向こう
        Assert.Equal(BossBarCtrl.Works.nomal, gc.GetComponent<GameProc>().GetBossBarCtrl().WorkNow);

        for (int i = 0; i < 10 && mgr != null; i++)
        {
            // Only the three wheels take hits, 20 frames a round as with Gnd.
            GameObject[] hs = { Hit(mgr.whl1.transform.position, 40f), Hit(mgr.whl2.transform.position, 40f), Hit(mgr.whl3.transform.position, 40f) };
            Step(2);
            foreach (GameObject h in hs) UnityEngine.Object.Destroy(h);
            Step(18);
        }
        Assert.True(mgr == null);
        Assert.False(boss.FlagBattleMode);
        Step(300);
        // After the defeat the meeting save value holds the manager win value.
        Assert.Equal(Pen03EvCtrl.EVTVAL_WIN_MGR, EventListSt04.GetSaveValSc(EventListSt04.EnScenarioA05.PenG01));
        Assert.DoesNotContain("[Exception]", Log.ToString());
    }
}
