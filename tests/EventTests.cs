/*
 * Drives event and scenario starts and ends through the running game. Each test resets the engine
 * and starts a new game with Run(START). It then either walks the player into an event object's
 * range and presses keys, or calls ObjEventGC's SetEvent, CheckedFlagEvent and SetEventEnd
 * directly. Frames is the shared per-frame loop: it records GameInfo.State and appends each
 * finished TextCtrl message to msgs, so the tests can compare the exact sequence of lines. Advance
 * keeps pressing a key until the state leaves Event. GoArea0 writes Amane's save value before the
 * area change so that the intended scenario row is picked.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Xunit;
using static Play;

// イベント・シナリオの開始と終了（ObjEvent / ObjEventGC）を GameProc・EventCtrlProc を通して動かす
public class EventTests
{
    /// <summary>
    /// Messages in the order they finished drawing, with newlines turned into '/' so multi-line
    /// text compares as one string; tests clear it before each new talk.
    /// </summary>
    readonly List<string> msgs = new List<string>();
    readonly List<GameInfo.States> states = new List<GameInfo.States>();
    /// <summary>
    /// Last text seen per TextCtrl, so a message that stays on screen for many frames is added to
    /// msgs once, while a different string on the same control is added again.
    /// </summary>
    readonly Dictionary<TextCtrl, string> last = new Dictionary<TextCtrl, string>();
    readonly ObjEventGC gc;

    public EventTests()
    {
        Reset();
        Run(START);   // タイトルから新しいゲームを始めてゲームシーンへ
        // Looked up after Run(START) so it finds the controller of the loaded game scene.
        gc = GameObject.FindGameObjectWithTag(NameTag.GameController).GetComponent<ObjEventGC>();
    }

    // ステージ1 エリア0（わんこそば x=4、アマネ x=0.1、プレイヤー x=2.1）へ。amnVal はアマネのセーブ値
    void GoArea0(int amnVal)
    {
        // Written before ChangeArea so the area's events are built with this value: 0 makes Amane
        // start on her own, and 1 leaves her waiting for a talk.
        EventListAll.SetSaveValScLocal(GameInfo.SNum.Stage1, 0, (int)EventListSt01.EnScenarioA00.Amn, amnVal);
        gc.GetComponent<GCAreaProc>().ChangeArea(new GCAreaProc.DestData(0));
        // 120 frames let the area change finish before the test reads any state.
        Frames(120);
    }

    /// <summary>
    /// First throws if no ObjEvent has that name.
    /// </summary>
    ObjEvent Ev(string name) { return Engine.FindAll<ObjEvent>().First(e => e.ObjName == name); }

    // フレームを回し、書き終わったメッセージと状態を集める
    void Frames(int n, params KeyCode[] keys)
    {
        for (int i = 0; i < n; i++)
        {
            Step(1, keys);
            states.Add(GameInfo.State);
            foreach (TextCtrl t in Engine.FindAll<TextCtrl>())
            {
                string s = t.GetComponent<Text>().text;
                // A message counts only after its TextCtrl has stopped drawing, is non-empty and
                // differs from the text last recorded for that control.
                if (!t.FlagDrawing && s != "" && (!last.TryGetValue(t, out string p) || p != s)) msgs.Add(s.Replace("\n", "/"));
                last[t] = s;
            }
        }
    }

    // イベントが終わるまで key で進める
    void Advance(KeyCode key)
    {
        // At most 40 rounds: wait 40 frames for the text, stop once the state is no longer Event,
        // otherwise hold key for one frame to go on. A stuck event ends the loop after 40 rounds
        // instead of hanging.
        for (int i = 0; i < 40; i++)
        {
            Frames(40);
            if (GameInfo.State != GameInfo.States.Event) break;
            Frames(1, key);
        }
    }

    [Fact]
    public void TalkByUpKey_RunsScriptInOrder_AndNextTalkPicksNextRow()
    {
        GoArea0(1);
        Assert.Equal(GameInfo.States.Game, GameInfo.State);

        Frames(5, KeyCode.RightArrow);  // わんこそばの方を向いて↑
        Frames(30);
        Assert.Equal(GameInfo.States.Game, GameInfo.State);
        // Up while facing the dog starts the talk; the two frames after it let the state switch to
        // Event.
        Frames(1, KeyCode.UpArrow);
        Frames(2);
        Assert.Equal(GameInfo.States.Event, GameInfo.State);
        Assert.True(GameInfo.PlayerStop);
        Advance(KeyCode.UpArrow);
        Assert.Equal(new[] { "あ、わんこだ/わんわん！", "わんこそば！", "！？" }, msgs);
        Assert.Equal(GameInfo.States.Game, GameInfo.State);
        Assert.False(GameInfo.PlayerStop);
        // The first talk raises Wankosoba's save value to 1, and that value picks the next row on
        // the next talk.
        Assert.Equal(1, EventListSt01.GetSaveValSc(EventListSt01.EnScenarioA00.Wankosoba));

        msgs.Clear();
        Frames(1, KeyCode.UpArrow);     // 2回目は次の行（シナリオ1：そうびをもらう）
        Advance(KeyCode.UpArrow);
        Assert.Equal("わんこそば！/わんこそば！", msgs[0]);
        Assert.Equal("そうび「わんこ」を手に入れた", msgs.Last());
        Assert.Equal(2, EventListSt01.GetSaveValSc(EventListSt01.EnScenarioA00.Wankosoba));

        msgs.Clear();
        Frames(1, KeyCode.UpArrow);     // 3回目以降は (2,2,2) のまま
        Advance(KeyCode.UpArrow);
        Assert.Equal(new[] { "もうない…" }, msgs);
        Assert.Equal(2, EventListSt01.GetSaveValSc(EventListSt01.EnScenarioA00.Wankosoba));
    }

    [Fact]
    public void AutoStart_RunsWithoutKey_Once()
    {
        GoArea0(0);                     // アマネ：セーブ値0なら、範囲に入るとキーなしで始まる
        // Walks left for up to 60 frames and stops as soon as the event pulls the state out of
        // Game.
        for (int i = 0; i < 60 && GameInfo.State == GameInfo.States.Game; i++) Frames(1, KeyCode.LeftArrow);
        Assert.Equal(GameInfo.States.Event, GameInfo.State);
        // The auto-start flag is cleared once it has fired, which is what keeps it to one run.
        Assert.False(Ev(NameEObj.Amane).FlagAutoStart);
        Advance(KeyCode.UpArrow);
        Assert.Equal("あさがお山の頂上に来ましたね/あねさま", msgs[0]);
        Assert.Equal("じゃあ、しょうがないですね", msgs.Last());
        Assert.Equal(1, EventListSt01.GetSaveValSc(EventListSt01.EnScenarioA00.Amn));
        Assert.Equal(1, Ev(NameEObj.Amane).ProgNow);
        // Sixty more frames show that the finished event does not start again.
        Frames(60);
        Assert.Equal(GameInfo.States.Game, GameInfo.State);
    }

    [Fact]
    public void EscAdvancesText_ButDoesNotLeaveForTitle()
    {
        GoArea0(1);
        Frames(5, KeyCode.RightArrow);
        Frames(30);
        Frames(1, KeyCode.UpArrow);
        // Escape only moves the text on: three messages is the same talk as with Up, and no return
        // to the title is flagged.
        Advance(KeyCode.Escape);
        Assert.Equal(3, msgs.Count);
        Assert.False(GameInfo.FlagTitleBack);
        Assert.Equal(GameInfo.States.Game, GameInfo.State);
        Frames(60);
        Assert.Equal("GameScene", SceneManager.ActiveScene);
    }

    [Fact]
    public void EventEnd_SelectNoAndAreaMove_PickTheirRow()
    {
        GoArea0(1);
        ObjEvent wnk = Ev(NameEObj.Wankosoba);
        int called = 0;
        // The callback checks that the save value is already 2 when the end work runs; the
        // area-move end below must not call it at all.
        wnk.SetDRWorkEnd(() => { called++; Assert.Equal(2, EventListAll.GetSaveValSc(0)); });
        // Two rows. On a No answer the fourth and fifth values (1, 1) become the next progress and
        // the save value, as the asserts after SetEventEnd(true, false) show.
        wnk.SetScProgInfo(new List<ObjEvent.ScProgInfo> { new ObjEvent.ScProgInfo(0, 2, 2, 1, 1), new ObjEvent.ScProgInfo(1, 2, 2, 1, 1) }, 0);

        gc.SetEvent(wnk);
        Assert.True(gc.FlagEventOn && gc.FlagScenario);
        Assert.Equal(0, gc.IndexEv);
        Assert.Equal(0, gc.ProgNum);
        gc.CheckedFlagEvent();
        gc.SetEventEnd(false, true);    // エリア移動した：進行もセーブも終了処理もなし
        Assert.Equal(0, wnk.ProgNow);
        Assert.Equal(0, called);
        // After the area-move end, checking the flag brings the state back to Game.
        gc.CheckedFlagEvent();
        Assert.Equal(GameInfo.States.Game, GameInfo.State);

        gc.SetEvent(wnk);
        gc.CheckedFlagEvent();
        // The callback is swapped for a plain counter so the No end can be counted.
        wnk.SetDRWorkEnd(() => called++);
        gc.SetEventEnd(true, false);    // Noを選んだ：4・5番目の値
        Assert.Equal(1, wnk.ProgNow);
        Assert.Equal(1, EventListAll.GetSaveValSc(0));
        Assert.Equal(1, called);

        gc.CheckedFlagEvent();
        gc.SetEvent(wnk);
        // The next SetEvent starts from the row chosen by the No end, so ProgNum is 1.
        Assert.Equal(1, gc.ProgNum);
    }

    [Fact]
    public void SetEvent_WithNothingToRun_IsRefused()
    {
        GoArea0(1);
        ObjEvent wnk = Ev(NameEObj.Wankosoba);
        wnk.Init(NameEObj.Wankosoba, Vector2.zero, 9, true);     // エリア0にイベント9はない
        // A refused request leaves FlagEventOn false instead of starting an empty event.
        gc.SetEvent(wnk);
        Assert.False(gc.FlagEventOn);
        wnk.Init(NameEObj.Wankosoba, Vector2.zero, 0);
        wnk.SetScProgIndex(9);                                      // シナリオ中の9番もない
        gc.SetEvent(wnk);
        Assert.False(gc.FlagEventOn);
        // Two frames confirm that the refused events never moved the state away from Game.
        Frames(2);
        Assert.Equal(GameInfo.States.Game, GameInfo.State);
    }
}
