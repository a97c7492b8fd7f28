/*
 * Runs the main game scene. On start it gathers its sibling components, spawns the BGM player,
 * loads saved data if it is not loaded yet, sets up the five stages and picks the first area. Each
 * frame it reads input, leaves Menu or MoveSelect state once that panel has gone inactive, passes
 * pending events from ObjEventGC to EventCtrlProc and handles keys. Restarting and returning to
 * the title both fade out first and use Invoke to do the scene work after TIME_FADE seconds. Other
 * objects call its public methods for BGM, stage area refreshes, saving and reaching UI
 * controllers.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GameProc : MonoBehaviour {
    ObjEventGC objEventGC;
    FadeCtrl scFadeCtrl;
    EventCtrlProc scEventCtrl;
    SaveDataCtrl scSaveData;
    GCAreaProc scGCAreaProc;
    SECtrlGC scSECtrlGC;
    BGMPlayerCtrl scBGMPlayer;
    MenuProc scMenuProc;
    MoveSelProc scMoveSelProc;

    StageData01 scStageData01;
    StageData02 scStageData02;
    StageData03 scStageData03;
    StageData04 scStageData04;
    StageData05 scStageData05;


    public GameObject bgmPlayer;
    public GameObject menuCtrl;
    public GameObject moveSelCtrl;
    public GameObject bossBarCtrl;
    public GameObject goEqIconCtrl;
    public GameObject goInspiCtrl;
    public Text goTextTime;


    bool flagTKey;

    // Use this for initialization
    void Start () {
        objEventGC = GetComponent<ObjEventGC>();
        scFadeCtrl = GetComponent<FadeCtrl>();
        scSaveData = GetComponent<SaveDataCtrl>();
        scGCAreaProc = GetComponent<GCAreaProc>();
        scSECtrlGC = GetComponent<SECtrlGC>();

        scStageData01 = GetComponent<StageData01>();
        scStageData02 = GetComponent<StageData02>();
        scStageData03 = GetComponent<StageData03>();
        scStageData04 = GetComponent<StageData04>();
        scStageData05 = GetComponent<StageData05>();

        // The event controller lives on a separate object found by its tag.
        scEventCtrl = GameObject.FindGameObjectWithTag(NameTag.EventCtrl).GetComponent<EventCtrlProc>();

        GameObject obj = Instantiate(bgmPlayer, transform);
        scBGMPlayer = obj.GetComponent<BGMPlayerCtrl>();

        scMenuProc = menuCtrl.GetComponent<MenuProc>();

        // World is set up only once, guarded by its FlagInit.
        if (World.FlagInit == false) {
            World.Init();
        }

        // GameInfo statics are reset on each scene start, before stage and area setup read them.
        GameInfo.ClearStatics();

        // Option and game data are loaded only while FlagLoaded is false.
        if (scSaveData.FlagLoaded == false) {
            scSaveData.Init();
            scSaveData.LoadOption();
            scSaveData.LoadData(0);
        }

        // Volume is applied after the options load, so the saved setting is used.
        SetBGMVolume();

        scGCAreaProc.InitScript();

        // The stage number is set from the last saved area before the stage data initialise.
        GameInfo.SetStageNum(SysData.GetLastAreaStage());

        scStageData01.InitStage();
        scStageData02.InitStage();
        scStageData03.InitStage();
        scStageData04.InitStage();
        scStageData05.InitStage();

        scMoveSelProc = moveSelCtrl.GetComponent<MoveSelProc>();
        scMoveSelProc.Init();

        // A zero value for the Amn scenario entry starts in the tutorial area; any other value
        // resumes the last saved area.
        if (EventListSt01.GetSaveValSc(EventListSt01.EnScenarioA00.Amn) == 0) {
            scGCAreaProc.SetFirstArea(StageData01.NumTutoArea);
        }
        else {
            scGCAreaProc.SetFirstArea(SysData.GetLastAreaIndex());
        }

        // Cleared last; while it is true, Update skips all input and event checks.
        GameInfo.FlagTitleBack = false;
    }

    // Update is called once per frame
    void Update () {
        // Input is refreshed first every frame so the checks below see this frame's keys.
        InfoKey.Update();

        if (GameInfo.FlagTitleBack == false) {
            // Closing a panel is detected by its object going inactive, and the matching state is
            // then turned off.
            if (GameInfo.State == GameInfo.States.Menu) {
                if (menuCtrl.activeSelf == false) {
                    GameInfo.SetStateMenu(false);
                }
            }
            else if (GameInfo.State == GameInfo.States.MoveSelect) {
                if (moveSelCtrl.activeSelf == false) {
                    GameInfo.SetStateMoveSelect(false);
                }
            }

            CheckEvent();
            CheckKey();
        }
    }

    /// <summary>
    /// Fades out, clears the timer and the selected stage now, then runs ReStartWork once the fade
    /// time has passed.
    /// </summary>
    public void ReStartGame()
    {
        scFadeCtrl.FadeOut(Time.time);
        GetTextTimeCtrl().ClearTimer();
        scMoveSelProc.ClearSelectStage();
        Invoke("ReStartWork", FadeCtrl.TIME_FADE);
    }

    /// <summary>
    /// Wipes scenario save values and system data, rebuilds each stage's area info for the reset
    /// stage and sends the player to the tutorial area.
    /// </summary>
    void ReStartWork()
    {
        EventListAll.ClearSvDataSc();
        SysData.ClearData(true);

        GameInfo.SetStageNum(SysData.GetLastAreaStage());
        scStageData01.UpdateAreaInfoAll();
        scStageData02.UpdateAreaInfoAll();
        scStageData03.UpdateAreaInfoAll();
        scStageData04.UpdateAreaInfoAll();
        scStageData05.UpdateAreaInfoAll();

        scGCAreaProc.SetFirstArea(StageData01.NumTutoArea);
    }

    private void CheckKey()
    {
        // Esc leads to the title only in normal play; in other states it is ignored, and it also
        // skips the T and Y checks that frame.
        if (InfoKey.OnEsc == true) {
            if (GameInfo.State == GameInfo.States.Game) {
                TitleBack();
            }
        }
        else if (Input.GetKeyDown(KeyCode.T) == true && flagTKey == false) {
            // T sets flagTKey and Y clears it.
            flagTKey = true;
        }
        else if (Input.GetKeyDown(KeyCode.Y) == true && flagTKey == true) {
            flagTKey = false;
        }

        if (GameInfo.State == GameInfo.States.Game) {
            // When an event range has enabled move select, the down key opens the move-select
            // panel instead of any other action.
            if (GameInfo.FlagMoveSelect == true && InfoKey.OnDown == true) {
                scMoveSelProc.OpenMenu();
                GameInfo.SetStateMoveSelect(true);
            }
            else {
                // While down is held, input goes to CheckKeyOnDown; otherwise the menu key opens
                // the menu outside battle or plays a refusal sound during battle.
                if (InfoKey.PressDown == true) {
                    CheckKeyOnDown();
                }
                else if (InfoKey.OnMenu == true) {
                    if (GameInfo.FlagBttle == false) {
                        scMenuProc.OpenMenu();
                        GameInfo.SetStateMenu(true);
                    }
                    else {
                        scSECtrlGC.Play(SECtrlGC.SEs.NoSelect); //バトル中
                    }
                }
            }
        }
    }

    void CheckKeyOnDown()
    {
        if (InfoKey.OnMenu == true) {
            // Down plus menu warps to an area: the tutorial area until the Amn scenario value is
            // above zero, then the last saved area.
            int tStg = StageData01.NumTutoArea;
            if (EventListSt01.GetSaveValSc(EventListSt01.EnScenarioA00.Amn) > 0) {
                tStg = SysData.GetLastAreaIndex();
            }

            GCAreaProc.DestData dd = new GCAreaProc.DestData(tStg);
            scGCAreaProc.ChangeArea(dd);
        }
    }

    private void CheckEvent()
    {
        // CheckedFlagEvent is called as soon as the flag is seen; scenarios also pass their
        // progress number.
        if (objEventGC.FlagEventOn == true) {
            objEventGC.CheckedFlagEvent();

            if (objEventGC.FlagScenario == true) {
                scEventCtrl.StartScenario(objEventGC.IndexEv, objEventGC.ProgNum);
            }
            else {
                scEventCtrl.StartEvent(objEventGC.IndexEv);
            }

        }

        // An off flag only gets CheckedFlagEvent; nothing else runs for it.
        if (objEventGC.FlagEventOff == true) {
            objEventGC.CheckedFlagEvent();
        }

    }

    public void StartBGM(BGMPlayerCtrl.Bgms title)
    {
        scBGMPlayer.StartBGM(title);
    }

    public void StartBGMNormal(GameInfo.SNum stageNum)
    {
        scBGMPlayer.StartBGMNormal(stageNum);
    }

    public void StartBGMBattle()
    {
        scBGMPlayer.StartBGMBattle(GameInfo.StageNum);
    }

    public void SetBGMVolume()
    {
        scBGMPlayer.SetVolume();
    }

    public void TitleBack()
    {
        // Set first so that Update here and every EventRangeCtrl stop acting while the game saves,
        // fades and loads the title.
        GameInfo.FlagTitleBack = true;

        SaveData();

        GameInfo.ClearStatics();
        GetTextTimeCtrl().ClearTimer();
        scFadeCtrl.FadeOut(Time.time);
        // The scene loads only after the fade-out time, by which point the fade has reached full
        // black.
        Invoke("LoadTitle", FadeCtrl.TIME_FADE);
    }

    void LoadTitle()
    {
        SceneManager.LoadScene("TitleScene");
    }


    public void UpdateStageArea()
    {
        // Refreshes only the current stage's area info; a StageNum outside Stage1 to Stage5 does
        // nothing.
        if (GameInfo.StageNum == GameInfo.SNum.Stage1) {
            scStageData01.UpdateAreaInfo();
        }
        else if (GameInfo.StageNum == GameInfo.SNum.Stage2) {
            scStageData02.UpdateAreaInfo();
        }
        else if (GameInfo.StageNum == GameInfo.SNum.Stage3) {
            scStageData03.UpdateAreaInfo();
        }
        else if (GameInfo.StageNum == GameInfo.SNum.Stage4) {
            scStageData04.UpdateAreaInfo();
        }
        else if (GameInfo.StageNum == GameInfo.SNum.Stage5) {
            scStageData05.UpdateAreaInfo();
        }
    }

    public void UpdateStageArea(GameInfo.SNum stage, int area)
    {
        // Same dispatch as above, but for a given stage and area.
        if (stage == GameInfo.SNum.Stage1) {
            scStageData01.UpdateAreaInfo(area);
        }
        else if (stage == GameInfo.SNum.Stage2) {
            scStageData02.UpdateAreaInfo(area);
        }
        else if (stage == GameInfo.SNum.Stage3) {
            scStageData03.UpdateAreaInfo(area);
        }
        else if (stage == GameInfo.SNum.Stage4) {
            scStageData04.UpdateAreaInfo(area);
        }
        else if (stage == GameInfo.SNum.Stage5) {
            scStageData05.UpdateAreaInfo(area);
        }

    }

    public void ClearAllEvScList()
    {
        scEventCtrl.ClearAllEvScList();
    }

    public BossBarCtrl GetBossBarCtrl()
    {
        // These getters look up the component on every call instead of caching it.
        return bossBarCtrl.GetComponent<BossBarCtrl>();
    }

    public EqIconProc GetEqIconProc()
    {
        return goEqIconCtrl.GetComponent<EqIconProc>();
    }

    public InspiProc GetInspiProc()
    {
        return goInspiCtrl.GetComponent<InspiProc>();
    }

    public TextTimeCtrl GetTextTimeCtrl()
    {
        return goTextTime.GetComponent<TextTimeCtrl>();
    }

    public void SaveData()
    {
        scSaveData.SaveData();
    }
}
