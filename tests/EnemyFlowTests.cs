/*
 * Plays through the start sequence into a chosen battle area and steers the player with simulated
 * keys each frame, then checks that the player was endangered, that every enemy was downed and
 * that the clear message appeared. Battle stores the current game mode in the field before forcing
 * Immortal, and the test puts it back in finally.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

// 戦闘エリアの敵：近づいて待つと見つけて当ててくる、攻撃し続けると全員ダウンし、エリアクリア
public class EnemyFlowTests
{
    /// <summary>
    /// Holds the game mode from before Battle so the finally block can restore it.
    /// </summary>
    Option.GemeModes mode;

    public EnemyFlowTests()
    {
        Reset();
    }

    static EnemyCtrl[] Alive()
    {
        // Enemies that are not currently downed.
        return Enemies().Where(e => !e.FlagOnDnfNow).ToArray();
    }

    // エリアへ移り、一番近い敵に 2.2～3 まで近づいて待ち、そのあと寄って向きを合わせ Z を押し続ける
    string Battle(int area, out float maxDanger, out bool clear)
    {
        Run(START);
        UnityEngine.Random.InitState(1);   // 敵の AI の乱数を戦闘の始まりから揃える
        mode = Option.GemeMode;
        Option.GemeMode = Option.GemeModes.Immortal;   // 負けて戻らないように
        GameInfo.SetState(GameInfo.States.Game);
        GameObject.FindGameObjectWithTag(NameTag.GameController).GetComponent<GCAreaProc>().ChangeArea(new GCAreaProc.DestData(area));
        maxDanger = 0f;
        clear = false;
        // Runs for at most 3000 frames and ends early once the area is cleared.
        for (int f = 0; f < 3000 && !clear; f++)
        {
            List<KeyCode> keys = new List<KeyCode>();
            GameObject pl = Player();
            EnemyCtrl t = Alive().OrderBy(e => Mathf.Abs(e.transform.position.x - pl.transform.position.x)).FirstOrDefault();
            // No input during the first 60 frames; after that the target is the alive enemy
            // nearest in x.
            if (f > 60 && t != null)
            {
                float dx = t.transform.position.x - pl.transform.position.x;
                KeyCode to = dx > 0f ? KeyCode.RightArrow : KeyCode.LeftArrow, away = dx > 0f ? KeyCode.LeftArrow : KeyCode.RightArrow;
                // Before frame 460 the player stays 2.2 to 3 units away so enemies can find and
                // hit it; later it closes to within 1.3, turns to face the target and presses Z
                // every tenth frame. For example, with dx -1.0 and FlagLeft false, Left is pressed
                // to turn before any attack.
                if (f < 460) { if (Math.Abs(dx) > 3f) keys.Add(to); else if (Math.Abs(dx) < 2.2f) keys.Add(away); }
                else if (Math.Abs(dx) > 1.3f) keys.Add(to);
                else if (pl.GetComponent<ObjData>().FlagLeft != dx < 0f) keys.Add(to);
                else if (f % 10 == 0) keys.Add(KeyCode.Z);
            }
            Step(1, keys.ToArray());
            maxDanger = Math.Max(maxDanger, GameInfo.ValDanger);
            // The area counts as cleared once an object named msgClear(Clone) exists.
            clear = GameObject.Find("msgClear(Clone)") != null;
        }
        // The log is returned so the test can look for "[Exception]" in it.
        return Log.ToString();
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
