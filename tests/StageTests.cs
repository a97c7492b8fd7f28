/*
 * Exercises area travel, stage select, events, enemies, the battle menu, losing, the boss and the
 * building of every area through the shared Play helpers. Tests either run a whole key script and
 * read tagged lines from its output, or step frames and inspect live components such as EnemyCtrl
 * and BossBarCtrl. Where one test needs two independent runs, it calls Engine.Reset between them
 * so the second run starts fresh. Save with named arguments sets up the starting point before
 * START is sent.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

// ステージ（エリア移動・イベント・敵・ボス）を start の Runner と StagePrefabs のプレハブで動かす
public class StageTests
{
    // シズ（エリア11）に話しかけ、X で送ってボス戦へ
    const string TALK_SIZU = "RightArrow*5 30 UpArrow 60 X 300 ";

    public StageTests()
    {
        // A fresh Reset before every test instance keeps earlier runs from affecting the state.
        Reset();
    }

    // ---- エリア移動 ----

    [Fact]
    public void Gate_UpMovesToLinkedArea()
    {
        // チュートリアル（エリア12）の右端のゲートから基地へ
        string output = Run(START + "RightArrow*260 40 UpArrow 120");
        // The exact [Area] and [Player] lines pin both the destination area and the arrival
        // position with full HP.
        Assert.Equal("[Area] stage Stage1, area 0", Line(output, "[Area]"));
        Assert.Equal("[Player] (-2.1, -2.1) Hp 100", Line(output, "[Player]"));
    }

    // 3面エリア2の地面のゲートはエリアのイベント GateSC：↑でカフェ前（エリア4）へ
    [Fact]
    public void GroundGateOfStage3Area2_RunsItsEventToArea4()
    {
        // Places the player directly on the ground gate in stage 3 area 2, so a single Up press
        // triggers GateSC without any walking.
        StartArea(2, 2, null, new Vector2(43.5f, -2.05f));
        Step(1, KeyCode.UpArrow);
        Step(120);
        Assert.Equal(GameInfo.SNum.Stage3, GameInfo.StageNum);
        Assert.Equal(4, AreaCtrlProc.AreaNumLocal);
    }

    [Fact]
    public void StagePoint_DownOpensStageSelectAndMovesThere()
    {
        Save(front: 0);
        // アマネ（ステージポイント）の前で↓、中間地点を選んで決定
        string output = Run(START + "LeftArrow*5 30 DownArrow 30 DownArrow 10 Z 90");
        // TextGuideMS appearing proves the select menu opened, and the [Area] line shows the move
        // to area 6.
        Assert.Contains("[Text] TextGuideMS:", output);
        Assert.Equal("[Area] stage Stage1, area 6", Line(output, "[Area]"));
    }

    [Fact]
    public void StageSelect_OnlyAtStagePoint_XClosesWithoutMoving()
    {
        Save(front: 0);
        // ステージポイントから離れた所の↓では開かない
        string output = Run(START + "RightArrow*30 30 DownArrow 30 Z 60");
        Assert.DoesNotContain("[Text] TextGuideMS:", output);
        Assert.Equal("[Area] stage Stage1, area 0", Line(output, "[Area]"));
        // 開いてから X で閉じればその場のまま
        Engine.Reset();
        output = Run(START + "LeftArrow*5 30 DownArrow 30 DownArrow 10 X 90");
        Assert.Contains("[Text] TextGuideMS:", output);
        Assert.Equal("[Area] stage Stage1, area 0", Line(output, "[Area]"));
        // An unchanged position and the Game state show that X closed the menu without moving the
        // player.
        Assert.Equal("[Player] (1.4, -2.1) Hp 100", Line(output, "[Player]"));
        Assert.Contains("state Game", Line(output, "[End]"));
    }

    // ---- イベント ----

    [Fact]
    public void Event_MessagesShowInTurnAndProgressIsKept()
    {
        // チュートリアルの草に話しかけ、タイムアタックに「はい」、もう一度話しかける
        string output = Run(START + "LeftArrow*8 30 UpArrow 120 Z 120 LeftArrow 10 Z 120 Z 120 Z 120 Z 120 Z 60 UpArrow 120 Z 60");
        // IndexOf gives -1 for a missing line, so ask > 0 together with the rising order proves
        // all four lines appeared in sequence.
        int ask = output.IndexOf("Text1: タイムアタック する？"), yn = output.IndexOf("Text2: タイムアタックしますか？");
        int bye = output.IndexOf("Text1: がんばってね"), again = output.IndexOf("Text1: ゆっくりあそんでいってね");
        // Passing output as the message shows the full log if the order check fails.
        Assert.True(ask > 0 && ask < yn && yn < bye && bye < again, output);
        // The saved value of 1 is what switches the second talk to the later greeting.
        Assert.Equal(1, EventListSt01.GetSaveValSc(EventListSt01.EnScenarioA12.ZGRS));
        Assert.Contains("state Game", Line(output, "[End]"));
    }

    [Fact]
    public void Event_AnsweringNoKeepsProgressSoItAsksAgain()
    {
        string output = Run(START + "LeftArrow*8 30 UpArrow 120 Z 120 RightArrow 10 Z 120 UpArrow 120 Z 60");
        Assert.DoesNotContain("がんばってね", output);
        // The question appearing twice shows that the second talk restarted from the beginning,
        // because the value stayed 0.
        Assert.Equal(2, output.Split("Text1: タイムアタック する？").Length - 1);
        Assert.Equal(0, EventListSt01.GetSaveValSc(EventListSt01.EnScenarioA12.ZGRS));
    }

    // ---- 敵 ----

    [Fact]
    public void Enemies_FindAndHitPlayer_AreBeaten_BattleAreaEnds()
    {
        Save(front: 0);
        // 近づいて待つと、ユキウサギが来て当てる
        Run(START + TO_AREA1 + "RightArrow*90 400");
        Assert.True(GameInfo.ValDanger > 0f);

        Engine.Reset();
        // Two bursts of Z presses with gaps between them attack each wave while the player walks
        // right.
        string output = Run(START + TO_AREA1 + "RightArrow*70 " + Repeat("Z 12", 30) + "RightArrow*100 " + Repeat("Z 10", 40) + "60");
        Assert.Equal("[Area] stage Stage1, area 1", Line(output, "[Area]"));
        Assert.Equal(3, Enemies().Length);
        // Each of the three enemies must be both downed and at zero HP or below.
        Assert.All(Enemies(), e => Assert.True(e.FlagOnDnfNow && e.Hp <= 0f));
        Assert.Contains("[Text] msgClear(Clone): msgClear", output);
        Assert.False(GameInfo.FlagBttle);
        Assert.Equal(1, SysData.GetNumAreaClear(0));
    }

    // ---- 戦闘中のメニュー ----

    [Fact]
    public void Menu_IsRefusedWithASoundInBattle()
    {
        Save(front: 0);
        // C is pressed once the battle in area 1 has started. The state staying Game shows that
        // the menu stayed closed.
        Run(START + TO_AREA1 + "RightArrow*60 C 10");
        Assert.True(GameInfo.FlagBttle);
        Assert.Equal(GameInfo.States.Game, GameInfo.State);
        // The refusal is detected by a seNoSelect clone under FolderSE.
        Assert.Contains(GameObject.Find("FolderSE").transform.Cast<Transform>(), t => t.name == "seNoSelect(Clone)");
    }

    // ---- 負け ----

    [Fact]
    public void Losing_ToEnemies_ShowsLoseMessage_AndReturnsToLastRestArea()
    {
        Save(front: 0);
        // 素振りで霊感をためてから敵に近づき、危険中にもう一度当たってやられる
        string output = Run(START + TO_AREA1 + "RightArrow*60 " + Repeat("Z 12", 25) + "60 RightArrow*60 300");
        Assert.Contains("[Text] loseMsg(Clone): loseMsg", output);
        Assert.Equal(1, SysData.ThisData.CountLose);
        // After the loss the global area equals the last rest area recorded by SysData, here area
        // 0.
        Assert.Equal(SysData.GetLastAreaIndex(), AreaCtrlProc.AreaNum);
        Assert.Equal("[Area] stage Stage1, area 0", Line(output, "[Area]"));
        // Both the player component and the global player state must be back to Normal, so the
        // defeated state does not carry into the reload.
        Assert.Equal(BasePECtrl.States.Normal, Player().GetComponent<PlayerCtrl>().State);
        Assert.Equal(GameInfo.StatesPL.Normal, GameInfo.StatePL);
    }

    // ---- ボス ----

    [Fact]
    public void Boss_BattleRunsWithItsBar()
    {
        // lastPoint 2 starts the run near Sizu, so TALK_SIZU reaches her without further walking.
        Save(lastPoint: 2, front: 0);
        string output = Run(START + TALK_SIZU + "RightArrow*10 " + Repeat("Z 10", 6));
        Assert.Contains("[Text] BNSizu(Clone): BNSizu", output);
        BossBarCtrl bar = Engine.FindAll<BossBarCtrl>().Single();
        Assert.True(bar.gameObject.activeInHierarchy);
        Assert.Equal(BossBarCtrl.Works.nomal, bar.WorkNow);
        // The timer must lie between 1 and TIME_BATTLE minus 0.5, which shows the battle clock has
        // moved but has not reached its limit.
        Assert.InRange(bar.TimerBattle, 1f, BossBarCtrl.TIME_BATTLE - 0.5f);
        EnemyCtrl sizu = Enemies().Single();
        Assert.True(sizu.GetComponent<ObjBoss>().FlagBattleMode);
        Assert.True(sizu.Hp < sizu.HpMax);
    }

    [Fact]
    public void Boss_TakesNoDamageBeforeTheBattle()
    {
        Save(lastPoint: 2, front: 0);
        // Attacks without talking to Sizu first.
        string output = Run(START + "RightArrow*10 " + Repeat("Z 10", 6));
        Assert.DoesNotContain("BNSizu", output);
        EnemyCtrl sizu = Enemies().Single();
        // Full HP and a bar still in wait show that damage is only taken once the talk has started
        // the battle.
        Assert.Equal(sizu.HpMax, sizu.Hp);
        Assert.Equal(BossBarCtrl.Works.wait, Engine.FindAll<BossBarCtrl>().Single().WorkNow);
    }

    // ---- 部品表：どのステージのどのエリアも組めて動く ----

    [Fact]
    public void EveryArea_BuildsAndRunsWithoutException()
    {
        Run(START);
        GCAreaProc gca = GameObject.FindGameObjectWithTag(NameTag.GameController).GetComponent<GCAreaProc>();
        AreaCtrlProc area = GameObject.FindGameObjectWithTag(NameTag.AreaCtrl).GetComponent<AreaCtrlProc>();
        // 68 is the total number of areas across all stages, so any change to the stage data must
        // update this count.
        Assert.Equal(68, area.ListAreaInfo.Count);
        string bad = "";
        for (int i = 0; i < area.ListAreaInfo.Count; i++)
        {
            // The state is forced back to Game before each change, so every area starts from Game
            // whatever the previous area left behind.
            GameInfo.SetState(GameInfo.States.Game);
            gca.ChangeArea(new GCAreaProc.DestData(i, AreaCtrlProc.DEF_PLAYERPOS, false));
            // Clearing the log's builder limits the exception scan to this area's 120 frames.
            Log.GetStringBuilder().Clear();
            Step(120);
            // An area counts as bad if it threw, if it did not land on index i, or if any of its
            // enemies has a non-positive HpMax.
            if (Log.ToString().Contains("[Exception]") || AreaCtrlProc.AreaNum != i || Enemies().Any(e => e.HpMax <= 0f))
                bad += "area " + i + ": " + string.Join(" | ", Log.ToString().Split('\n').Where(l => l.Contains("[Exception]")).Distinct()) + "\n";
        }
        // Using bad as the message lists every failing area with its distinct exception lines.
        Assert.True(bad == "", bad);
    }
}
