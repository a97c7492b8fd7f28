using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// ステージ（エリア移動・イベント・敵・ボス）を start の Runner とシーンのプレハブで動かす
public class StageTests
{
    readonly string dir = Path.Combine(Path.GetTempPath(), "stage-" + Guid.NewGuid().ToString("N"));

    public StageTests()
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

    // 用意したセーブ（スロット1）：ゲームのコードで読み、値を変えて書く
    void Save(Action set)
    {
        Application.dataPath = dir;
        Application.version = "1.0.0";
        SaveDataCtrl ctrl = new GameObject("GameController").AddComponent<SaveDataCtrl>();
        ctrl.Init();
        ctrl.LoadData(0);
        set();
        ctrl.SaveData();
        Engine.Reset();
    }

    // チュートリアルを済ませ、ステージ1の基地（エリア0）から
    void SaveAtHome()
    {
        Save(() => {
            EventListSt01.SetSaveValScLocal(0, (int)EventListSt01.EnScenarioA00.Amn, 1);
            SysData.SetFrontAreaStage(0, MoveSelProc.Points.center);
        });
    }

    const string LOAD = "5 Return 3 Return 3 Return 60 ";

    [Fact]
    public void Explore()
    {
        if (Environment.GetEnvironmentVariable("END") != null)
            Save(() => {
                EventListSt01.SetSaveValScLocal(0, (int)EventListSt01.EnScenarioA00.Amn, 1);
                SysData.ThisData.LastPoint = 2;
                SysData.SetFrontAreaStage(0, MoveSelProc.Points.endPoint);
            });
        else SaveAtHome();
        File.WriteAllText("/tmp/s2b/ex.txt", Run(LOAD + Environment.GetEnvironmentVariable("KEYS")) + "danger " + GameInfo.ValDanger + " inspi " + GameInfo.ValInspi + " statePL " + GameInfo.StatePL + " wins " + SysData.ThisData.CountWin);
    }

    // Runner の後、同じシーンで続けてフレームを回す
    static string Frames(int n, params KeyCode[] keys)
    {
        StringWriter sw = new StringWriter();
        TextWriter console = Console.Out;
        Console.SetOut(sw);
        try
        {
            for (int i = 0; i < n; i++)
            {
                Input.SetKeys(keys);
                Engine.Step();
            }
        }
        finally { Console.SetOut(console); }
        return sw.ToString();
    }

    [Fact]
    public void EveryArea_BuildsAndRunsWithoutException()
    {
        Run("5 Return 3 Return 3 Return 60");
        GCAreaProc gca = GameObject.FindGameObjectWithTag(NameTag.GameController).GetComponent<GCAreaProc>();
        AreaCtrlProc area = GameObject.FindGameObjectWithTag(NameTag.AreaCtrl).GetComponent<AreaCtrlProc>();
        string bad = "";
        for (int i = 0; i < area.ListAreaInfo.Count; i++)
        {
            GameInfo.SetState(GameInfo.States.Game);
            gca.ChangeArea(new GCAreaProc.DestData(i, 9999f, false));
            string output = Frames(120);
            foreach (EnemyCtrl e in Engine.FindAll<EnemyCtrl>()) File.AppendAllText("/tmp/s2b/enm.txt", i + " " + e.gameObject.name + " hp " + e.Hp + " st " + e.State + " pos " + e.transform.position + "\n");
            foreach (ObjEvent e in Engine.FindAll<ObjEvent>()) File.AppendAllText("/tmp/s2b/enm.txt", i + " EV " + e.gameObject.name + " " + e.ObjName + " idx " + e.IndexEv + "\n");
            if (output.Contains("[Exception]") || AreaCtrlProc.AreaNum != i)
                bad += "area " + i + " (" + GameInfo.StageNum + " " + AreaCtrlProc.AreaNumLocal + "): "
                    + string.Join(" | ", output.Split('\n').Where(l => l.Contains("[Exception]")).Distinct().Take(3)) + "\n";
        }
        Assert.True(bad == "", bad);
    }
}
