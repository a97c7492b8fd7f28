/*
 * Each test starts from a fresh run of the start sequence into the first stage, then checks
 * physical behaviour there: the player landing, walking and stopping, enemy shots hitting or
 * passing through, a gate's enter and exit, and a downed enemy settling. Enemy places a Con01 copy
 * from StageData01 under the area's Enemys, and Shot fires that enemy's snowball the way an attack
 * effect is created.
 */
using System;
using UnityEngine;
using Xunit;
using static Play;

// 代役の 2D 物理の上で：プレイヤーの着地・歩き・停止、敵の弾の当たりと無敵、ゲート、ダウンした敵
public class PhysicsTests
{
    public PhysicsTests()
    {
        Reset();
        Run(START_SLOW);   // タイトル：何かキー → 「ゲームはじめる」 → DATA1（新しいゲーム、ステージ1の家）
    }

    static void Move(GameObject go, float x, float y)
    {
        // Only x and y change; z is kept.
        go.transform.position = new Vector3(x, y, go.transform.position.z);
    }

    // 敵 Con01 を床に置き、その雪玉（EfcCollCtrl）を ObjWAtk.CreateEfc と同じ手順で撃つ
    static GameObject Shot(EnemyCtrl enm, float x, float y, float velX)
    {
        // Copies the object the enemy's efcYukiTama_E refers to, so changes made to that object
        // before the call (such as timeEnd) carry over to the shot.
        GameObject go = UnityEngine.Object.Instantiate(enm.GetComponent<Con01Ctrl>().efcYukiTama_E, enm.transform.parent);
        go.GetComponent<EfcCollCtrl>().Init(
            new EfcData.EfcInfo(EfcData.attribute.blow, ObjShake.Impacts.low, new Vector2(4f, 6f), 10f), new Vector2(velX, 0f), enm.gameObject);
        go.transform.position = new Vector3(x, y, 0f);
        go.GetComponent<EfcData>().SetSNum(1);
        return go;
    }

    static EnemyCtrl Enemy(float x)
    {
        StageData01 sd = GameObject.FindGameObjectWithTag(NameTag.GameController).GetComponent<StageData01>();
        Transform enemys = GameObject.FindGameObjectWithTag(NameTag.AreaCtrl).transform.Find("Enemys");
        EnemyCtrl enm = UnityEngine.Object.Instantiate(sd.enm_kon01, enemys).GetComponent<EnemyCtrl>();
        // The enemy stands at y -2.25.
        enm.InitDataEnm(0, x, -2.25f, false, true, true);
        // One frame runs before the enemy is returned.
        Step(1);
        return enm;
    }

    [Fact]
    public void Player_FallsOntoFloor_WalksWithArrow_StopsAfterRelease()
    {
        GameObject pl = Player();
        Rigidbody2D rb = pl.GetComponent<Rigidbody2D>();
        float floorY = pl.transform.position.y;
        // Lifted 2 units above the spawn height, which the test treats as the floor.
        Move(pl, 1f, floorY + 2f);
        Step(60);
        Assert.Equal(floorY, pl.transform.position.y, 2);   // 落下ライン用の床（EnemyDnf）は通り抜けて床の上
        Assert.Equal(0f, rb.velocity.y);

        Step(30, KeyCode.RightArrow);
        float x = pl.transform.position.x;
        // The acceleration reaches 6 u/s in about 0.05 s, so 30 frames (0.5 s) cover about 0.15 +
        // 2.7 = 2.85 units, giving x near 3.85 from a start at 1.
        Assert.InRange(x, 2.5f, 5f);                        // 120 u/s² で押し、6 u/s で頭打ち
        Step(30);
        Assert.Equal(0f, rb.velocity.x);                    // 離して 0.5 秒で止まる（摩擦）
        Assert.InRange(pl.transform.position.x - x, 0.3f, 1.5f);
        float stopX = pl.transform.position.x;
        Step(30);
        // Once stopped, x must not move at all over another 30 frames.
        Assert.Equal(stopX, pl.transform.position.x);
        Assert.Equal(floorY, pl.transform.position.y, 2);
    }

    [Fact]
    public void EnemyShot_HitsOnce_KnocksUpAndBack_NoHitWhilePlayerInv()
    {
        GameObject pl = Player();
        Rigidbody2D rb = pl.GetComponent<Rigidbody2D>();
        float floorY = pl.transform.position.y;
        // At x 25 the enemy is far from the player.
        EnemyCtrl enm = Enemy(25f);
        GameInfo.SetFlagBttle(true);

        // Fired 3 units right of the player and moving left at 8.
        GameObject shot = Shot(enm, pl.transform.position.x + 3f, floorY, -8f);
        float topY = floorY;
        // Steps until the player leaves Normal, with at most 60 frames.
        for (int f = 0; f < 60 && GameInfo.StatePL == GameInfo.StatesPL.Normal; f++) Step(1);
        Assert.Equal(GameInfo.StatesPL.Invincible, GameInfo.StatePL);   // OnCollisionEnter2D で一度だけ当たる（二度目なら Down）
        Assert.Equal(NameLyr.PlayerInv, pl.layer);
        Assert.Equal(NameLyr.Picture, shot.layer);                      // 弾は当たって終わる
        Assert.True(rb.velocity.x < 0f && rb.velocity.y > 0f);          // 弾は右から：左上へ飛ぶ
        // Records the highest point over 25 frames to show the knock-up.
        for (int i = 0; i < 25; i++)
        {
            Step(1);
            topY = Math.Max(topY, pl.transform.position.y);
        }
        Assert.True(topY > floorY + 0.5f);
        Assert.Equal(floorY, pl.transform.position.y, 2);               // 重力で床に戻る

        // 無敵（PlayerInv）の間は敵の攻撃層と出会わない：二発目は素通り
        float plX = pl.transform.position.x;
        // The second shot starts 2 units right of the player and moves faster, at 12 to the left.
        GameObject shot2 = Shot(enm, plX + 2f, floorY, -12f);
        Step(20);
        Assert.Equal(NameLyr.AttckE, shot2.layer);
        // The shot keeps the AttckE layer and ends up more than 0.5 left of the player, so it
        // passed through without being used up.
        Assert.True(shot2.transform.position.x < pl.transform.position.x - 0.5f);
        Assert.Equal(GameInfo.StatesPL.Invincible, GameInfo.StatePL);
        Assert.Equal(0f, rb.velocity.y);
    }

    // 終了時間 0 の弾は EfcData と同じく無限：時間では終わらず飛び続ける
    [Fact]
    public void EnemyShot_EndTimeZero_KeepsFlying()
    {
        GameObject pl = Player();
        EnemyCtrl enm = Enemy(25f);
        // Set on the object that Shot copies, so the new shot starts with timeEnd 0.
        enm.GetComponent<Con01Ctrl>().efcYukiTama_E.GetComponent<EfcCollCtrl>().timeEnd = 0f;
        float x0 = pl.transform.position.x + 3f;
        GameObject shot = Shot(enm, x0, pl.transform.position.y, 2f);
        Step(30);
        Assert.False(shot.GetComponent<EfcData>().FlagEnd);
        // At 2 units per second, 30 frames should carry the shot about 1 unit.
        Assert.True(shot.transform.position.x > x0 + 0.5f);
    }

    [Fact]
    public void Gate_PlayerPassing_GetsEnterExit_DisabledGateSendsExitThenFreshEnter()
    {
        GameObject pl = Player();
        GateCtrl gate = null;
        // The last gate found is kept.
        foreach (GateCtrl g in Engine.FindAll<GateCtrl>()) gate = g;   // この部屋のゲートは一つ
        Assert.NotNull(gate);
        float gx = gate.transform.position.x;
        // Placed 2.5 units left of the gate, where the guide must still be hidden.
        Move(pl, gx - 2.5f, pl.transform.position.y);
        Step(1);
        Assert.False(gate.Guide.activeSelf);

        // Walks right until the guide appears, with at most 60 frames.
        for (int f = 0; f < 60 && !gate.Guide.activeSelf; f++) Step(1, KeyCode.RightArrow);
        Assert.True(gate.Guide.activeSelf);                 // OnTriggerEnter2D
        Assert.InRange(pl.transform.position.x, gx - 1.5f, gx);

        // ゲーム外の間ゲートは当たりを切る：無効にすると Exit、戻すと重なったまま新しい Enter
        GameInfo.SetState(GameInfo.States.Event);
        Step(2);
        Assert.False(gate.Guide.activeSelf);
        GameInfo.SetState(GameInfo.States.Game);
        Step(2);
        Assert.True(gate.Guide.activeSelf);

        // Walks on until the guide hides again.
        for (int f = 0; f < 60 && gate.Guide.activeSelf; f++) Step(1, KeyCode.RightArrow);
        Assert.False(gate.Guide.activeSelf);                // OnTriggerExit2D
        Assert.True(pl.transform.position.x > gx + 0.9f);
        Assert.Equal(GameInfo.States.Game, GameInfo.State); // 上キーなしでは移らない
    }

    [Fact]
    public void DownedEnemy_BouncesUp_AndRestsOnDownLine()
    {
        EnemyCtrl enm = Enemy(5f);
        Rigidbody2D rb = enm.GetComponent<Rigidbody2D>();
        float y0 = enm.transform.position.y;
        // SetKO moves the enemy to the EnemyDnf layer at once.
        enm.SetKO();
        Assert.Equal(NameLyr.EnemyDnf, enm.gameObject.layer);
        float topY = y0;
        // Records the highest point over 90 frames to show the bounce.
        for (int i = 0; i < 90; i++)
        {
            Step(1);
            topY = Math.Max(topY, enm.transform.position.y);
        }
        Assert.True(topY > y0 + 0.5f);
        Assert.Equal(0f, rb.velocity.y);
        // ダウンした敵は EnemyDnf 層だけが出会う DNFLine の上（床より上）に載る
        CapsuleCollider2D col = enm.GetComponent<CapsuleCollider2D>();
        // The capsule's bottom is its centre minus half its scaled height, and this must sit on
        // POS_DNF_Y.
        Assert.Equal(World.POS_DNF_Y, enm.transform.position.y - col.size.y * enm.transform.localScale.y * 0.5f, 2);
    }
}
