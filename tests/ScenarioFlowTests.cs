using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// シナリオの流れ（話しかける範囲・進行のセーブ・ロード）をキーで動かす
public class ScenarioFlowTests
{
    readonly string dir = Path.Combine(Path.GetTempPath(), "scenario-" + Guid.NewGuid().ToString("N"));

    // タイトル → ゲームはじめる → DATA1
    const string START = "5 Return 3 Return 3 Return 60 ";

    public ScenarioFlowTests()
    {
        Engine.Reset();
        UnityEngine.Random.InitState(1);
    }

    string Run(string keys)
    {
        StringWriter sw = new StringWriter();
        Runner.Run(new[] { dir }.Concat(keys.Split(' ', StringSplitOptions.RemoveEmptyEntries)).ToArray(), sw);
        return sw.ToString();
    }

    static string Repeat(string keys, int n)
    {
        return string.Concat(Enumerable.Repeat(keys + " ", n));
    }

    // 用意したセーブ（スロット1）：最後に休んだのは lastStage の lastPoint
    void Save(int lastStage, MoveSelProc.Points lastPoint, Action extra = null)
    {
        Application.dataPath = dir;
        Application.version = "1.0.0";
        SaveDataCtrl ctrl = new GameObject("GameController").AddComponent<SaveDataCtrl>();
        ctrl.Init();
        ctrl.LoadData(0);
        EventListSt01.SetSaveValScLocal(0, (int)EventListSt01.EnScenarioA00.Amn, 1);  // チュートリアル済み
        SysData.ThisData.LastStage = lastStage;
        SysData.ThisData.LastPoint = (int)lastPoint;
        SysData.SetFrontAreaStage(4, MoveSelProc.Points.endPoint);
        extra?.Invoke();
        ctrl.SaveData();
        Engine.Reset();
    }

    static void Frames(int n, params KeyCode[] keys)
    {
        TextWriter console = Console.Out;
        Console.SetOut(new StringWriter());
        try
        {
            for (int i = 0; i < n; i++)
            {
                Input.SetKeys(keys);
                Engine.Step();
            }
        }
        finally { Console.SetOut(console); }
    }

    // ---- 12・16 高い所の人物のイベント → タイトルへ戻ってセーブ → ロードで進行が残る ----

    [Fact]
    public void RaisedNpc_AutoStarts_ProgressIsSavedAndLoaded()
    {
        // ステージ2の奥（クムの店、休憩エリア）：アマネは段の上（y -0.78）、プレイヤーは床へ降りて左へ
        Save(1, MoveSelProc.Points.endPoint);
        string output = Run(START + "LeftArrow*10 " + Repeat("40 Z", 6) + "60 Escape 150 " + START + "60");
        Assert.Equal(1, output.Split("Text1: くものおみせやさんです / あねさま").Length - 1);
        Assert.Equal(1, EventListSt02.GetSaveValSc(EventListSt02.EnScenarioA08.Amn));
        Assert.Equal(2, output.Split("[Scene] GameScene").Length - 1);
        Assert.Contains("[Area] stage Stage2, area 8", output);
        Assert.Contains("state Game", output.Split('\n').Last(l => l.StartsWith("[End]")));
    }

    // ---- 12 名前だけの人物（会話の相手役）に↑でイベントが始まらない ----

    [Fact]
    public void NameOnlyNpc_UpNextToIt_StartsNoEvent()
    {
        // ステージ4 エリア5：ペンギン会議の後（PenG01=1）。PenG02 の前で↑
        Save(0, MoveSelProc.Points.entrance, () => EventListAll.SetSaveValScLocal(GameInfo.SNum.Stage4, 5, (int)EventListSt04.EnScenarioA05.PenG01, 1));
        Run(START);
        GameObject.FindGameObjectWithTag(NameTag.GameController).GetComponent<GCAreaProc>().ChangeArea(new GCAreaProc.DestData(StageData01.CountArea + StageData02.CountArea + StageData03.CountArea + 5));
        Frames(90);
        Transform player = GameObject.FindGameObjectWithTag(NameTag.Player).transform;
        for (int i = 0; i < 600 && player.position.x > 4.4f; i++) Frames(1, KeyCode.LeftArrow);
        Frames(40);
        Frames(1, KeyCode.RightArrow);
        Frames(20);
        Assert.InRange(player.position.x, 2f, 3.2f);
        Frames(1, KeyCode.UpArrow);
        Frames(120);
        Assert.Equal(GameInfo.States.Game, GameInfo.State);
        Assert.Equal(1, EventListSt04.GetSaveValSc(EventListSt04.EnScenarioA05.PenG01));
    }
}
