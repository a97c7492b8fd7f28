/*
 * Drives scenario progress through key scripts and frame steps, then checks saved scenario values,
 * the text that Run returns and live game state. Each test seeds a save or area value through Save
 * or StartArea with a setup lambda, then advances the game. Run takes a whole key script, and its
 * output is searched for tagged lines such as [Scene], [Area], [Text] and [End]. Step advances
 * frames directly, so the test can read objects and state between single inputs.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

// シナリオの流れ（話しかける範囲・進行のセーブ・ロード）をキーで動かす
public class ScenarioFlowTests
{
    public ScenarioFlowTests()
    {
        // xUnit builds a new instance for every test, so this Reset runs before each one and
        // static game state does not carry over between tests.
        Reset();
    }

    // ---- 高い所の人物のイベント → タイトルへ戻ってセーブ → ロードで進行が残る ----

    [Fact]
    public void RaisedNpc_AutoStarts_ProgressIsSavedAndLoaded()
    {
        // ステージ2の奥（クムの店、休憩エリア）：アマネは段の上（y -0.78）、プレイヤーは床へ降りて左へ
        Save(1, (int)MoveSelProc.Points.endPoint, 4);
        // Escape returns to the title and the second START loads the game again, so GameScene is
        // entered twice and the progress checked below must survive that reload.
        string output = Run(START + "LeftArrow*10 " + Repeat("40 Z", 6) + "60 Escape 150 " + START + "60");
        // Split gives one more piece than there are matches, so minus one counts the appearances:
        // exactly one means the event ran once and did not replay after loading.
        Assert.Equal(1, output.Split("Text1: くものおみせやさんです / あねさま").Length - 1);
        Assert.Equal(1, EventListSt02.GetSaveValSc(EventListSt02.EnScenarioA08.Amn));
        Assert.Equal(2, output.Split("[Scene] GameScene").Length - 1);
        Assert.Contains("[Area] stage Stage2, area 8", output);
        Assert.Contains("state Game", Line(output, "[End]"));
    }

    // ---- キットを倒した後の基地：妖刀ムラマサを拾うと装備8、キットは 3、置物は消える ----

    [Fact]
    public void Murasama_AfterKitIsBeaten_IsPickedUpAtHome()
    {
        StartArea(2, 0, () => EventListAll.SetSaveValScLocal(GameInfo.SNum.Stage3, 7, (int)EventListSt03.EnScenarioA07.Kit, (int)KitCtrl.EVTVAL_KO));
        // Walks right one frame at a time until x passes 4.8, capped at 60 frames so a blocked
        // player cannot loop forever.
        for (int f = 0; f < 60 && Player().transform.position.x < 4.8f; f++) Step(1, KeyCode.RightArrow);
        Step(30);
        Step(1, KeyCode.UpArrow);
        Step(120);
        Step(1, KeyCode.Z);
        Step(120);
        Assert.True(SysData.ThisData.EqPoss[8]);
        Assert.Equal(3, EventListSt03.GetSaveValSc(EventListSt03.EnScenarioA07.Kit));
        // Null entries are skipped, so destroyed ornaments count as gone and only a live MrmsCtrl
        // fails the check.
        Assert.DoesNotContain(Engine.FindAll<MrmsCtrl>(), m => m != null);
    }

    // ---- イドがテレビを落とした後（値1）のエリア：イド自身の値が 2 に進み、隣のエリアのハトムの値はそのまま ----

    [Fact]
    public void Ido_AfterTvBreak_AdvancesOwnValue_LeavesNextAreaAlone()
    {
        // The setup writes Ido's TV-break value of 1 before the area loads, so entering the area
        // alone must move it to 2.
        StartArea(2, 4, () => EventListAll.SetSaveValScLocal(GameInfo.SNum.Stage3, 4, (int)EventListSt03.EnScenarioA04.Ido, IDCtrl.VAL_SAVE_TVBREAK));
        Assert.Equal(2, EventListSt03.GetSaveValSc(EventListSt03.EnScenarioA04.Ido));
        // Htm belongs to area 5's list, so its staying 0 shows the update was limited to area 4.
        Assert.Equal(0, EventListSt03.GetSaveValSc(EventListSt03.EnScenarioA05.Htm));
    }

    // ---- 名前だけの人物（会話の相手役）に↑でイベントが始まらない ----

    [Fact]
    public void NameOnlyNpc_UpNextToIt_StartsNoEvent()
    {
        // ステージ4 エリア5：ペンギン会議の後（PenG01=1）。PenG02 の前で↑
        Save(0, (int)MoveSelProc.Points.entrance, 4, () => EventListAll.SetSaveValScLocal(GameInfo.SNum.Stage4, 5, (int)EventListSt04.EnScenarioA05.PenG01, 1));
        Run(START);
        // Area indices run across all stages, so stage 4 area 5 is the sum of the area counts of
        // stages 1 to 3 plus 5.
        GameObject.FindGameObjectWithTag(NameTag.GameController).GetComponent<GCAreaProc>().ChangeArea(new GCAreaProc.DestData(StageData01.CountArea + StageData02.CountArea + StageData03.CountArea + 5));
        Step(90);
        Transform player = Player().transform;
        // Walks left until x is 4.4 or less, capped at 600 frames.
        for (int i = 0; i < 600 && player.position.x > 4.4f; i++) Step(1, KeyCode.LeftArrow);
        Step(40);
        Step(1, KeyCode.RightArrow);
        Step(20);
        // The 2 to 3.2 range confirms the player really stands beside PenG02 before Up is pressed,
        // so the following checks test the NPC and not an empty spot.
        Assert.InRange(player.position.x, 2f, 3.2f);
        Step(1, KeyCode.UpArrow);
        Step(120);
        // The state still being Game with PenG01 unchanged at 1 shows that the Up press started
        // nothing.
        Assert.Equal(GameInfo.States.Game, GameInfo.State);
        Assert.Equal(1, EventListSt04.GetSaveValSc(EventListSt04.EnScenarioA05.PenG01));
    }

    // ---- エンディング「帰りますか？」に「はい」→ フェード → チュートリアルから２周目 ----

    [Fact]
    public void EndingYes_FadesToTutorial_ClearsScenario_KeepsEquipment()
    {
        // ステージ4の終点（水源）：アマネの話の後（A12.Amn=1）、装備5を持ち装備中、勝ち数7
        Save(3, (int)MoveSelProc.Points.endPoint, 4, () => { EventListAll.SetSaveValScLocal(GameInfo.SNum.Stage4, 12, (int)EventListSt04.EnScenarioA12.Amn, 1); SysData.AddEq(5); SysData.SetEq1(5); SysData.ThisData.CountWin = 7; });
        string output = Run(START + "LeftArrow*10 30 RightArrow 20 UpArrow 40 Z 40 LeftArrow 20 Z 150");
        Assert.Contains("[Text] Text1: 帰りますか？", output);
        // The first Renderer under the game controller is read as the fade overlay, and its alpha
        // is sampled during the transition and after it.
        Renderer fade = GameObject.FindGameObjectWithTag(NameTag.GameController).GetComponentInChildren<Renderer>();

        Step(1, KeyCode.Z);
        Step(25);
        // After 25 frames the screen is almost opaque while the stage is still 4, so the stage
        // switch happens behind the fade.
        Assert.True(fade.material.color.a > 0.8f);
        Assert.Equal(GameInfo.SNum.Stage4, GameInfo.StageNum);
        Step(60);
        Assert.Equal(0f, fade.material.color.a);
        Assert.Equal((GameInfo.SNum.Stage1, StageData01.NumTutoArea, GameInfo.States.Game), (GameInfo.StageNum, AreaCtrlProc.AreaNum, GameInfo.State));
        // Every stage 4 value plus stage 1's Amn sums to 0 only if all of them were cleared.
        Assert.Equal(0, EventListSt04.ListSvValSc.Sum() + EventListSt01.GetSaveValSc(EventListSt01.EnScenarioA00.Amn));
        // Laps rises to 1, equipment 5 stays owned and equipped, and the win count of 7 from setup
        // drops back to 0.
        Assert.Equal((1, 5, true, 0), (SysData.ThisData.Laps, SysData.GetEq1(), SysData.CheckEq(5), SysData.ThisData.CountWin));
        // Both the Run output and the frames stepped afterwards, collected in Log, are searched
        // for exceptions.
        Assert.DoesNotContain("[Exception]", output + Log);
    }
}
