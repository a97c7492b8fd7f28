/*
 * Shared helpers used through using static Play. Reset clears Engine, fixes the random seed,
 * clears the socket flags of EventListSt02 to 05 and makes a new temp folder. Run feeds a key
 * script to Runner.Run with that folder as the first argument and returns what it printed. Step
 * advances Engine frame by frame with keys held, sending console output to Log. Save and StartArea
 * build a prepared save through SaveDataCtrl, then load GameScene and change area so a test can
 * begin anywhere. Reset must come first, since it sets Dir.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

// テスト共通の手順：start の Runner をキーで回す、用意したセーブ、フレーム送り、よく探すもの（using static Play で使う）
public static class Play
{
    // タイトル → ゲームはじめる → DATA1（なければニューゲーム）
    public const string START = "5 Return 3 Return 3 Return 61 ";
    // 同じ流れで待ちを長めに
    public const string START_SLOW = "30 Return 20 Return 20 Return 120 ";
    // 基地（エリア0）から右のゲートでエリア1へ（途中のマヤのイベントは Z で送る）
    public const string TO_AREA1 = "RightArrow*165 60 Z 60 Z 60 Z 60 Z 60 Z 60 Z 60 RightArrow*45 40 UpArrow 90 ";

    // セーブの置き場（テストごとに新しい一時フォルダ）と、Step の間の画面出力
    public static string Dir;
    public static StringWriter Log = new StringWriter();

    // 代役エンジンを空にし、乱数を揃え、置き場と出力を新しくする
    public static void Reset()
    {
        Engine.Reset();
        // A fixed seed of 1 makes random behaviour repeat from run to run.
        UnityEngine.Random.InitState(1);
        // 一度だけ入るソケット（EventListSt02～05 が持つプレハブ）は前のエンジンのものなので、次のシーンで入れ直させる
        foreach (Type t in new[] { typeof(EventListSt02), typeof(EventListSt03), typeof(EventListSt04), typeof(EventListSt05) })
            t.GetField("flagSetSocket", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, false);
        // A new GUID folder for each test, so save files from earlier tests are not seen.
        Dir = Path.Combine(Path.GetTempPath(), "play-" + Guid.NewGuid().ToString("N"));
        Log = new StringWriter();
    }

    // Runner をキー列（空白区切り）で回し、画面の出力を返す
    public static string Run(string keys)
    {
        StringWriter sw = new StringWriter();
        // Dir goes in as the first argument, and RemoveEmptyEntries drops the blanks left by
        // trailing or doubled spaces.
        Runner.Run(new[] { Dir }.Concat(keys.Split(' ', StringSplitOptions.RemoveEmptyEntries)).ToArray(), sw);
        return sw.ToString();
    }

    public static string Repeat(string keys, int n)
    {
        // Each copy ends in a space; for example, Repeat("Z 60", 2) gives "Z 60 Z 60 ".
        return string.Concat(Enumerable.Repeat(keys + " ", n));
    }

    // 出力のうち head で始まる最後の行
    public static string Line(string output, string head)
    {
        // Last throws if no line starts with head; Trim removes a trailing \r.
        return output.Split('\n').Last(l => l.StartsWith(head)).Trim();
    }

    public static string Svdat(string file)
    {
        return Path.Combine(Dir, "Resources", "svdat", file);
    }

    // 同じシーンで frames フレーム keys を押したまま進める（出力は Log へ）
    public static void Step(int frames, params KeyCode[] keys)
    {
        // The console and the keys are restored in finally, even when a frame throws.
        TextWriter console = Console.Out;
        Console.SetOut(Log);
        try
        {
            for (int i = 0; i < frames; i++)
            {
                // Keys are set again on every frame, so they stay held for all of them.
                Input.SetKeys(keys);
                Engine.Step();
            }
        }
        finally
        {
            Input.SetKeys(new KeyCode[0]);
            Console.SetOut(console);
        }
    }

    // 用意したセーブ（スロット1、チュートリアル済み）：ゲームのコードで読み、値を変えて書く。front が 0 以上ならそのステージの奥まで開く
    public static void Save(int lastStage = 0, int lastPoint = 0, int front = -1, Action extra = null)
    {
        // Points save paths at Dir and sets a version that the load accepts.
        Application.dataPath = Dir;
        Application.version = "1.0.0";
        SaveDataCtrl ctrl = new GameObject("GameController").AddComponent<SaveDataCtrl>();
        ctrl.Init();
        // Loading slot 0 first gives new data when no file exists, and the values below are
        // changed on top of it.
        ctrl.LoadData(0);
        EventListSt01.SetSaveValScLocal(0, (int)EventListSt01.EnScenarioA00.Amn, 1);
        SysData.ThisData.LastStage = lastStage;
        SysData.ThisData.LastPoint = lastPoint;
        if (front >= 0) SysData.SetFrontAreaStage(front, MoveSelProc.Points.endPoint);
        // Runs after the defaults are set, so it can override them.
        extra?.Invoke();
        ctrl.SaveData();
        // Drops the temporary GameController so it is not left in the scene that loads next.
        Engine.Reset();
    }

    // 用意したセーブでゲームシーンを読み、ステージ stage のエリア area へ移る（at があればそこに置く）
    public static GameObject StartArea(int stage, int area, Action save = null, Vector2? at = null)
    {
        // Only extra is passed, so LastStage and LastPoint stay 0.
        Save(extra: save);
        Scenes.SetLayers();
        Scenes.Register();
        // BootScene runs for one frame before GameScene is loaded.
        SceneManager.LoadScene("BootScene");
        Step(1);
        SceneManager.LoadScene("GameScene");
        Step(10);
        GameObject gc = GameObject.FindGameObjectWithTag(NameTag.GameController);
        // Converts stage and area into the controller's area index.
        int index = GameObject.FindGameObjectWithTag(NameTag.AreaCtrl).GetComponent<AreaCtrlProc>().GetAreaIndexFromLI(stage, area);
        // When at is given, the four-argument DestData carries its x and y.
        gc.GetComponent<GCAreaProc>().ChangeArea(at == null ? new GCAreaProc.DestData(index) : new GCAreaProc.DestData(index, at.Value.x, at.Value.y, false));
        Step(60);
        return gc;
    }

    public static GameObject Player()
    {
        return GameObject.FindGameObjectWithTag(NameTag.Player);
    }

    public static EnemyCtrl[] Enemies()
    {
        return Engine.FindAll<EnemyCtrl>().Where(e => e.gameObject.activeInHierarchy).ToArray();
    }

    // プレイヤーの攻撃エフェクト（pEfc）を当てる
    public static GameObject Hit(Vector3 at, float damage)
    {
        GameObject efc = new GameObject("efcTest");
        efc.tag = NameTag.pEfc;
        efc.layer = NameLyr.AttckP;
        efc.transform.position = at;
        efc.AddComponent<BoxCollider2D>().isTrigger = true;
        EfcData data = efc.AddComponent<EfcData>();
        data.InitData(new EfcData.EfcInfo(EfcData.attribute.slash, ObjShake.Impacts.high, Vector2.zero, damage, EfcData.StopPwrs.light, false), Player());
        // Each call takes the next serial number from the shared counter.
        data.SetSNum(++ObjWAtk.SEfcSNumIndex);
        return efc;
    }
}
