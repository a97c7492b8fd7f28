using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// 戦闘エリアの敵：近づいて待つと見つけて当ててくる、攻撃し続けると全員ダウンし、エリアクリア
public class EnemyFlowTests
{
    readonly string dir = Path.Combine(Path.GetTempPath(), "enm-" + Guid.NewGuid().ToString("N"));
    Option.GemeModes mode;

    // タイトル → ゲームはじめる → DATA1（ニューゲーム）
    const string START = "5 Return 3 Return 3 Return 60 ";

    public EnemyFlowTests()
    {
        Engine.Reset();
        UnityEngine.Random.InitState(1);
    }

    static EnemyCtrl[] Alive()
    {
        return Engine.FindAll<EnemyCtrl>().Where(e => e.gameObject.activeInHierarchy && !e.FlagOnDnfNow).ToArray();
    }

    // エリアへ移り、一番近い敵に 2.2～3 まで近づいて待ち、そのあと寄って向きを合わせ Z を押し続ける
    string Battle(int area, out float maxDanger, out bool clear)
    {
        Runner.Run(new[] { dir }.Concat(START.Split(' ', StringSplitOptions.RemoveEmptyEntries)).ToArray(), TextWriter.Null);
        mode = Option.GemeMode;
        Option.GemeMode = Option.GemeModes.Immortal;   // 負けて戻らないように
        GameInfo.SetState(GameInfo.States.Game);
        GameObject.FindGameObjectWithTag(NameTag.GameController).GetComponent<GCAreaProc>().ChangeArea(new GCAreaProc.DestData(area));
        StringWriter sw = new StringWriter();
        TextWriter console = Console.Out;
        Console.SetOut(sw);
        maxDanger = 0f;
        clear = false;
        for (int f = 0; f < 3000 && !clear; f++)
        {
            List<KeyCode> keys = new List<KeyCode>();
            GameObject pl = GameObject.FindGameObjectWithTag(NameTag.Player);
            EnemyCtrl t = Alive().OrderBy(e => Mathf.Abs(e.transform.position.x - pl.transform.position.x)).FirstOrDefault();
            if (f > 60 && t != null)
            {
                float dx = t.transform.position.x - pl.transform.position.x;
                KeyCode to = dx > 0f ? KeyCode.RightArrow : KeyCode.LeftArrow, away = dx > 0f ? KeyCode.LeftArrow : KeyCode.RightArrow;
                if (f < 460) { if (Math.Abs(dx) > 3f) keys.Add(to); else if (Math.Abs(dx) < 2.2f) keys.Add(away); }
                else if (Math.Abs(dx) > 1.3f) keys.Add(to);
                else if (pl.GetComponent<ObjData>().FlagLeft != dx < 0f) keys.Add(to);
                else if (f % 10 == 0) keys.Add(KeyCode.Z);
            }
            Input.SetKeys(keys);
            Engine.Step();
            maxDanger = Math.Max(maxDanger, GameInfo.ValDanger);
            clear = GameObject.Find("msgClear(Clone)") != null;
        }
        Console.SetOut(console);
        return sw.ToString();
    }

    // 18: ユキワラビー・ウサギ・コン・オバケ（体が重なると近接攻撃が届かなかった）
    // 15: チャ（重力が弱いと跳んだまま降りてこなかった）
    //  9: コン（動くクモに体が押されて進めなかった）
    [Theory]
    [InlineData(18)]
    [InlineData(15)]
    [InlineData(9)]
    public void BattleArea_EnemiesHitPlayer_AreAllBeaten_AreaClears(int area)
    {
        try
        {
            string output = Battle(area, out float maxDanger, out bool clear);
            Assert.DoesNotContain("[Exception]", output);
            Assert.True(maxDanger > 0f);
            Assert.True(clear);
            Assert.Empty(Alive());
        }
        finally
        {
            Option.GemeMode = mode;
        }
    }
}
