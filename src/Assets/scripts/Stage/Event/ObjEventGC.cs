/*
 * Accepts start requests from ObjEvent, records the scenario or event index and progress to run,
 * and switches the game to Event state with the player stopped. EventCtrlProc later reports the
 * end through SetEventEnd, which updates the source ObjEvent unless the area changed.
 * CheckedFlagEvent, called by GameProc, clears both flags and returns the game to Game state.
 */
using UnityEngine;

//イベント開始・終了の受付（GameController）
public class ObjEventGC : MonoBehaviour
{
    public bool FlagEventOn { get; private set; }
    public bool FlagEventOff { get; private set; }
    public bool FlagScenario { get; private set; }
    public int IndexEv { get; private set; }
    public int ProgNum { get; private set; }

    private ObjEvent objEventNow;

    // ============================================================================
    // イベント開始を受け付ける（GameProcがEventCtrlProcへ渡す）
    // ============================================================================
    public void SetEvent(ObjEvent ev)
    {
        ObjEvent.ScProgInfo info = ev.GetScProgInfo();
        // GetScProgInfo matches on Prog equal to ProgNow, so prog equals ev.ProgNow in both
        // branches.
        int prog = (info != null) ? info.Prog : ev.ProgNow;

        //実行するものがなければ受け付けない
        EventCtrlProc scEventCtrl = GameObject.FindGameObjectWithTag(NameTag.EventCtrl).GetComponent<EventCtrlProc>();
        // A scenario must pass CheckIndexS for this progress, and a single event needs an index
        // below the event list count. If the check fails, nothing is recorded and the state is
        // left unchanged.
        if (ev.FlagScenario ? !scEventCtrl.CheckIndexS(ev.IndexEv, prog) : ev.IndexEv >= scEventCtrl.ListEventInfo.Count) return;

        objEventNow = ev;
        IndexEv = ev.IndexEv;
        ProgNum = prog;
        FlagScenario = ev.FlagScenario;
        FlagEventOn = true;

        GameInfo.SetState(GameInfo.States.Event);
        GameInfo.SetPlayerStop(true);
    }

    // ============================================================================
    // イベント終了（EventCtrlProcから）
    // ============================================================================
    public void SetEventEnd(bool flagSelectNo, bool flagAreaMoving)
    {
        FlagEventOff = true;

        //エリア移動したなら元のオブジェクトとエリアのセーブ値はもうない
        if (!flagAreaMoving && objEventNow != null)
        {
            // This advances the ObjEvent's progress and save value, then runs its end callback.
            objEventNow.WorkEventEnd(flagSelectNo);
        }
        objEventNow = null;
    }

    // ============================================================================
    // GameProcが確認した（終了なら次のフレームからゲームに戻す）
    // ============================================================================
    public void CheckedFlagEvent()
    {
        // Returning to Game requires an end flag with no new start in the same check, so an event
        // started as another ends keeps Event state. Both flags are cleared after every check.
        if (FlagEventOff && !FlagEventOn && GameInfo.State == GameInfo.States.Event)
        {
            GameInfo.SetState(GameInfo.States.Game);
            GameInfo.SetPlayerStop(false);
        }

        FlagEventOn = false;
        FlagEventOff = false;
    }
}
