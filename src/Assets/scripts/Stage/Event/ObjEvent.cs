/*
 * Holds an event object's setup (name, guide offset, and a scenario or single-event index) and its
 * scenario progress. It looks up the progress entry matching ProgNow and hands itself to the
 * ObjEventGC on the GameController to start. When the event ends, it advances ProgNow, writes the
 * save value and calls the end callback.
 */
using System.Collections.Generic;
using UnityEngine;

//イベントオブジェクト
public class ObjEvent : MonoBehaviour
{
    public delegate void DRWorkEnd();

    //シナリオ進行情報（進行値, 終了後のセーブ値t, 終了後の進行値m[, Noの時のt, Noの時のm]）
    public class ScProgInfo
    {
        public int Prog { get; private set; }           //この進行値の時に実行するシナリオ中の番号
        public int ValSv { get; private set; }
        public int ProgNext { get; private set; }
        public int ValSvNo { get; private set; }
        public int ProgNextNo { get; private set; }

        /// <summary>
        /// The three-argument form copies the save value and next progress into the No slots, so a
        /// No answer gives the same result as Yes.
        /// </summary>
        public ScProgInfo(int a, int b, int c) : this(a, b, c, b, c) { }
        public ScProgInfo(int a, int b, int c, int d, int e)
        {
            Prog = a;
            ValSv = b;
            ProgNext = c;
            ValSvNo = d;
            ProgNextNo = e;
        }
    }

    public string ObjName { get; private set; }
    public bool FlagAutoStart { get; private set; }
    /// <summary>
    /// Defaults to true; SetTrgWork is the only way to change it.
    /// </summary>
    public bool FlagTrgWork { get; private set; } = true;
    public float GuideOffsetX { get; private set; }
    public float GuideOffsetY { get; private set; }
    public int IndexEv { get; private set; }            //シナリオ番号 or イベント番号
    public bool FlagScenario { get; private set; }
    public int ProgNow { get; private set; }            //現在の進行値

    private List<ScProgInfo> listScProg;
    private DRWorkEnd drWorkEnd;

    public void Init(string objName) { ObjName = objName; }
    public void Init(string objName, Vector2 guideOffset) { Init(objName, guideOffset, 0); }
    public void Init(string objName, Vector2 guideOffset, int scenario) { Init(objName, guideOffset, scenario, false); }

    //flagEvent:trueならシナリオでなく単体イベント
    public void Init(string objName, Vector2 guideOffset, int index, bool flagEvent)
    {
        ObjName = objName;
        GuideOffsetX = guideOffset.x;
        GuideOffsetY = guideOffset.y;
        IndexEv = index;
        FlagScenario = !flagEvent;
    }

    //ガイドなし（触れたら始まる）
    public void Init(string objName, int index, bool flagScenario) { Init(objName, Vector2.zero, index, !flagScenario); }

    public void SetAutoStart(bool flag) { FlagAutoStart = flag; }
    public void SetTrgWork(bool flag) { FlagTrgWork = flag; }
    public void SetDRWorkEnd(DRWorkEnd dr) { drWorkEnd = dr; }
    public void SetScProgIndex(int index) { ProgNow = index; }

    public void SetScProgInfo(List<ScProgInfo> list, int scno)
    {
        listScProg = list;
        ProgNow = scno;
    }

    //現在の進行値に合う進行情報（なければnull）
    public ScProgInfo GetScProgInfo()
    {
        // Find returns the first entry whose Prog equals ProgNow, or null if none matches; a list
        // that was never set also yields null through ?.
        return listScProg?.Find(info => info.Prog == ProgNow);
    }

    //イベント開始をGameControllerへ渡す
    public void StartScEv()
    {
        GameObject.FindGameObjectWithTag(NameTag.GameController).GetComponent<ObjEventGC>().SetEvent(this);
    }

    //イベント終了：進行を進めてセーブ値を更新し、終了処理を呼ぶ
    public void WorkEventEnd(bool flagSelectNo)
    {
        ScProgInfo info = GetScProgInfo();
        // Progress and save value change only for scenarios that have a matching entry; single
        // events and unmatched progress go straight to the callback.
        if (FlagScenario && info != null)
        {
            ProgNow = flagSelectNo ? info.ProgNextNo : info.ProgNext;
            // For example, the entry (3, 10, 4, 11, 3) on Yes sets ProgNow 4 and save value 10; on
            // No it sets save value 11 and leaves ProgNow at 3, so the same step runs again.
            EventListAll.SetSaveValScLocal(IndexEv, flagSelectNo ? info.ValSvNo : info.ValSv);
        }

        // This runs whether or not progress changed, and is skipped only when no callback was set.
        drWorkEnd?.Invoke();
    }
}
