/*
 * Builds a small scene by hand (floor, camera, a disabled game controller, an area and the player)
 * and checks player and enemy behaviour frame by frame with Step. Scene must run first in every
 * test: it clears shared statics and sets tfEnemys, which Enemy uses as the parent for each enemy
 * it makes. Enemy assembles a prefab, adds the requested AI components, copies it and registers
 * the copy in AreaEnms. PlayerAtk produces attack effects that each carry a new serial number,
 * which the hit test relies on.
 */
using System;
using UnityEngine;
using Xunit;
using static Play;

// 土台（ObjData / BasePECtrl / ObjPLSeek / ObjENMSeek）を PlayerCtrl・EnemyCtrl・敵 AI を通して確かめる
public class ActorTests
{
    /// <summary>
    /// Worked from the shapes built here: the floor's centre is at -3.5 and its height 1, so its
    /// top is -3.0; a capsule of height 1.6 has its centre 0.8 above that, at -2.2.
    /// </summary>
    const float Y = -2.2f;   // 床の上の立ち位置
    /// <summary>
    /// Only Scene assigns this, so Enemy must be called after Scene in the same test.
    /// </summary>
    static Transform tfEnemys;

    // 床・カメラ・GameController・エリア・プレイヤー（SYCtrl.Start と同じく PlayerCtrl.Init）
    static PlayerCtrl Scene(float plX, PlayerCtrl.DRCheckChainOut dr = null)
    {
        // Clears state left over from earlier tests before anything is built.
        Reset();
        GameInfo.ClearStatics();
        GameInfo.StatePL = GameInfo.StatesPL.Normal;
        GameInfo.FlagGroundOff = false;
        AreaEnms.ClearData();
        World.SetAreaSize(3);
        GameObject floor = Kit.Obj("WallB", null, NameTag.Ground, typeof(BoxCollider2D));
        floor.transform.position = new Vector3(0f, -3.5f, 0f);
        floor.GetComponent<BoxCollider2D>().size = new Vector2(40f, 1f);
        Kit.Obj("Main Camera", null, NameTag.MainCamera, typeof(Camera), typeof(ObjShake));
        GameProc gp = Kit.Obj("GameController", null, NameTag.GameController, typeof(GameProc)).GetComponent<GameProc>();
        // Disabled so Unity does not run its per-frame updates; the test only needs the object and
        // its tag.
        gp.enabled = false;
        gp.goInspiCtrl = Kit.Obj("InspiCtrl", null, null, typeof(InspiProc));
        gp.goInspiCtrl.GetComponent<InspiProc>().enabled = false;
        Kit.Obj("AreaCtrl", null, NameTag.AreaCtrl);
        tfEnemys = Kit.Obj("Enemys", null, null).transform;
        GameObject pl = Kit.Obj("ply_sy", Kit.Obj("Players", null, null).transform, NameTag.Player, typeof(ObjData),
            typeof(PlayerCtrl), typeof(Animator), typeof(Rigidbody2D), typeof(CapsuleCollider2D), typeof(SpriteRenderer));
        Body(pl, NameLyr.Player);
        pl.GetComponent<ObjData>().InitData(0, plX, Y, true, true);
        PlayerCtrl pc = pl.GetComponent<PlayerCtrl>();
        // A null dr becomes a no-op delegate, so Init always receives a callable; one test passes
        // a counter instead.
        pc.Init(100f, 0.267f, 0.317f, dr ?? (f => { }));
        return pc;
    }

    /// <summary>
    /// Player and enemies share this 0.8 by 1.6 capsule, which is what makes Y the resting height.
    /// </summary>
    static void Body(GameObject go, int layer)
    {
        go.layer = layer;
        go.GetComponent<CapsuleCollider2D>().size = new Vector2(0.8f, 1.6f);
    }

    // 持続攻撃エフェクトのプレハブ（トリガー）
    static GameObject EfcPrefab()
    {
        // Each call returns a new trigger prefab with timeEnd set to 2.
        GameObject efc = Kit.Prefab("efcAtk", null, typeof(EfcData), typeof(EfcPermCtrl), typeof(BoxCollider2D));
        efc.GetComponent<BoxCollider2D>().isTrigger = true;
        efc.GetComponent<EfcPermCtrl>().timeEnd = 2f;
        return efc;
    }

    // AreaCtrlProc と同じく敵プレハブを複製して InitDataEnm と AreaEnms 登録
    static EnemyCtrl Enemy(float x, bool left, EnEnm.ChTypes ch, params Type[] ai)
    {
        GameObject pf = Kit.Prefab("enm", NameTag.Enemy, typeof(ObjData), typeof(EnemyCtrl), typeof(ObjPLSeek), typeof(Animator),
            typeof(Rigidbody2D), typeof(CapsuleCollider2D), typeof(SpriteRenderer), typeof(ObjWStdRun), typeof(ObjWAtk), typeof(ObjWDogCrg));
        // Each requested AI type is added; when that type has a public field named efcUsa01, it is
        // given its own effect prefab, and types without the field are skipped by the null check.
        foreach (Type t in ai)
        {
            Component c = Kit.Add(pf, t);
            t.GetField("efcUsa01")?.SetValue(c, EfcPrefab());
        }
        Body(pf, NameLyr.Enemy);
        GameObject refl = Kit.Prefab("reflecter", NameTag.Reflecter, typeof(CapsuleCollider2D), typeof(EfcData), typeof(ReflecterCtrl));
        refl.SetActive(false);
        pf.GetComponent<ObjWDogCrg>().reflecter = refl;
        // The copy takes every component added to the prefab above.
        GameObject go = UnityEngine.Object.Instantiate(pf, tfEnemys);
        EnemyCtrl ec = go.GetComponent<EnemyCtrl>();
        ec.InitDataEnm(0, x, Y, false, left, false, ch);
        AreaEnms.AddEnmData(go);
        return ec;
    }

    // ObjWAtk.CreateEfc と同じ手順でプレイヤーの攻撃を出す
    static GameObject PlayerAtk(PlayerCtrl pc, Vector3 pos)
    {
        GameObject go = UnityEngine.Object.Instantiate(EfcPrefab(), pc.transform.parent);
        go.GetComponent<EfcPermCtrl>().Init(new EfcData.EfcInfo(EfcData.attribute.blow, ObjShake.Impacts.low,
            Vector2.zero, 10f, EfcData.StopPwrs.light, false), pc.gameObject);
        go.transform.position = pos;
        // The pre-increment gives each attack a fresh serial number, so two calls never share one.
        go.GetComponent<EfcData>().SetSNum(++ObjWAtk.SEfcSNumIndex);
        return go;
    }

    [Fact]
    public void UsaFindsPlayerBehindTurnsAndAttacks()
    {
        // The enemy faces right at x 5 and the player stands 1.2 behind it, on its left.
        Scene(3.8f);
        EnemyCtrl ec = Enemy(5f, false, EnEnm.ChTypes.NAT, typeof(ObjWStep), typeof(Usa01Ctrl));
        ObjData od = ec.GetComponent<ObjData>();
        Assert.Equal(ObjData.FLAG_RIGHT, od.FlagLR);
        Assert.Equal(1f, ec.transform.localScale.x);
        // Stops as soon as the enemy reaches Attck, with at most 30 frames.
        for (int i = 0; i < 30 && ec.State != BasePECtrl.States.Attck; i++) Step(1);
        Assert.True(ec.FlagFindPL);
        Assert.True(od.FlagLeft);
        Assert.Equal(ObjData.FLAG_LEFT, od.FlagLR);
        Assert.Equal(-1f, ec.transform.localScale.x);
        Assert.Equal(BasePECtrl.States.Attck, ec.State);
    }

    [Theory]
    [InlineData(-1f)]   // 前方 6（視界 5 の外）
    [InlineData(7f)]    // 後方 2（背後 1.6 の外）
    public void UsaIgnoresPlayerOutOfRange(float plX)
    {
        Scene(plX);
        EnemyCtrl ec = Enemy(5f, true, EnEnm.ChTypes.NAT, typeof(ObjWStep), typeof(Usa01Ctrl));
        // After 30 frames the enemy must still be in Normal, facing left, and must not have found
        // the player.
        Step(30);
        Assert.False(ec.FlagFindPL);
        Assert.True(ec.GetComponent<ObjData>().FlagLeft);
        Assert.Equal(BasePECtrl.States.Normal, ec.State);
    }

    // 狂暴型のウサギは攻撃を選び直すとき、ときどき様子見（B_Passive）になる
    [Theory]
    [InlineData(typeof(Usa05Ctrl))]
    [InlineData(typeof(Usa02Ctrl))]
    public void UsaBskSometimesTurnsPassive(Type usa)
    {
        Scene(2.5f);
        // The seed is set after Scene and before the enemy exists, so its choices repeat on every
        // run.
        UnityEngine.Random.InitState(4);
        EnemyCtrl ec = Enemy(5f, true, EnEnm.ChTypes.BSK, typeof(ObjENMSeek), typeof(ObjWStep), usa);
        // Tactics is a private field of EnemyBase, so it is read by reflection and compared by its
        // enum name.
        System.Reflection.FieldInfo tactics = typeof(EnemyBase).GetField("Tactics", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
        bool passive = false;
        for (int i = 0; i < 600 && !passive; i++)
        {
            Step(1);
            passive = tactics.GetValue(ec.GetComponent<EnemyBase>()).ToString() == "B_Passive";
        }
        Assert.True(passive);
    }

    [Fact]
    public void PlayerAttackLowersEnemyHpOncePerAttack()
    {
        // The player starts 11 units from the enemy.
        PlayerCtrl pc = Scene(-6f);
        EnemyCtrl ec = Enemy(5f, true, EnEnm.ChTypes.NAT, typeof(ObjWStep), typeof(Usa01Ctrl));
        // Two frames pass before the HP baseline is read.
        Step(2);
        float hp0 = ec.Hp;
        GameObject atk = PlayerAtk(pc, ec.transform.position);
        Step(10);
        float hp1 = ec.Hp;
        Assert.True(hp1 < hp0);
        // 同じ攻撃が離れてまた重なっても当たらない
        atk.transform.position = new Vector3(-15f, Y, 0f);
        Step(2);
        atk.transform.position = ec.transform.position;
        Step(5);
        Assert.Equal(hp1, ec.Hp);
        // 次の攻撃は当たる
        PlayerAtk(pc, ec.transform.position);
        Step(5);
        Assert.True(ec.Hp < hp1);
    }

    [Fact]
    public void PlayerBelowDeathLineGoesBackToStart()
    {
        int calls = 0;
        // The callback counts how many times the player is sent back.
        PlayerCtrl pc = Scene(0f, f => calls++);
        Step(2);
        // The floor is 40 wide and centred at 0, so it spans -20 to 20, and x 30 lies outside it.
        pc.transform.position = new Vector3(30f, Y, 0f);   // 床の外へ
        Step(30);
        // After 30 frames the player is still falling and has not yet been sent back.
        Assert.Equal(0, calls);
        Assert.True(pc.transform.position.y < Y - 1f);
        Step(60);
        Assert.Equal(1, calls);
        Assert.Equal(0f, pc.transform.position.x);
        Assert.True(pc.transform.position.y > World.POS_DLINE_Y);
        Assert.Equal(GameInfo.StatesPL.Invincible, GameInfo.StatePL);
        Assert.Equal(NameLyr.PlayerInv, pc.gameObject.layer);
    }

    [Fact]
    public void InvincibleEndKeepsPassLayerSetMeanwhile()
    {
        PlayerCtrl pc = Scene(0f);
        Step(2);
        pc.transform.position = new Vector3(30f, Y, 0f);
        // By now the player has been sent back and is invincible on the PlayerInv layer.
        Step(90);
        Assert.Equal(NameLyr.PlayerInv, pc.gameObject.layer);
        pc.gameObject.layer = NameLyr.PlayerPass;   // 回避などがすり抜けにした
        Step(60);
        // The end of invincibility must leave this other layer in place while the state still
        // returns to Normal.
        Assert.Equal(NameLyr.PlayerPass, pc.gameObject.layer);
        Assert.Equal(GameInfo.StatesPL.Normal, GameInfo.StatePL);
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void ConCowFacesPlayerOnlyWithEnemyNear(bool enemyNear)
    {
        // At x -20 the player stays out of reach, which the FlagFindPL check confirms.
        Scene(-20f);
        EnemyCtrl con = Enemy(0f, false, EnEnm.ChTypes.COW, typeof(ObjENMSeek), typeof(Con01Ctrl));
        if (enemyNear)
            Enemy(3f, false, EnEnm.ChTypes.NAT);
        Step(20);
        Assert.False(con.FlagFindPL);
        // Turning left, toward the player, is expected only when the other enemy is present.
        Assert.Equal(enemyNear, con.GetComponent<ObjData>().FlagLeft);
    }
}
