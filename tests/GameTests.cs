/*
 * Runs the game scene end to end. Most tests call Run with START_SLOW plus extra keys and frame
 * counts, then read the scene through Step, Player and Folder. WriteSave builds a save file from
 * the game's own SysData and EventListAll CSV output before Run, so a load can be checked against
 * known values. Other tests skip input and set GameInfo, Option or component state directly,
 * building GameObjects by hand to hit the player or to drive a flying enemy.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

// ゲームシーン：開始・操作・装備・メニュー・負け・セーブ・タイトルへ・HUD を start の Runner から動かす
public class GameTests
{
    public GameTests()
    {
        Reset();
    }

    // SaveDataCtrl.SaveData と同じ中身のセーブ（ステージ1の家から、装備1は 0 番）
    void WriteSave(int slot)
    {
        // Svdat with a dummy name yields the svdat folder, which is created before the file is
        // written.
        Directory.CreateDirectory(Path.GetDirectoryName(Svdat("x")));
        // Clearing first means only the values set below reach the file.
        SysData.ClearData(false);
        EventListAll.ClearSvDataSc();
        EventListSt01.SetSaveValScLocal(0, (int)EventListSt01.EnScenarioA00.Amn, 1);
        SysData.SetEq1(0);
        SysData.SetEq2(1);
        SysData.ThisData.CountWin = 7;
        // Set before the CSV is built; a 0.x version is refused on load (see
        // GameData_VersionZeroIsRefused).
        Application.version = "1.0.0";
        // Cell 7 of the third line of this file holds Eq1, which the tests below read back.
        File.WriteAllText(Svdat("GameData" + slot + ".save"), SysData.GetCsvDataSc() + EventListAll.GetCsvDataSc());
    }

    static Transform Folder(string name)
    {
        // Find returns null if the area controller has no child of that name.
        return GameObject.FindGameObjectWithTag(NameTag.AreaCtrl).transform.Find(name);
    }

    static bool Has(Transform folder, string name)
    {
        // Checks direct children only.
        return folder.Cast<Transform>().Any(t => t.name == name);
    }

    [Fact]
    public void GameStart_NewGameBuildsTutorialArea()
    {
        // With no save file in the fresh Dir, START_SLOW makes a new game.
        string output = Run(START_SLOW);

        Assert.Contains("[Scene] GameScene", output);
        Assert.Contains("[Area] stage Stage1, area 12", output);
        Assert.InRange(Player().transform.position.x, 0.9f, 1.1f);
        Assert.InRange(Player().transform.position.y, -2.1f, -2f);   // 床の上に立つ
        Assert.True(Folder("Objects").childCount > 0);
        Transform walls = Folder("Walls");
        Assert.Equal(NameTag.Ground, walls.Find("WallB").tag);
        Assert.True(walls.Find("WallR").position.x > 30f);             // 右の壁はエリアの幅へ
        Assert.NotNull(Engine.FindAll<BGMPlayerCtrl>().Single());
    }

    [Fact]
    public void Player_WalksStopsAndAttacksWithEq1_ShiftSwapsToEq2()
    {
        // Thirty frames of Right, then 30 idle frames.
        Run(START_SLOW + " RightArrow*30 30");
        GameObject p = Player();
        Assert.InRange(p.transform.position.x, 3f, 7f);
        // Zero x velocity shows the player has stopped after the key was released.
        Assert.Equal(0f, p.GetComponent<Rigidbody2D>().velocity.x);

        Step(1, KeyCode.Z);
        Step(2);
        Assert.True(Has(Folder("Players"), "efcIce01(Clone)"));    // 装備1 = 1 番（福眼）
        Step(60);

        // Shift swaps the two equipment slots, so Eq1 becomes 0 and the next Z uses it.
        Step(1, KeyCode.LeftShift);
        Step(30);
        Assert.Equal(0, SysData.GetEq1());
        Step(1, KeyCode.Z);
        Step(2);
        Assert.True(Has(Folder("Players"), "efcAtk00(Clone)"));    // 入れ替えた 0 番（ハチの巣）

        Step(60);
        Step(1, KeyCode.LeftControl);
        // Control starts a dodge. During it the layer is PlayerPass, and 40 frames later it is
        // back to Player.
        Assert.Equal(BasePECtrl.States.Dodge, p.GetComponent<PlayerCtrl>().State);
        Assert.Equal(NameLyr.PlayerPass, p.layer);
        Step(40);
        Assert.Equal(NameLyr.Player, p.layer);
    }

    [Fact]
    public void Equipment_MenuChangesEq1_SavesIt_AndEscKeepsIt()
    {
        // C opens the menu, Return and Down pick equipment, C closes it, and Z attacks with the
        // new Eq1.
        string output = Run(START_SLOW + " C 10 Return 10 DownArrow 10 Return 10 C 10 Z 3");

        Assert.Contains("[Text] TextEq:", output);
        Assert.Equal(0, SysData.GetEq1());
        // Closing the menu wrote the save, and Eq1 is cell 7 of its third line.
        Assert.Equal("0", File.ReadAllLines(Svdat("GameData0.save"))[2].Split(',')[7]);
        Assert.True(Has(Folder("Players"), "efcAtk00(Clone)"));

        // A second Run loads that save; Escape drops the change in the menu, so Eq1 stays 0.
        Run(START_SLOW + " C 10 Return 10 DownArrow 10 Escape 10");     // 読み込んだ 0 番のまま
        Assert.Equal(0, SysData.GetEq1());
    }

    [Fact]
    public void Menu_OpensOutsideBattle_StopsPlayer_ShowsInfo()
    {
        // Right presses while the menu is open must not move the player, which the x check below
        // confirms.
        string output = Run(START_SLOW + " C 10 RightArrow*20 DownArrow 2 DownArrow 2 DownArrow 2 Return 10");

        Assert.Contains("[Text] TextMn: アクセサリ１", output);
        Assert.Contains("[Text] TextInf: ＜Info＞", output);
        Assert.Equal(GameInfo.States.Menu, GameInfo.State);
        Assert.InRange(Player().transform.position.x, 0.9f, 1.1f);

        Step(1, KeyCode.Z);
        Step(5);
        Step(1, KeyCode.C);
        Step(5);
        Assert.Equal(GameInfo.States.Game, GameInfo.State);
    }

    [Fact]
    public void DownEffect_SoundUsesTheSEVolume()
    {
        Run(START_SLOW);
        // Set after Run so the down effect made by SetDead reads them. Volume 0.2 is VolumeSE 20 /
        // 100, and the different BGM value shows that BGM is not used.
        Option.VolumeBGM = 80f;
        Option.VolumeSE = 20f;
        GameInfo.SetFlagBttle(true);
        Player().GetComponent<PlayerCtrl>().SetDead();
        float volume = Engine.FindAll<EfcDnfProc>().Single().GetComponent<AudioSource>().volume;
        // Restored before the assert so a failure does not leave changed volumes for other tests.
        Option.VolumeBGM = Option.VolumeSE = 50f;
        Assert.Equal(0.2f, volume, 3);
    }

    [Fact]
    public void Saving_AtHomeArea_AndLoadGameRestoresIt()
    {
        WriteSave(0);
        string before = File.ReadAllLines(Svdat("GameData0.save"))[0];
        string output = Run(START_SLOW);

        // The written save starts at area 0 rather than the tutorial area 12.
        Assert.Contains("[Area] stage Stage1, area 0", output);
        Assert.Equal(0, SysData.GetEq1());
        Assert.Equal(7, SysData.ThisData.CountWin);
        string[] lines = File.ReadAllLines(Svdat("GameData0.save"));
        Assert.Equal("0", lines[2].Split(',')[7]);

        // Memory is cleared before the second Run, so matching values must come back from the
        // file.
        SysData.ClearData(false);
        Run(START_SLOW);
        Assert.Equal(0, SysData.GetEq1());
        Assert.Equal(7, SysData.ThisData.CountWin);
    }

    [Fact]
    public void Escape_GoesBackToTitle_AfterSaving()
    {
        string output = Run(START_SLOW + " RightArrow*20 20 Escape 60");

        int game = output.IndexOf("[Scene] GameScene");
        // TitleScene has to appear after GameScene in the output.
        Assert.True(output.IndexOf("[Scene] TitleScene", game) > game);
        Assert.True(File.Exists(Svdat("GameData0.save")));
        Assert.Null(Player());
    }

    [Fact]
    public void Hud_CameraFollows_GaugesShow_PlayTimeAndWeather()
    {
        Run(START_SLOW + " RightArrow*30 10 Z 5");
        GameObject p = Player();
        // The camera's x matches the player's to one decimal.
        Assert.Equal(p.transform.position.x, Camera.main.transform.position.x, 1);
        Assert.True(GameInfo.ValInspi > 0f);
        Assert.NotNull(GameObject.Find("InspiCtrl"));

        GameObject bar = p.transform.Find("goDgBar").Find("DangerBar").gameObject;
        Assert.False(bar.activeSelf);
        // Danger above zero makes the bar show within two frames.
        GameInfo.ValDanger = 30f;
        Step(2);
        Assert.True(bar.activeSelf);

        Assert.Equal(AreaCtrlProc.AreaWeathers.Outdoor, Engine.FindAll<PSysSnowCtrl>().Single().Weather);
        TextTimeCtrl time = Engine.FindAll<TextTimeCtrl>().Single();
        time.StartTimer();                  // 時間計測はシナリオ ZGRS の後だけ
        Assert.False(time.gameObject.activeSelf);
        // With ZGRS set in area 12, the second StartTimer turns the timer on.
        EventListSt01.SetSaveValScLocal(12, (int)EventListSt01.EnScenarioA12.ZGRS, 1);
        time.StartTimer();
        // Sixty-one frames are enough for the timer to read 00:01.
        Step(61);
        Assert.StartsWith("00:01", time.GetComponent<UnityEngine.UI.Text>().text);
    }

    // 特殊モードの被ダメージは敵の攻撃係数（1.25）で闘志・危険度になる
    [Fact]
    public void Damage_InSpecialMode_UsesEnemyAttackCoefficient()
    {
        Run(START_SLOW);
        Option.GemeMode = Option.GemeModes.Special;
        GameInfo.SetFlagBttle(true);
        GameInfo.ValInspi = 0f;
        GameInfo.ValDanger = 0f;
        GameObject master = new GameObject("enemy");
        GameObject efc = new GameObject("efcE");
        efc.tag = NameTag.eEfc;
        efc.layer = NameLyr.AttckE;
        efc.AddComponent<BoxCollider2D>().isTrigger = true;
        efc.transform.position = Player().transform.position;
        EfcData data = efc.AddComponent<EfcData>();
        // Damage 10 times the factor 1.25 gives danger 12.5, the value asserted below.
        data.InitData(new EfcData.EfcInfo(EfcData.attribute.blow, ObjShake.Impacts.low, Vector2.zero, 10f), master, 1f);
        // The shared counter is incremented, so this effect gets its own serial number.
        data.SetSNum(++ObjWAtk.SEfcSNumIndex);
        Step(1);

        Assert.Equal(12.5f, GameInfo.ValDanger, 1);
        Assert.Equal(GameInfo.StatesPL.Invincible, GameInfo.StatePL);
    }

    // 上下に動く敵の上下のブレーキは Y 方向（横には押さない）
    [Fact]
    public void FlyingEnemy_BrakesVertically_NotSideways()
    {
        Run(START_SLOW);
        GameObject fly = new GameObject("fly");
        fly.transform.position = new Vector3(5f, 3f, 0f);
        Rigidbody2D rb = fly.AddComponent<Rigidbody2D>();
        fly.AddComponent<Animator>();
        fly.AddComponent<ObjData>();
        fly.AddComponent<ObjPLSeek>();
        ObjWStdRun run = fly.AddComponent<ObjWStdRun>();
        run.flagMoveY = true;
        run.Init(120f, 6f);
        // Moved 1 above the position it had when Init ran.
        fly.transform.position = new Vector3(5f, 4f, 0f);
        rb.velocity = new Vector2(3f, 8f);

        // The x velocity of 3 stays as it was and y drops below 8, so the brake acts only on Y.
        run.WorkStdRun(0f);

        Assert.Equal(3f, rb.velocity.x, 3);
        Assert.True(rb.velocity.y < 8f);
    }
}
