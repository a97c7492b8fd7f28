/*
 * Checks the areas without a floor by starting from a prepared save through StartArea. Each case
 * places the player at a given start and checks its standing height, zero danger and the enemy
 * count. The player then walks right to the first gap and taps right twice to charge across it.
 * After that the player keeps walking until it drops below the death line, is put back at the
 * entry x and has danger above zero. Ground is the shared probe for whether there is floor under a
 * point.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

// 床を消すエリア（3面 03・06、5面 03・04・06）：足場に立ち、切れ目は突進で越え、穴に落ちれば落下ライン
public class FloorFlowTests
{
    public FloorFlowTests()
    {
        Reset();
    }

    // x の真下に床（Ground）があるか
    static bool Ground(float x)
    {
        // Only the horizontal extent is compared, so an active non-trigger Ground box at any
        // height counts as floor under x.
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
        StartArea(stage, area, null, new Vector2(x, y));
        Assert.Equal(-2.05f, Player().transform.position.y, 2);
        Assert.Equal(0f, GameInfo.ValDanger);
        // Counts only enemies that are active, have FlagOnDnfNow false and are above y -7, so any
        // that have already dropped away are left out.
        Assert.Equal(enemies, Engine.FindAll<EnemyCtrl>().Count(e => e.gameObject.activeInHierarchy && !e.FlagOnDnfNow && e.transform.position.y > -7f));

        // 右へ歩き、最初の切れ目の端（または charge）で二度押し：突進（約 7 進む）で向こうの足場へ
        for (int f = 0; f < 600 && Ground(Player().transform.position.x + 0.45f) && Player().transform.position.x < charge; f++) Step(1, KeyCode.RightArrow);
        float edge = Player().transform.position.x;
        // Release, press, release, press: two separate taps of right rather than one held press.
        Step(1);
        Step(1, KeyCode.RightArrow);
        Step(1);
        Step(1, KeyCode.RightArrow);
        Step(40);
        // The charge must carry the player more than 5 past the edge and keep it near floor
        // height.
        Assert.True(Player().transform.position.x > edge + 5f && Player().transform.position.y > -2.3f, edge + " -> " + Player().transform.position);

        // そのまま歩けば次の穴に落ち、入った所へ戻されて危険（死亡ライン）が始まる
        bool fell = false;
        // Ends once the player has fallen and is back above y -7, or after 1200 frames.
        for (int f = 0; f < 1200 && !(fell && Player().transform.position.y > -7f); f++)
        {
            Step(1, KeyCode.RightArrow);
            fell |= Player().transform.position.y < World.POS_DLINE_Y + 1f;
        }
        Assert.True(fell);
        // The player is back at the entry x to one decimal.
        Assert.Equal(x, Player().transform.position.x, 1);
        Assert.True(GameInfo.ValDanger > 0f);
        Assert.Equal(GameInfo.States.Game, GameInfo.State);
    }
}
