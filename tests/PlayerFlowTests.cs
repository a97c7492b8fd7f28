/*
 * Loads a save with area 1 open, runs START and TO_AREA1 to reach area 1, then drops the player
 * 2.5 above the snow rabbit at x 20. Over 180 frames it records whether ObjWStep ever reports
 * steped and the rabbit's lowest y.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

// プレイヤーの操作（踏み台）を start の Runner と StagePrefabs のプレハブで動かす
public class PlayerFlowTests
{
    public PlayerFlowTests()
    {
        Reset();
    }

    // ユキウサギの上に載ると踏まれた形になり、床に立ったまま
    [Fact]
    public void Step_OnUsa_SquashesItAndItStaysOnTheFloor()
    {
        Save(front: 0);
        Run(START + TO_AREA1 + "5");
        // Single throws unless exactly one active enemy sits at x 20.
        EnemyCtrl usa = Enemies().Single(e => e.transform.position.x == 20f);
        float y = usa.transform.position.y;
        GameObject player = Player();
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
