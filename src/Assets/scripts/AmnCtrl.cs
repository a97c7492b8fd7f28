/*
 * Sets up an NPC's conversation event when the scene starts and turns the NPC toward the player
 * once its entry wait is over. Start caches the sibling components, then InitEvent compares the
 * current area with the stage's move positions and calls SetEvent followed by one SetScProginfo
 * method. Each SetScProginfo method builds a list of ScProgInfo entries and reads the saved value
 * for the same scenario index. It then raises that value from later story progress and hands both
 * to ObjEvent.SetScProgInfo. Only the OpenUmb variant reacts to the player in the trigger
 * callbacks.
 */
using System.Collections.Generic;
using UnityEngine;

public class AmnCtrl : MonoBehaviour {
    /// <summary>
    /// Variant chosen in the Inspector. OpenUmb is the only variant the trigger callbacks animate,
    /// CloseUmb skips the entry wait in Start, and Shark gets a shifted shadow wired into ObjData.
    /// </summary>
    public enum eTypeAmn
    {
        OpenUmb,
        CloseUmb,
        Shark
    }

    public eTypeAmn typeAmn = AmnCtrl.eTypeAmn.OpenUmb;

    /// <summary>
    /// Start reads this object's SdwCtrl for every variant, so it must be assigned even though only
    /// Shark uses it.
    /// </summary>
    public GameObject sdw;

    /// <summary>
    /// SetEvent passes this to ObjEvent.Init as the guide's height, and Start gives the message
    /// offset to ObjData; both place their item 2 above the object.
    /// </summary>
    private static readonly float GUIDE_OFFSET_Y = 2f;
    private static readonly float OFFSET_Y_MSG = 2f;
    /// <summary>
    /// Length of the entry wait in seconds; Update subtracts frame time from timerAnmIn until it
    /// reaches zero.
    /// </summary>
    private static readonly float TIME_ANM_IN = 0.717f;

    /// <summary>
    /// Public thresholds for saved event values. EVTVAL_OOAMANE is compared with the Amn value
    /// saved for Stage 2 area A08, both by SetScProginfoS4A8 and by Dmk01EvCtrl.
    /// </summary>
    public static readonly float EVTVAL_EV_PEN = 2.0f;
    public static readonly float EVTVAL_EV_STG4C = 1.0f;
    public static readonly float EVTVAL_EV_STG5E = 1.0f;
    public static readonly float EVTVAL_OOAMANE = 4.0f;

    private Animator animator;
    private ObjData objData;
    private ObjPLSeek objPLSeek;
    private ObjEvent objEvent;
    private SdwCtrl scSdw;
    float timerAnmIn = TIME_ANM_IN;
    /// <summary>
    /// Becomes true when the entry wait ends: at once for CloseUmb, after TIME_ANM_IN seconds for
    /// the other variants. Until then Update does not face the player and the trigger callbacks do
    /// nothing.
    /// </summary>
    bool flagAnmedIn = false;

    void Start () {
        animator = GetComponent<Animator>();
        objData = GetComponent<ObjData>();
        objPLSeek = GetComponent<ObjPLSeek>();
        objEvent = GetComponent<ObjEvent>();

        objData.SetOffsetYMsg(OFFSET_Y_MSG);

        scSdw = sdw.GetComponent<SdwCtrl>();

        // InitEvent runs before the variant check, so every variant gets the same stage- and
        // area-based event setup; it needs objEvent to be cached first.
        InitEvent();

        //開きor閉じ
        if (typeAmn == eTypeAmn.CloseUmb) {
            //出現アニメしない
            flagAnmedIn = true;
        }
        else if (typeAmn == eTypeAmn.Shark) {
            //右側影調整
            scSdw.SetOffsetRightX(-0.2f);
            // For Shark, the shadow's right offset moves 0.2 to the left and ObjData receives the
            // shadow. SetLR takes the current FlagLeft so the shadow starts on the facing side.
            objData.SetScSdw(scSdw);
            scSdw.SetLR(objData.FlagLeft);
        }
    }

    /// <summary>
    /// Counts the entry wait down in scaled frame time, so the wait pauses while Time.timeScale is
    /// zero. At 60 frames per second each frame removes about 0.0167, so 0.717 runs out after about
    /// 43 frames. From the next frame on, the object turns to face the player every frame.
    /// </summary>
    void Update() {
        if(flagAnmedIn == true) {
            objPLSeek.OrientedPlayer();
        }
        else {
            timerAnmIn -= Time.deltaTime;
            if (timerAnmIn <= 0.0f) {
                flagAnmedIn = true;
            }
        }
    }

    /// <summary>
    /// When the player enters after the wait and outside battle, this fires AprTrigger with
    /// NearFlag true. Exit fires the same trigger with NearFlag false, so the flag tells the
    /// animator which way to play.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other) {
        if (typeAmn == eTypeAmn.OpenUmb 
            && flagAnmedIn == true
            && GameInfo.FlagBttle == false 
            && other.gameObject.tag == NameTag.Player) {
            animator.SetTrigger(AnmTrg.AprTrigger);
            animator.SetBool(AnmTrg.NearFlag, true);
        }
    }

    /// <summary>
    /// Uses the same guards as entry. If the player leaves during a battle nothing is sent, so
    /// NearFlag stays true until a later exit outside battle.
    /// </summary>
    void OnTriggerExit2D(Collider2D other) {
        if (typeAmn == eTypeAmn.OpenUmb
            && flagAnmedIn == true
            && GameInfo.FlagBttle == false 
            && other.gameObject.tag == NameTag.Player) {
            animator.SetTrigger(AnmTrg.AprTrigger);
            animator.SetBool(AnmTrg.NearFlag, false);
        }
    }

    //イベントの条件確認・分岐
    void InitEvent() {
        //前回設定エリアと同じか
        bool flagFront = false;
        // flagFront is true only when both the stage and the area match the front area saved in
        // SysData. Every SetScProginfo method receives it, but only SetScProginfoS1A6 reads it.
        if ((int)GameInfo.StageNum == SysData.GetFrontAreaStage() 
             && AreaCtrlProc.AreaNum == SysData.GetFrontAreaIndex()) { 
            flagFront = true;
        }

        // The area index is compared with the stage's S, C or E move position; Stage5 checks only
        // S. A match calls SetEvent and then the table method, which reads its save with the same
        // scenario index passed to SetEvent. On any other stage or area, neither is called.
        if (GameInfo.StageNum == GameInfo.SNum.Stage1) {
            //Stage1-0
            if (AreaCtrlProc.AreaNum == MoveSelProc.GetAreaMovePosS(GameInfo.SNum.Stage1).AreaIndex) {
                SetEvent(1);
                SetScProginfoS1A0(flagFront);
            }
            //Stage1-6
            else if (AreaCtrlProc.AreaNum == MoveSelProc.GetAreaMovePosC(GameInfo.SNum.Stage1).AreaIndex) {
                SetEvent(0);
                SetScProginfoS1A6(flagFront);
            }
            //Stage1-11
            else if (AreaCtrlProc.AreaNum == MoveSelProc.GetAreaMovePosE(GameInfo.SNum.Stage1).AreaIndex) {
                SetEvent(1);
                SetScProginfoS1A11(flagFront);
            }
        }
        else if (GameInfo.StageNum == GameInfo.SNum.Stage2) {
            //Stage2-0
            if (AreaCtrlProc.AreaNum == MoveSelProc.GetAreaMovePosS(GameInfo.SNum.Stage2).AreaIndex) {
                SetEvent(1);
                SetScProginfoS2A0(flagFront);
            }
            //Stage2-4
            else if (AreaCtrlProc.AreaNum == MoveSelProc.GetAreaMovePosC(GameInfo.SNum.Stage2).AreaIndex) {
                SetEvent(2);
                SetScProginfoS2A4(flagFront);
            }
            //Stage2-8
            else if (AreaCtrlProc.AreaNum == MoveSelProc.GetAreaMovePosE(GameInfo.SNum.Stage2).AreaIndex) {
                SetEvent(1);
                SetScProginfoS2A8(flagFront);
            }
        }
        else if (GameInfo.StageNum == GameInfo.SNum.Stage3) {
            //Stage3-0
            if (AreaCtrlProc.AreaNum == MoveSelProc.GetAreaMovePosS(GameInfo.SNum.Stage3).AreaIndex) {
                SetEvent(0);
                SetScProginfoS3A0(flagFront);
            }
            //Stage3-4
            else if (AreaCtrlProc.AreaNum == MoveSelProc.GetAreaMovePosC(GameInfo.SNum.Stage3).AreaIndex) {
                SetEvent(0);
                SetScProginfoS3A4(flagFront);
            }
            //Stage3-11
            else if (AreaCtrlProc.AreaNum == MoveSelProc.GetAreaMovePosE(GameInfo.SNum.Stage3).AreaIndex) {
                SetEvent(0);
                SetScProginfoS3A11(flagFront);
            }
        }
        else if (GameInfo.StageNum == GameInfo.SNum.Stage4) {
            //Stage4-4
            if (AreaCtrlProc.AreaNum == MoveSelProc.GetAreaMovePosS(GameInfo.SNum.Stage4).AreaIndex) {
                SetEvent(0);
                SetScProginfoS4A4(flagFront);
            }
            //Stage4-8
            else if (AreaCtrlProc.AreaNum == MoveSelProc.GetAreaMovePosC(GameInfo.SNum.Stage4).AreaIndex) {
                SetEvent(0);
                SetScProginfoS4A8(flagFront);
            }
            //Stage4-12
            else if (AreaCtrlProc.AreaNum == MoveSelProc.GetAreaMovePosE(GameInfo.SNum.Stage4).AreaIndex) {
                SetEvent(0);
                SetScProginfoS4A12(flagFront);
            }
        }
        else if (GameInfo.StageNum == GameInfo.SNum.Stage5) {
            //Stage5-2
            if (AreaCtrlProc.AreaNum == MoveSelProc.GetAreaMovePosS(GameInfo.SNum.Stage5).AreaIndex) {
                SetEvent(0);
                SetScProginfoS5A2(flagFront);
            }
        }
    }

    /// <summary>
    /// Stage 1 start-area table with eight entries. Clears are checked from the latest stage down,
    /// so only one lift applies. A Stage5 clear lifts up to 5 to 6, otherwise Stage4 lifts up to 3
    /// to 4, otherwise Stage2 lifts up to 1 to 2. For example, a saved 1 with Stage4 cleared but
    /// not Stage5 becomes 4.
    /// </summary>
    void SetScProginfoS1A0(bool flagFront) {
        List<ObjEvent.ScProgInfo> infos = new List<ObjEvent.ScProgInfo>();

        ObjEvent.ScProgInfo info = new ObjEvent.ScProgInfo( 0, 1, 1);
        infos.Add(info);
        info = new ObjEvent.ScProgInfo(1, 1, 1);
        infos.Add(info);
        info = new ObjEvent.ScProgInfo(2, 3, 3);
        infos.Add(info);
        info = new ObjEvent.ScProgInfo(3, 3, 3);
        infos.Add(info);
        info = new ObjEvent.ScProgInfo(4, 5, 5);
        infos.Add(info);
        info = new ObjEvent.ScProgInfo(5, 5, 5);
        infos.Add(info);
        info = new ObjEvent.ScProgInfo(6, 7, 7);
        infos.Add(info);
        info = new ObjEvent.ScProgInfo(7, 7, 7);
        infos.Add(info);

        //セーブ情報
        int saveval = EventListAll.GetSaveValSc(1);

        if (EventListAll.FlagStg5Clr == true && saveval <= 5) {
            //Stage5クリア後
            saveval = 6;
        }
        else if (EventListAll.FlagStg4Clr == true && saveval <= 3) {
            //Stage4クリア後
            saveval = 4;
        }
        else if (EventListAll.FlagStg2Clr == true && saveval <= 1) {
            //Stage2クリア後
            saveval = 2;
        }
        // The auto-start test comes after the lifts, so a 0 raised by any clear no longer starts
        // the event on its own. Auto-start also calls SetTimerFirstStop, which needs an object
        // tagged Player that has a PlayerCtrl.
        if (saveval == 0) {
            //自動起動する
            objEvent.SetAutoStart(true);
            GameObject playerObj = GameObject.FindGameObjectWithTag(NameTag.Player);
            PlayerCtrl playerCtrl = playerObj.GetComponent<PlayerCtrl>();
            playerCtrl.SetTimerFirstStop();
        }

        objEvent.SetScProgInfo(infos, saveval);
    }

    /// <summary>
    /// Stage 1 C-area table with six entries, read from scenario 0; this area never enables
    /// auto-start.
    /// </summary>
    void SetScProginfoS1A6(bool flagFront) {
        List<ObjEvent.ScProgInfo> infos = new List<ObjEvent.ScProgInfo>();

        ObjEvent.ScProgInfo info = new ObjEvent.ScProgInfo(0, 1, 1);
        infos.Add(info);
        info = new ObjEvent.ScProgInfo(1, 1, 1);
        infos.Add(info);
        info = new ObjEvent.ScProgInfo(2, 3, 3);
        infos.Add(info);
        info = new ObjEvent.ScProgInfo(3, 3, 3);
        infos.Add(info);
        info = new ObjEvent.ScProgInfo(4, 5, 5);
        infos.Add(info);
        info = new ObjEvent.ScProgInfo(5, 5, 5);
        infos.Add(info);

        //セーブ情報
        int saveval = EventListAll.GetSaveValSc(0);

        // Arriving from any area other than the saved front area turns 0 into 1, so 0 survives
        // only when the player enters at the front area.
        if (flagFront == false && saveval == 0){
            saveval += 1;
        }

        // A positive Stage5 A02 Amn value lifts anything below 4 to 4; otherwise a Stage2 clear
        // lifts anything below 2 to 2. For example, 0 on arrival from another area becomes 1, then
        // 2 if Stage2 is cleared.
        if (EventListSt05.GetSaveValSc(EventListSt05.EnScenarioA02.Amn) > 0
                && saveval < 4) {
            saveval = 4;
        }
        else if (EventListAll.FlagStg2Clr == true && saveval < 2) { 
            //Stage2クリア後
            saveval = 2;
        }

        objEvent.SetScProgInfo(infos, saveval);
    }

    /// <summary>
    /// Stage 1 E-area table with eight entries and no auto-start. The lifts use strict comparisons
    /// and set the bound itself: after Stage5 below 5 becomes 5, after Stage4 below 3 becomes 3,
    /// after Stage2 below 2 becomes 2. A saved 4 with Stage4 cleared but not Stage5 stays 4.
    /// </summary>
    void SetScProginfoS1A11(bool flagFront) {
        List<ObjEvent.ScProgInfo> infos = new List<ObjEvent.ScProgInfo>();

        ObjEvent.ScProgInfo info = new ObjEvent.ScProgInfo(0, 1, 1);
        infos.Add(info);
        info = new ObjEvent.ScProgInfo(1, 1, 1);
        infos.Add(info);
        info = new ObjEvent.ScProgInfo(2, 2, 2);
        infos.Add(info);
        info = new ObjEvent.ScProgInfo(3, 4, 4);
        infos.Add(info);
        info = new ObjEvent.ScProgInfo(4, 4, 4);
        infos.Add(info);
        info = new ObjEvent.ScProgInfo(5, 6, 6);
        infos.Add(info);
        info = new ObjEvent.ScProgInfo(6, 7, 7);
        infos.Add(info);
        info = new ObjEvent.ScProgInfo(7, 7, 7);
        infos.Add(info);

        //セーブ情報
        int saveval = EventListAll.GetSaveValSc(1);

        if (EventListAll.FlagStg5Clr == true && saveval < 5) {
            //Stage5クリア後
            saveval = 5;
        }
        else if (EventListAll.FlagStg4Clr == true && saveval < 3) {
            //Stage4クリア後
            saveval = 3;
        }
        else if (EventListAll.FlagStg2Clr == true && saveval < 2) { 
            //Stage2クリア後
            saveval = 2;
        }

        objEvent.SetScProgInfo(infos, saveval);
    }

    void SetScProginfoS2A0(bool flagFront) {
        List<ObjEvent.ScProgInfo> infos = new List<ObjEvent.ScProgInfo>();

        ObjEvent.ScProgInfo info = new ObjEvent.ScProgInfo(0, 1, 1);
        infos.Add(info);
        info = new ObjEvent.ScProgInfo(1, 1, 1);
        infos.Add(info);
        info = new ObjEvent.ScProgInfo(2, 3, 3);
        infos.Add(info);
        info = new ObjEvent.ScProgInfo(3, 3, 3);
        infos.Add(info);

        //セーブ情報
        int saveval = EventListAll.GetSaveValSc(1);

        // The 0 branch comes first, so a 0 always auto-starts and is never lifted. Otherwise a
        // Stage4 clear lifts 1 to 2.
        if (saveval == 0) {
            //自動起動する
            objEvent.SetAutoStart(true);
            GameObject playerObj = GameObject.FindGameObjectWithTag(NameTag.Player);
            PlayerCtrl playerCtrl = playerObj.GetComponent<PlayerCtrl>();
            playerCtrl.SetTimerFirstStop();
        }
        else if (EventListAll.FlagStg4Clr == true && saveval < 2) {
            //Stage4クリア後
            saveval = 2;
        }

        objEvent.SetScProgInfo(infos, saveval);
    }

    /// <summary>
    /// Stage 2 C-area table with six entries, read from scenario 2 together with the Stage5 A09 Mjo
    /// save.
    /// </summary>
    void SetScProginfoS2A4(bool flagFront) {
        List<ObjEvent.ScProgInfo> infos = new List<ObjEvent.ScProgInfo>();

        ObjEvent.ScProgInfo info = new ObjEvent.ScProgInfo(0, 1, 1);
        infos.Add(info);
        info = new ObjEvent.ScProgInfo(1, 2, 2);
        infos.Add(info);
        info = new ObjEvent.ScProgInfo(2, 2, 2);
        infos.Add(info);
        info = new ObjEvent.ScProgInfo(3, 3, 3);
        infos.Add(info);
        info = new ObjEvent.ScProgInfo(4, 4, 4);
        infos.Add(info);
        info = new ObjEvent.ScProgInfo(5, 5, 5);
        infos.Add(info);

        //セーブ情報
        int saveval = EventListAll.GetSaveValSc(2);
        int saveval_mjo = EventListSt05.GetSaveValSc(EventListSt05.EnScenarioA09.Mjo);

        // A Mjo value at or above MjoCtrl.EVTVAL_WIN lifts up to 4 to 5. The other lifts need an
        // exact value and move one step per Start: 3 becomes 4 after Stage4, and 2 becomes 3 after
        // Stage2. For example, a saved 2 with both stages cleared and no Mjo win ends at 3,
        // because the Stage4 branch needs 3.
        if (saveval <= 4 && saveval_mjo >= MjoCtrl.EVTVAL_WIN) {
            saveval = 5; //ネラ戦後
        }
        else if (EventListAll.FlagStg4Clr == true && saveval == 3) {
            //Stage4クリア後
            saveval = 4;
        }
        else if (EventListAll.FlagStg2Clr == true && saveval == 2) { 
            //Stage2クリア後
            saveval = 3;
        }

        objEvent.SetScProgInfo(infos, saveval);
    }

    void SetScProginfoS2A8(bool flagFront) {
        List<ObjEvent.ScProgInfo> infos = new List<ObjEvent.ScProgInfo>();

        ObjEvent.ScProgInfo info = new ObjEvent.ScProgInfo(0, 1, 1);
        infos.Add(info);
        info = new ObjEvent.ScProgInfo(1, 1, 1);
        infos.Add(info);
        info = new ObjEvent.ScProgInfo(2, 3, 3);
        infos.Add(info);
        info = new ObjEvent.ScProgInfo(3, 3, 3);
        infos.Add(info);
        info = new ObjEvent.ScProgInfo(4, 5, 5);
        infos.Add(info);
        info = new ObjEvent.ScProgInfo(5, 5, 5);
        infos.Add(info);

        //セーブ情報
        int saveval = EventListAll.GetSaveValSc(1);

        // A 0 auto-starts here without stopping the player timer. Otherwise a Stage5 A12 Amn value
        // at or above Amn2BCtrl.EVTVAL_WIN_AMN lifts up to 3 to 4. Failing that, a Stage3 A11 Amn
        // value of 3 or more turns exactly 1 into 2.
        if (saveval == 0) {
            //自動起動する
            objEvent.SetAutoStart(true);
        }
        else if (EventListSt05.GetSaveValSc(EventListSt05.EnScenarioA12.Amn) >= Amn2BCtrl.EVTVAL_WIN_AMN && saveval <= 3) {
            saveval = 4;
        }
        else if (EventListSt03.GetSaveValSc(EventListSt03.EnScenarioA11.Amn) >= 3 && saveval == 1) {
            saveval = 2;
        }

        objEvent.SetScProgInfo(infos, saveval);
    }

    void SetScProginfoS3A0(bool flagFront) {
        List<ObjEvent.ScProgInfo> infos = new List<ObjEvent.ScProgInfo>();

        ObjEvent.ScProgInfo info = new ObjEvent.ScProgInfo(0, 1, 1);
        infos.Add(info);
        info = new ObjEvent.ScProgInfo(1, 1, 1);
        infos.Add(info);
        info = new ObjEvent.ScProgInfo(2, 2, 2);
        infos.Add(info);
        info = new ObjEvent.ScProgInfo(3, 4, 4);
        infos.Add(info);
        info = new ObjEvent.ScProgInfo(4, 4, 4);
        infos.Add(info);

        //セーブ情報
        int saveval = EventListAll.GetSaveValSc(0);

        // A 0 auto-starts and stops the player's timer. Otherwise a Stage3 A10 Spc value at or
        // above SpcCtrl.EVTVAL_ENDBTTLE lifts up to 2 to 3.
        if (saveval == 0) {
            //自動起動する
            objEvent.SetAutoStart(true);
            GameObject playerObj = GameObject.FindGameObjectWithTag(NameTag.Player);
            PlayerCtrl playerCtrl = playerObj.GetComponent<PlayerCtrl>();
            playerCtrl.SetTimerFirstStop();
        }
        else if (EventListSt03.GetSaveValSc(EventListSt03.EnScenarioA10.Spc) >= SpcCtrl.EVTVAL_ENDBTTLE 
            && saveval <= 2) {
            saveval = 3;
        }

        objEvent.SetScProgInfo(infos, saveval);
    }

    void SetScProginfoS3A4(bool flagFront) {
        List<ObjEvent.ScProgInfo> infos = new List<ObjEvent.ScProgInfo>();

        ObjEvent.ScProgInfo info = new ObjEvent.ScProgInfo(0, 1, 1);
        infos.Add(info);
        info = new ObjEvent.ScProgInfo(1, 1, 1);
        infos.Add(info);
        info = new ObjEvent.ScProgInfo(2, 3, 3);
        infos.Add(info);
        info = new ObjEvent.ScProgInfo(3, 3, 3);
        infos.Add(info);

        //セーブ情報
        int saveval = EventListAll.GetSaveValSc(0);

        // There is no auto-start for this area; a Stage4 clear lifts 0 or 1 to 2.
        if (EventListAll.FlagStg4Clr == true && saveval < 2) {
            //Stage4クリア後
            saveval = 2;
        }

        objEvent.SetScProgInfo(infos, saveval);
    }

    void SetScProginfoS3A11(bool flagFront) {
        List<ObjEvent.ScProgInfo> infos = new List<ObjEvent.ScProgInfo>();

        ObjEvent.ScProgInfo info = new ObjEvent.ScProgInfo(0, 1, 1);
        infos.Add(info);
        info = new ObjEvent.ScProgInfo(1, 2, 2);
        infos.Add(info);
        info = new ObjEvent.ScProgInfo(2, 3, 3);
        infos.Add(info);
        info = new ObjEvent.ScProgInfo(3, 3, 3);
        infos.Add(info);
        info = new ObjEvent.ScProgInfo(4, 4, 4);
        infos.Add(info);

        //セーブ情報
        int saveval = EventListAll.GetSaveValSc(0);

        // A 0 auto-starts. Otherwise a positive Stage5 A02 Amn value turns exactly 3 into 4.
        if (saveval == 0) {
            //自動起動する
            objEvent.SetAutoStart(true);
        }
        else if (EventListSt05.GetSaveValSc(EventListSt05.EnScenarioA02.Amn) > 0 && saveval == 3) {
            saveval = 4;
        }

        objEvent.SetScProgInfo(infos, saveval);
    }

    void SetScProginfoS4A4(bool flagFront) {
        List<ObjEvent.ScProgInfo> infos = new List<ObjEvent.ScProgInfo>();

        ObjEvent.ScProgInfo info = new ObjEvent.ScProgInfo(0, 1, 1);
        infos.Add(info);
        info = new ObjEvent.ScProgInfo(1, 2, 2);
        infos.Add(info);
        info = new ObjEvent.ScProgInfo(2, 2, 2);
        infos.Add(info);
        info = new ObjEvent.ScProgInfo(3, 3, 3);
        infos.Add(info);
        info = new ObjEvent.ScProgInfo(4, 4, 4);
        infos.Add(info);
        info = new ObjEvent.ScProgInfo(5, 6, 6);
        infos.Add(info);
        info = new ObjEvent.ScProgInfo(6, 6, 6);
        infos.Add(info);

        //セーブ情報
        int saveval = EventListAll.GetSaveValSc(0);

        // The Stage4 branch is tested first, so with both stages cleared a saved 2 moves only to 3
        // on this Start. With Stage5 cleared, a value up to 4 that the earlier branches missed
        // becomes 5 or 4, depending on the Stage4 A04 PenP02 save.
        if (saveval == 0) {
            //自動起動する
            objEvent.SetAutoStart(true);
        }
        else if (EventListAll.FlagStg4Clr == true && saveval == 2) {
            //Stage4クリア後
            saveval = 3;
        }
        else if (EventListAll.FlagStg5Clr == true && saveval <= 4) { 
            //Stage5クリア後 継ぎSt5決定加味
            int saveval_pen = EventListSt04.GetSaveValSc(EventListSt04.EnScenarioA04.PenP02);

            // The result is 5 only when PenP02 equals Pen02EvCtrl.EVTVAL_GET_RGA or one more;
            // EVTVAL_GET_RGA plus 2 gives 4.
            if (saveval_pen == Pen02EvCtrl.EVTVAL_GET_RGA || saveval_pen == Pen02EvCtrl.EVTVAL_GET_RGA + 1) {
                saveval = 5;
            }
            else {
                saveval = 4;
            }
        }

        objEvent.SetScProgInfo(infos, saveval);
    }


    void SetScProginfoS4A8(bool flagFront) {
        List<ObjEvent.ScProgInfo> infos = new List<ObjEvent.ScProgInfo>();

        ObjEvent.ScProgInfo info = new ObjEvent.ScProgInfo(0, 1, 1);
        infos.Add(info);
        info = new ObjEvent.ScProgInfo(1, 1, 1);
        infos.Add(info);
        info = new ObjEvent.ScProgInfo(2, 3, 3);
        infos.Add(info);
        info = new ObjEvent.ScProgInfo(3, 3, 3);
        infos.Add(info);
        info = new ObjEvent.ScProgInfo(4, 4, 4);
        infos.Add(info);

        //セーブ情報
        int saveval = EventListAll.GetSaveValSc(0);
        // Besides its own save, this area reads the Stage2 A08 Amn, Stage4 A08 Smk01 and Stage4
        // A08 Dmk01 values for a five-entry table.
        int saveval_02 = EventListSt02.GetSaveValSc(EventListSt02.EnScenarioA08.Amn);
        int saveval_smk = EventListSt04.GetSaveValSc(EventListSt04.EnScenarioA08.Smk01);
        int saveval_dmk = EventListSt04.GetSaveValSc(EventListSt04.EnScenarioA08.Dmk01);

        // A 0 auto-starts. Otherwise, if Smk01 equals its last-flag value, Dmk01 has reached its
        // own and Stage2 Amn is at least EVTVAL_OOAMANE, the value is set to 4 whatever it was.
        // Only failing that does a Stage4 clear lift 1 to 2. The integer saves are widened to
        // float for these comparisons.
        if (saveval == 0) {
            //自動起動する
            objEvent.SetAutoStart(true);
        }
        else if (saveval_smk == Smk01EvCtrl.EVTVAL_FLAGLAST 
              && saveval_dmk >= Dmk01EvCtrl.EVTVAL_FLAGLAST
              && saveval_02 >= AmnCtrl.EVTVAL_OOAMANE) {
            saveval = 4;//勝利後
        }
        else if (EventListAll.FlagStg4Clr == true && saveval < 2) {
            //Stage4クリア後
            saveval = 2;
        }

        objEvent.SetScProgInfo(infos, saveval);
    }

    void SetScProginfoS4A12(bool flagFront) {
        List<ObjEvent.ScProgInfo> infos = new List<ObjEvent.ScProgInfo>();


        ObjEvent.ScProgInfo info;

        // Stage 4 E-area table with three entries. The first entry's later values depend on the
        // Stage5 clear flag, and the other two use the five-argument constructor.
        if (EventListAll.FlagStg5Clr == false){
            info = new ObjEvent.ScProgInfo(0, 1, 1);
            infos.Add(info);
        }
        else{
            info = new ObjEvent.ScProgInfo(0, 2, 2);
            infos.Add(info);
        }
        info = new ObjEvent.ScProgInfo(1, 3, 3, 1, 1);
        infos.Add(info);
        info = new ObjEvent.ScProgInfo(2, 3, 3, 2, 2);
        infos.Add(info);

        //セーブ情報
        int saveval = EventListAll.GetSaveValSc(0);

        // After a Stage5 clear a saved 1 becomes 2. Nothing lifts a 0, and this area never
        // auto-starts.
        if (EventListAll.FlagStg5Clr == true && saveval == 1) {
            //Stage5クリア済かつ通常状態
            saveval = 2;
        }

        objEvent.SetScProgInfo(infos, saveval);
    }

    void SetScProginfoS5A2(bool flagFront) {
        List<ObjEvent.ScProgInfo> infos = new List<ObjEvent.ScProgInfo>();

        ObjEvent.ScProgInfo info = new ObjEvent.ScProgInfo(0, 1, 1);
        infos.Add(info);
        info = new ObjEvent.ScProgInfo(1, 2, 2);
        infos.Add(info);
        info = new ObjEvent.ScProgInfo(2, 2, 2);
        infos.Add(info);
        info = new ObjEvent.ScProgInfo(3, 3, 3);
        infos.Add(info);

        //セーブ情報
        int saveval = EventListAll.GetSaveValSc(0);
        int saveval_mdn = EventListSt05.GetSaveValSc(EventListSt05.EnScenarioA11.Mdn);

        // A 0 auto-starts. Otherwise a positive Stage5 A11 Mdn value lifts 1 or 2 to 3.
        if (saveval == 0) {
            //自動起動する
            objEvent.SetAutoStart(true);
        }
        else if (saveval_mdn > 0 && saveval < 3) {
            saveval = 3;
        }

        objEvent.SetScProgInfo(infos, saveval);
    }

    /// <summary>
    /// Initializes ObjEvent as NameEObj.Amane, with its guide 2 above the object and the scenario
    /// index chosen in InitEvent.
    /// </summary>
    void SetEvent(int scenario) {
        objEvent.Init(NameEObj.Amane, new Vector2(0f, GUIDE_OFFSET_Y),  scenario);
    }
}
