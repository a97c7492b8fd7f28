using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// 床を消すエリア（3面 03・06、5面 03・04・06）：足場に立ち、切れ目は突進で越え、穴に落ちれば落下ライン
public class FloorFlowTests
{
    readonly string dir = Path.Combine(Path.GetTempPath(), "floor-" + Guid.NewGuid().ToString("N"));

    public FloorFlowTests()
    {
        Engine.Reset();
        UnityEngine.Random.InitState(1);
    }

    // 用意したセーブ（チュートリアル済み）でゲームシーンを読み、ゲートから入った所（x, y）に置く
    void StartArea(int stage, int area, float x, float y)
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
        gc.GetComponent<GCAreaProc>().ChangeArea(new GCAreaProc.DestData(ac.GetAreaIndexFromLI(stage, area), x, y, false));
        Steps(60);
    }

    static void Steps(int n, params KeyCode[] keys)
    {
        TextWriter console = Console.Out;
        Console.SetOut(TextWriter.Null);
        for (int i = 0; i < n; i++)
        {
            Input.SetKeys(keys);
            Engine.Step();
        }
        Input.SetKeys(new KeyCode[0]);
        Console.SetOut(console);
    }

    static Transform Player()
    {
        return GameObject.FindGameObjectWithTag(NameTag.Player).transform;
    }

    // x の真下に床（Ground）があるか
    static bool Ground(float x)
    {
        return Engine.FindAll<BoxCollider2D>().Any(b => b.gameObject.activeInHierarchy && b.tag == NameTag.Ground && !b.isTrigger
            && Mathf.Abs(b.transform.position.x - x) < b.size.x / 2f);
    }

    // 足場がなく、プレイヤーも敵も落ちて消えていた（敵は WorkDeathLine で倒れたことに）
    [Theory]
    [InlineData(2, 3, -4.5f, -0.32f, 4, 99f)]   // 26：左のゲートから入った所（StageData03 の移動先）
    [InlineData(2, 6, -4.5f, -0.32f, 6, 99f)]   // 29
    [InlineData(4, 3, 12.8f, 9999f, 1, 19.2f)]  // 53（y 9999 は既定の高さ）：幅 2 の飛び石（25.8～27.8）に着くよう手前から
    [InlineData(4, 4, -4.5f, 9999f, 4, 99f)]    // 54
    [InlineData(4, 6, -4.5f, 9999f, 7, 99f)]    // 56：マグの部品も敵
    public void NoFloorArea_StandOnPlatforms_ChargeCrossesGap_FallIsDeathLine(int stage, int area, float x, float y, int enemies, float charge)
    {
        StartArea(stage, area, x, y);
        Assert.Equal(-2.05f, Player().position.y, 2);
        Assert.Equal(0f, GameInfo.ValDanger);
        Assert.Equal(enemies, Engine.FindAll<EnemyCtrl>().Count(e => e.gameObject.activeInHierarchy && !e.FlagOnDnfNow && e.transform.position.y > -7f));

        // 右へ歩き、最初の切れ目の端（または charge）で二度押し：突進（約 7 進む）で向こうの足場へ
        for (int f = 0; f < 600 && Ground(Player().position.x + 0.45f) && Player().position.x < charge; f++) Steps(1, KeyCode.RightArrow);
        float edge = Player().position.x;
        Steps(1);
        Steps(1, KeyCode.RightArrow);
        Steps(1);
        Steps(1, KeyCode.RightArrow);
        Steps(40);
        Assert.True(Player().position.x > edge + 5f && Player().position.y > -2.3f, edge + " -> " + Player().position);

        // そのまま歩けば次の穴に落ち、入った所へ戻されて危険（死亡ライン）が始まる
        bool fell = false;
        for (int f = 0; f < 1200 && !(fell && Player().position.y > -7f); f++)
        {
            Steps(1, KeyCode.RightArrow);
            fell |= Player().position.y < World.POS_DLINE_Y + 1f;
        }
        Assert.True(fell);
        Assert.Equal(x, Player().position.x, 1);
        Assert.True(GameInfo.ValDanger > 0f);
        Assert.Equal(GameInfo.States.Game, GameInfo.State);
    }
}
