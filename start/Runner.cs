/*
 * Runs the game without a player window: key tokens become a list of held keys per frame, the
 * engine and scenes are reset and booted, and one frame is stepped per entry. After each frame,
 * changes to visible UI text and to watched objects' positions are printed, and a state summary
 * ends the run. Two static dictionaries keep the last printed values between frames and are
 * cleared whenever a run starts.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

// Unity プレイヤーの代わり：シーンを読み、キーを与えてフレームを回し、画面に出るものを書き出す
public static class Runner
{
    /// <summary>
    /// Last flattened text printed for each UI Text; a missing entry counts as empty, so text that
    /// starts blank prints nothing until it has content.
    /// </summary>
    static readonly Dictionary<Text, string> shownText = new Dictionary<Text, string>();
    /// <summary>
    /// Last printed position for each watched object; null means it has not been printed yet or was
    /// hidden, so its next visible frame prints.
    /// </summary>
    static readonly Dictionary<GameObject, string> watched = new Dictionary<GameObject, string>();

    // 位置を表示として書き出すオブジェクト（カーソルなど）
    public static void Watch(GameObject go)
    {
        // Indexer assignment rather than Add, so watching the same object twice resets its record
        // instead of throwing.
        watched[go] = null;
    }

    // args[0]：セーブデータを置くフォルダ、args[1..]：キー（数字＝待つフレーム数、KEY、KEY*N、KEY+KEY2*N）
    public static int Run(string[] args, TextWriter output)
    {
        List<KeyCode[]> frames = new List<KeyCode[]>();
        if (args.Length < 1)
        {
            output.WriteLine("usage: Start <save folder> [frames|KEY|KEY*N|KEY+KEY2*N ...]");
            return 2;
        }
        for (int i = 1; i < args.Length; i++)
        {
            // Example: tokens 3, X*2 and X+Y give three empty frames, two frames holding X, then
            // one frame holding both X and Y.
            if (!Parse(args[i], frames))
            {
                output.WriteLine("bad key: " + args[i]);
                return 2;
            }
        }

        TextWriter console = Console.Out;
        Action<string> onLoaded = name => output.WriteLine("[Scene] " + name);
        // Whatever the game writes through Console goes into output, interleaved with the log; the
        // saved writer is put back in finally.
        Console.SetOut(output);
        try
        {
            // Engine and Runner state are static and outlive a call, so both are cleared before
            // this run's scenes are registered.
            Engine.Reset();
            shownText.Clear();
            watched.Clear();
            Application.dataPath = Path.GetFullPath(args[0]);
            Application.version = "1.0.0";
            Application.QuitRequested = false;
            Scenes.SetLayers();
            Scenes.Register();
            SceneManager.Loaded += onLoaded;

            // ブートの1フレームの後はタイトル（ゲームのコードはタイトルを読まない）
            SceneManager.LoadScene("BootScene");
            // One idle frame runs BootScene before TitleScene is loaded here; this frame is not
            // taken from the parsed list.
            Frame(new KeyCode[0], output);
            SceneManager.LoadScene("TitleScene");
            foreach (KeyCode[] keys in frames)
            {
                if (Application.QuitRequested) break;
                Frame(keys, output);
            }
            if (Application.QuitRequested) output.WriteLine("[Quit]");
            // Summary is reached only when every frame ran without an exception; finally unhooks
            // the scene handler and restores the console either way.
            Summary(output);
        }
        finally
        {
            SceneManager.Loaded -= onLoaded;
            Console.SetOut(console);
        }
        return 0;
    }

    static bool Parse(string token, List<KeyCode[]> frames)
    {
        int n;
        if (int.TryParse(token, out n))
        {
            for (int i = 0; i < n; i++) frames.Add(new KeyCode[0]);
            // Negative counts are rejected; 0 is accepted and adds no frame.
            return n >= 0;
        }
        string[] part = token.Split('*');
        int count = 1;
        // At most one '*' is allowed, and its count must parse; X*0 is accepted and adds nothing.
        if (part.Length > 2 || (part.Length == 2 && !int.TryParse(part[1], out count))) return false;
        List<KeyCode> keys = new List<KeyCode>();
        foreach (string name in part[0].Split('+'))
        {
            KeyCode key;
            // The letter check keeps Enum.TryParse from taking a numeric string such as "5" as a
            // KeyCode value; case is ignored, and an empty part from "X++Y" fails.
            if (name == "" || !char.IsLetter(name[0]) || !Enum.TryParse(name, true, out key)) return false;
            keys.Add(key);
        }
        for (int i = 0; i < count; i++) frames.Add(keys.ToArray());
        return true;
    }

    static void Frame(KeyCode[] keys, TextWriter output)
    {
        Input.SetKeys(keys);
        Engine.Step();

        // 表示中の UI テキストの変化
        foreach (Text t in Engine.FindAll<Text>())
        {
            // Hidden text loses its record, so when shown again its content prints even if
            // unchanged.
            if (!t.gameObject.activeInHierarchy)
            {
                shownText.Remove(t);
                continue;
            }
            // Example: "  HP  10\n\nMP 5" flattens to "HP 10 / MP 5".
            string s = Flat(t.text);
            string last;
            if (!shownText.TryGetValue(t, out last)) last = "";
            if (last != s)
            {
                shownText[t] = s;
                output.WriteLine("[Text] " + t.gameObject.name + ": " + s);
            }
        }
        // 見張るオブジェクトの位置の変化
        foreach (GameObject go in new List<GameObject>(watched.Keys))
        {
            // The loop walks a copy of the keys because it writes into watched; a destroyed or
            // inactive object goes back to null so it prints again when it returns.
            if (go == null || !go.activeInHierarchy)
            {
                watched[go] = null;
                continue;
            }
            string s = Pos(go.transform.position);
            if (watched[go] != s)
            {
                watched[go] = s;
                Transform parent = go.transform.parent;
                output.WriteLine("[Move] " + (parent != null ? parent.gameObject.name + "/" : "") + go.name + ": " + s);
            }
        }
    }

    // 最後に：シーン、状態、設定、エリア、プレイヤーと敵
    static void Summary(TextWriter output)
    {
        output.WriteLine("[End] frame " + Engine.Frame + ", scene " + SceneManager.ActiveScene + ", state " + GameInfo.State);
        output.WriteLine("[Option] full screen " + Option.FlagFullScreen + ", BGM " + Option.VolumeBGM + ", SE " + Option.VolumeSE
            + ", keys " + Option.KeyAtk1 + " " + Option.KeyAtk2 + " " + Option.KeyShift + " " + Option.KeyDog + " " + Option.KeyMenu);
        if (SceneManager.ActiveScene == "GameScene")
        {
            output.WriteLine("[Area] stage " + GameInfo.StageNum + ", area " + AreaCtrlProc.AreaNumLocal);
        }
        // Only one object with the player tag is reported; Hp is left out when it has no
        // PlayerCtrl.
        GameObject player = GameObject.FindGameObjectWithTag(NameTag.Player);
        if (player != null)
        {
            PlayerCtrl pc = player.GetComponent<PlayerCtrl>();
            output.WriteLine("[Player] " + Pos(player.transform.position) + (pc != null ? " Hp " + pc.Hp : ""));
        }
        foreach (EnemyCtrl e in Engine.FindAll<EnemyCtrl>())
        {
            if (e.gameObject.activeInHierarchy) output.WriteLine("[Enemy] " + e.gameObject.name + " " + Pos(e.transform.position) + " Hp " + e.Hp + (e.flag2ndAI ? " 2ndAI" : ""));
        }
    }

    static string Flat(string text)
    {
        List<string> lines = new List<string>();
        foreach (string line in (text ?? "").Split('\n'))
        {
            string s = Regex.Replace(line, @"\s+", " ").Trim();
            if (s != "") lines.Add(s);
        }
        return string.Join(" / ", lines);
    }

    static string Pos(Vector3 p)
    {
        // Only x and y are shown, to one decimal in invariant culture: (2.04, -3.16, 5) becomes
        // "(2.0, -3.2)".
        return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1})", p.x, p.y);
    }
}
