/*
 * Puts SaveDataCtrl through round trips in a fresh temp folder. NewCtrl resets, points
 * Application.dataPath at Dir, sets version 1.0.0 and initialises a controller on a new
 * GameController object. Tests save, change what is in memory, load again and compare. Some edit
 * the written file first to check that a forbidden key, a wrong cell count, a shortened scenario
 * line or a 0.x version is refused.
 */
using System.IO;
using UnityEngine;
using Xunit;
using static Play;

// セーブデータ: SaveDataCtrl / Option / SysData をゲームのコードで通す
public class SaveDataTests
{
    private static SaveDataCtrl NewCtrl()
    {
        Reset();
        Application.dataPath = Dir;
        Application.version = "1.0.0";
        SaveDataCtrl ctrl = new GameObject("GameController").AddComponent<SaveDataCtrl>();
        ctrl.Init();
        return ctrl;
    }

    private static string PathOf(SaveDataCtrl ctrl, string name)
    {
        return ctrl.GetDirPath() + "/" + name;
    }

    [Fact]
    public void OptionSaveLoad_KeepsKeysVolumesAndScreen()
    {
        SaveDataCtrl ctrl = NewCtrl();
        // Save files go under dataPath/Resources/svdat.
        Assert.Equal(Application.dataPath + "/Resources/svdat", ctrl.GetDirPath());
        InfoKey.SetKeyDefault();
        Option.KeyAtk1 = KeyCode.A;
        Option.KeyDog = KeyCode.T;
        Option.VolumeBGM = 30f;
        Option.VolumeSE = 70f;
        Option.FlagFullScreen = true;
        ctrl.SaveOption();

        InfoKey.SetKeyDefault();
        Option.VolumeBGM = 0f;
        Option.VolumeSE = 0f;
        Option.FlagFullScreen = false;
        ctrl.LoadOption();

        Assert.Equal(KeyCode.A, Option.KeyAtk1);
        Assert.Equal(KeyCode.T, Option.KeyDog);
        // KeyAtk2 was never changed, so it keeps its default X.
        Assert.Equal(KeyCode.X, Option.KeyAtk2);
        Assert.Equal(30f, Option.VolumeBGM);
        Assert.Equal(70f, Option.VolumeSE);
        Assert.True(Option.FlagFullScreen);
        // Restores the shared option values so later tests start from defaults.
        InfoKey.SetKeyDefault();
        Option.VolumeBGM = Option.VolumeSE = 50f;
        Option.FlagFullScreen = false;
    }

    [Fact]
    public void OptionLoad_RefusesForbiddenKeyAndWrongCount()
    {
        SaveDataCtrl ctrl = NewCtrl();
        // 使用禁止キー (Esc) は読まず、今のキーを残す
        InfoKey.SetKeyDefault();
        ctrl.SaveOption();
        string[] cells = File.ReadAllText(PathOf(ctrl, "OptionData.save")).Split(',');
        // Escape's integer code is written into cell 5.
        cells[5] = ((int)KeyCode.Escape).ToString();
        File.WriteAllText(PathOf(ctrl, "OptionData.save"), string.Join(",", cells));
        ctrl.LoadOption();
        Assert.Equal(KeyCode.Z, Option.KeyAtk1);

        // セル数が違うファイルはデフォルトキーになる
        Option.KeyAtk1 = KeyCode.A;
        // A file with only five cells.
        File.WriteAllText(PathOf(ctrl, "OptionData.save"), "2,0,1,50,50");
        ctrl.LoadOption();
        Assert.Equal(KeyCode.Z, Option.KeyAtk1);
    }

    [Fact]
    public void GameData_RoundTripThenBrokenFileIsNoData()
    {
        SaveDataCtrl ctrl = NewCtrl();
        ctrl.LoadData(0);   // ファイルなし: 新規データ
        SysData.ThisData.Laps = 3;
        SysData.ThisData.CountWin = 12;
        // Value 5 is written at (4, 1) and read back below through EnScenarioA04.Inu.
        EventListSt02.SetSaveValScLocal(4, 1, 5);
        ctrl.SaveData();

        ctrl.LoadData(0);
        Assert.Equal(3, SysData.ThisData.Laps);
        Assert.Equal(12, SysData.ThisData.CountWin);
        Assert.Equal(5, EventListSt02.GetSaveValSc(EventListSt02.EnScenarioA04.Inu));

        // シナリオ行のセルを1つ削る → 読み込み途中でも全部捨てる
        string file = PathOf(ctrl, "GameData0.save");
        // Splits on CRLF, the separator the save file uses.
        string[] lines = File.ReadAllText(file).Split("\r\n");
        // Cuts off the last cell of the fifth line.
        lines[4] = lines[4].Substring(0, lines[4].LastIndexOf(','));
        File.WriteAllText(file, string.Join("\r\n", lines));
        ctrl.LoadData(0);
        Assert.Equal(0, SysData.ThisData.Laps);
        Assert.Equal(0, SysData.ThisData.CountWin);
        Assert.Equal(0, EventListSt02.GetSaveValSc(EventListSt02.EnScenarioA04.Inu));
    }

    [Fact]
    public void GameData_VersionZeroIsRefused()
    {
        SaveDataCtrl ctrl = NewCtrl();
        ctrl.LoadData(1);
        SysData.ThisData.Laps = 2;
        // The file is written with version 0.9.1.
        Application.version = "0.9.1";
        ctrl.SaveData();
        ctrl.LoadData(1);
        Assert.Equal(0, SysData.ThisData.Laps);
        // The file is still there; only the load was refused.
        Assert.True(File.Exists(PathOf(ctrl, "GameData1.save")));
    }
}
