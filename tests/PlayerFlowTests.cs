using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// プレイヤーの操作（踏み台）を start の Runner と StagePrefabs のプレハブで動かす
public class PlayerFlowTests
{
    readonly string dir = Path.Combine(Path.GetTempPath(), "player-" + Guid.NewGuid().ToString("N"));

    const string START = "5 Return 3 Return 3 Return 60 ";
    const string TO_AREA1 = "RightArrow*165 60 Z 60 Z 60 Z 60 Z 60 Z 60 Z 60 RightArrow*45 40 UpArrow 90 ";

    public PlayerFlowTests()
    {
        Engine.Reset();
        UnityEngine.Random.InitState(1);
    }

    void Run(string keys)
    {
        Runner.Run(new[] { dir }.Concat(keys.Split(' ', StringSplitOptions.RemoveEmptyEntries)).ToArray(), new StringWriter());
    }

    // 用意したセーブ（スロット1）：チュートリアル済みで基地から
    void Save()
    {
        Application.dataPath = dir;
        Application.version = "1.0.0";
        SaveDataCtrl ctrl = new GameObject("GameController").AddComponent<SaveDataCtrl>();
        ctrl.Init();
        ctrl.LoadData(0);
        EventListSt01.SetSaveValScLocal(0, (int)EventListSt01.EnScenarioA00.Amn, 1);
        SysData.SetFrontAreaStage(0, MoveSelProc.Points.endPoint);
        ctrl.SaveData();
        Engine.Reset();
    }

    // ユキウサギの上に載ると踏まれた形になり、床に立ったまま
    [Fact]
    public void Step_OnUsa_SquashesItAndItStaysOnTheFloor()
    {
        Save();
        Run(START + TO_AREA1 + "5");
        EnemyCtrl usa = Engine.FindAll<EnemyCtrl>().Where(e => e.gameObject.activeInHierarchy).Single(e => e.transform.position.x == 20f);
        float y = usa.transform.position.y;
        GameObject player = GameObject.FindGameObjectWithTag(NameTag.Player);
        player.transform.position = usa.transform.position + new Vector3(0f, 2.5f, 0f);
        bool steped = false;
        float low = y;
        for (int f = 0; f < 180; f++)
        {
            Engine.Step();
            steped |= usa.GetComponent<ObjWStep>().StateStep == ObjWStep.EnStep.steped;
            low = Math.Min(low, usa.transform.position.y);
        }

        Assert.True(steped);
        Assert.Equal(y, low, 1);
    }
}
