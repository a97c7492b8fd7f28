/*
 * Covers boot, the title screen, new game, loading and deleting save slots, options and key
 * remapping by running key scripts from boot. All tests share the save folder under Dir: files
 * written by one run are read by the next, and Dispose deletes the folder after each test. Option
 * values are static, so the constructor sets them as a new process would. Restart blanks them
 * before running, which shows that the values come back from OptionData.save and not from memory.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;
using static Play;

// 起動・タイトル・ニューゲーム・ロード・オプション・キー設定を start の Runner から動かす
public class TitleTests : IDisposable
{
    public TitleTests()
    {
        Reset();
        Option.FlagFullScreen = false;   // 新しいプロセスの設定値
        Option.VolumeBGM = 50f;
        Option.VolumeSE = 50f;
    }

    public void Dispose()
    {
        // Deletes the save folder and everything in it, so one test's files are never read by the
        // next.
        if (Directory.Exists(Dir)) Directory.Delete(Dir, true);
    }

    string[] OptionCells()
    {
        // The option file is a single comma-separated line. Cells 3 and 4 hold the BGM and SE
        // volumes, and cell 5 holds the attack 1 key code, as the tests below check.
        return File.ReadAllText(Svdat("OptionData.save")).Split(',');
    }

    // 再起動（プロセスが新しければ静的な設定は空）
    string Restart(string keys)
    {
        Option.FlagFullScreen = false;
        Option.VolumeBGM = 0f;
        Option.VolumeSE = 0f;
        // With KeyAtk1 cleared, any key present after boot must have been loaded or defaulted
        // during that run.
        Option.KeyAtk1 = KeyCode.None;
        return Run(keys);
    }

    [Fact]
    public void Boot_MakesSaveFolderAndSetsDefaultKeys()
    {
        // Clearing the key first makes sure the Z checked below comes from boot.
        Option.KeyAtk1 = KeyCode.None;
        string output = Run("1");

        Assert.Contains("[Scene] BootScene", output);
        Assert.Contains("[Scene] TitleScene", output);
        Assert.True(Directory.Exists(Path.Combine(Dir, "Resources", "svdat")));
        Assert.Equal(KeyCode.Z, Option.KeyAtk1);
        Assert.Equal(KeyCode.C, Option.KeyMenu);
    }

    [Fact]
    public void Boot_ReadsOptionFile_AndBrokenFileGivesDefaults()
    {
        Directory.CreateDirectory(Path.GetDirectoryName(Svdat("x")));
        // A full 20-cell file: cell 3 is BGM 70 and cell 5 is 97, Unity's KeyCode.A.
        File.WriteAllText(Svdat("OptionData.save"), "2,0,1,70,30,97,120,304,99,264,258,260,262,306,15,16,17,18,19,20");
        Restart("1");
        Assert.True(Option.FlagFullScreen);
        Assert.Equal(70f, Option.VolumeBGM);
        Assert.Equal(KeyCode.A, Option.KeyAtk1);

        // With only seven cells the file yields default keys, so attack 1 is Z again even though
        // cell 5 still reads 97.
        File.WriteAllText(Svdat("OptionData.save"), "2,0,1,70,30,97,120");
        Restart("1");
        Assert.Equal(KeyCode.Z, Option.KeyAtk1);
    }

    [Fact]
    public void Title_MessageMoves_KeyOpensMenu_CursorMoves()
    {
        string output = Run("150 Return 3 DownArrow 3 DownArrow 3");

        Assert.Contains("[Text] PAKmsg: PRESS ANY KEY", output);
        // At least three moves of PAKmsg in 150 frames show that the message is animating.
        Assert.True(Regex.Matches(output, @"\[Move\] Canvas/PAKmsg").Count >= 3);
        Assert.Contains("[Text] TextMn: ゲームはじめる / オプション / ゲームやめる", output);
        Assert.Contains("[Text] TextGuide: えらぶ：↑↓ / きめる：Z", output);
        Assert.Equal(3, Regex.Matches(output, @"\[Move\] MenuCtrlT/selectIcon").Count);
        Assert.DoesNotContain("[Quit]", output);
    }

    [Fact]
    public void Title_EscQuitsOnlyFromTheMessage()
    {
        // Escape pressed after the menu opens goes back to the message instead of quitting, so the
        // PAKmsg text appears a second time.
        string output = Run("5 Return 3 Escape 3");
        Assert.DoesNotContain("[Quit]", output);
        Assert.Equal(2, Regex.Matches(output, @"\[Text\] PAKmsg").Count);

        Assert.Contains("[Quit]", Run("5 Escape 5"));
    }

    [Fact]
    public void NewGame_SavesAndLoadsGameScene()
    {
        string output = Run("5 Return 3 Return 3 Return 60");

        Assert.Contains("[Scene] GameScene", output);
        // The second line of the new save file holds the version string.
        Assert.Equal("1.0.0", File.ReadAllLines(Svdat("GameData0.save"))[1]);
    }

    [Fact]
    public void LoadGame_ListsSlots_BrokenFileIsEmpty_CancelKeepsSlot()
    {
        Run("5 Return 3 Return 3 Return 40");
        // Overwrites slot 2 with unreadable text to check that it is listed as empty.
        File.WriteAllText(Svdat("GameData2.save"), "broken");

        string list = Line(Run("5 Return 3 Return 3"), "[Text] TextLoad:");
        // Splitting on DATA and dropping the text before the first marker leaves one piece for
        // each slot.
        string[] slots = list.Split("DATA").Skip(1).ToArray();
        Assert.Equal(3, slots.Length);
        Assert.DoesNotContain("なし", slots[0]);
        Assert.Contains("なし", slots[1]);
        Assert.Contains("なし", slots[2]);

        // 削除確認で YES に合わせてもキャンセル（X・↑）は NO
        Run("5 Return 3 Return 3 C 3 LeftArrow 3 X 3 C 3 LeftArrow 3 UpArrow 3");
        Assert.True(File.Exists(Svdat("GameData0.save")));
        Run("5 Return 3 Return 3 C 3 LeftArrow 3 Z 3");
        Assert.False(File.Exists(Svdat("GameData0.save")));
    }

    [Fact]
    public void Options_ChangesAreKeptAfterRestart()
    {
        // Each arrow press moves a volume by 5, so BGM goes from 50 to 55 and SE from 50 to 45. X
        // then closes the menu, and the file is written.
        Run("5 Return 3 DownArrow 3 Return 3 RightArrow 3 DownArrow 3 RightArrow 3 DownArrow 3 LeftArrow 3 X 3");
        Assert.Equal(new[] { "2", "0", "1", "55", "45" }, OptionCells().Take(5));

        // Restart zeroes the statics, so 55 and 45 can only come from the file.
        string output = Restart("5 Return 3 DownArrow 3 Return 3");
        Assert.Contains("フルスクリーン", Line(output, "[Text] TextOpt:"));
        Assert.Equal(55f, Option.VolumeBGM);
        Assert.Equal(45f, Option.VolumeSE);
    }

    [Fact]
    public void KeySettings_RemapKept_ForbiddenKeyRefused()
    {
        const string toKeySet = "5 Return 3 DownArrow 3 Return 3 DownArrow 3 DownArrow 3 DownArrow 3 Return 5 ";
        // Escape offered as the new key is refused, so cell 5 keeps Z's code.
        Run(toKeySet + "Escape 3 Return 3 UpArrow 3 Return 3");
        Assert.Equal(((int)KeyCode.Z).ToString(), OptionCells()[5]);

        // Pressing A remaps attack 1, and it is saved as A's key code.
        string output = Run(toKeySet + "A 3 UpArrow 3 Return 3");
        Assert.Contains("こうげき１ A", Line(output, "[Text] TextKey:"));
        Assert.Equal(((int)KeyCode.A).ToString(), OptionCells()[5]);

        // 再起動後も A が「きめる」
        output = Restart("5 Return 3 A 3");
        Assert.Contains("[Text] TextGuide: えらぶ：↑↓ / きめる：A", output);
        Assert.Contains("[Text] TextLoad:", output);
    }
}
