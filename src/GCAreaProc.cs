/*
 * Runs moves between areas and the snow weather. A move starts in ChangeArea, either from a
 * map-edge caller or from a ready DestData. It picks battle or normal BGM, fades out, then starts
 * the SetArea coroutine. After a delay that coroutine clears inspiration and event state, places
 * the player, saves if placement reports success, recentres the camera and fades in. nowAreaInfo
 * is shared by ChangeArea, SetArea and SetWeatherInit, and InitScript must run first because every
 * method uses the components it fetches.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GCAreaProc : MonoBehaviour {

    /// <summary>
    /// Left, centre and right exits of one area; the two-argument constructor leaves DestC null, so
    /// a MapC request there finds no destination and no move happens.
    /// </summary>
    public class DestInfo 
    {
        public DestData DestL { get; private set; }
        public DestData DestC { get; private set; }
        public DestData DestR { get; private set; }

        public DestInfo(DestData _DestL, DestData _DestR)
        {
            DestL = _DestL;
            DestC = null;
            DestR = _DestR;
        }

        public DestInfo(DestData _DestL, DestData _DestC, DestData _DestR)
        {
            DestL = _DestL;
            DestC = _DestC;
            DestR = _DestR;
        }
    }
    
    /// <summary>
    /// Target of a move: when FlagStageMove is false AreaIndex is an area index, when true it holds
    /// a stage index and Point selects the spot in that stage, resolved by GetDestAreaIndex.
    /// </summary>
    public class DestData
    {
        public bool FlagStageMove { get; private set; }
        public int AreaIndex { get; private set; }
        public Vector2 PlayerPos { get; private set; }
        public bool PlayerLeft { get; private set; }
        public MoveSelProc.Points Point { get; private set; }
        /// <summary>
        /// Y stored by constructors that take no Y, marking that no height was given.
        /// </summary>
        public static readonly float NOTSET_POSY = 9999;

        public DestData(int _AreaIndex, float _PlayerPosX, bool _PlayerLeft)
        {
            SetData(_AreaIndex, _PlayerPosX, NOTSET_POSY, _PlayerLeft);
            FlagStageMove = false;
        }

        public DestData(int _AreaIndex, float _PlayerPosX, float _PlayerPosY, bool _PlayerLeft)
        {
            SetData(_AreaIndex, _PlayerPosX, _PlayerPosY, _PlayerLeft);
            FlagStageMove = false;
        }

        public DestData(int _AreaIndex)
        {
            SetData(_AreaIndex, AreaCtrlProc.DEF_PLAYERPOS, NOTSET_POSY, false);
            FlagStageMove = false;
        }

        /// <summary>
        /// The stage index is kept in AreaIndex; only this constructor sets Point and FlagStageMove
        /// true.
        /// </summary>
        public DestData(int _StaegIndex, MoveSelProc.Points point, float _PlayerPosX, bool _PlayerLeft)
        {
            SetData(_StaegIndex, _PlayerPosX, NOTSET_POSY, _PlayerLeft);
            Point = point;
            FlagStageMove = true;
        }

        private void SetData(int _AreaIndex, float _PlayerPosX, float _PlayerPosY, bool _PlayerLeft)
        {
            AreaIndex = _AreaIndex;
            PlayerPos = new Vector2(_PlayerPosX, _PlayerPosY);
            PlayerLeft = _PlayerLeft;
        }
    }

    public enum Callers
    {
        MapL,
        MapC,
        MapR
    }

    FadeCtrl scFadeCtrl;
    CmrCtrl scCamera;
    AreaCtrlProc scAreaCtrl;
    GameProc gameProc;
    PSysSnowCtrl scSnowCtrl;
    SaveDataCtrl scSaveData;
    BossBarCtrl scBossBarCtrl;

    public List<DestInfo> ListDestInfo
    {
        get {
            return listDestInfo;
        }
    }

    public float RangeMapMax { get; set; }
    public static readonly float DEFAULT_MAP_RANGE = 12.8f;

    private static readonly float TIME_CHANGE_WEATHER = 60.0f;

    AreaCtrlProc.AreaInfo nowAreaInfo;

    /// <summary>
    /// Indexed by AreaCtrlProc.AreaNum in GetAreaIndex to find the exits to use.
    /// </summary>
    List<GCAreaProc.DestInfo> listDestInfo = new List<GCAreaProc.DestInfo>();

    /// <summary>
    /// Starts at zero, so the first Update rerolls the weather at once.
    /// </summary>
    float timerChangeWeather;

    // Use this for initialization
    public void InitScript()
    {
        scFadeCtrl = GetComponent<FadeCtrl>();
        gameProc = GetComponent<GameProc>();
        scSnowCtrl = GetComponent<PSysSnowCtrl>();
        scSaveData = GetComponent<SaveDataCtrl>();

        scSnowCtrl.Init();

        GameObject obj;
        obj = GameObject.FindGameObjectWithTag(NameTag.AreaCtrl);
        scAreaCtrl = obj.GetComponent<AreaCtrlProc>();
        scCamera = Camera.main.gameObject.GetComponent<CmrCtrl>();

        obj = GameObject.FindGameObjectWithTag(NameTag.GameController);
        GameProc gcGameProc = obj.GetComponent<GameProc>();
        scBossBarCtrl = gcGameProc.GetBossBarCtrl();
    }

    void Update()
    {
        // At or below zero the snow is rerolled and the timer reset; otherwise it counts down by
        // frame time.
        if (timerChangeWeather <= 0.0f) {
            scSnowCtrl.SetRand();
            SetTimeWeather();
        }
        else {
            timerChangeWeather -= Time.deltaTime;
        }
    }


    void SetTimeWeather()
    {
        const float FLUC = 15.0f;
        // With FLUC 15 the next change comes after a random time between 45 and 75 seconds.
        timerChangeWeather = TIME_CHANGE_WEATHER + Random.Range(-FLUC, FLUC);
    }

    public void SetFirstArea(int index)
    {
        gameProc.StartBGMNormal(GameInfo.StageNum);

        DestData dd = new DestData(index);
        // With zero wait, the coroutine's code before its first yield runs now, setting
        // nowAreaInfo if it is null, which SetWeatherInit below then reads.
        StartCoroutine(SetArea(0.0f, dd));

        SetWeatherInit();
    }

    public void ChangeArea(Callers caller)
    {
        DestData dd = GetAreaIndex(caller);

        if (dd != null) {
            ChangeArea(dd);
        }
    }

    public void ChangeArea(DestData dd)
    {
        if (dd != null) {
            // Requests in any other game state are ignored.
            if (GameInfo.State == GameInfo.States.Game
                || GameInfo.State == GameInfo.States.MoveSelect
                || GameInfo.State == GameInfo.States.Event) {

                if (scBossBarCtrl.WorkNow != BossBarCtrl.Works.wait) {
                    scBossBarCtrl.EndBossBar();
                }

                // Resolved through GetDestAreaIndex, so a stage move looks up the area of its
                // chosen point.
                nowAreaInfo = scAreaCtrl.ListAreaInfo[GetDestAreaIndex(dd)];

                scFadeCtrl.FadeOut(Time.time);

                if (nowAreaInfo.CheckButtleArea() == true) {
                    gameProc.StartBGMBattle();
                }
                else {
                    GameInfo.SNum stageNum;
                    // For a stage move AreaIndex already is the stage index; otherwise the area is
                    // first mapped to its stage.
                    if (dd.FlagStageMove == true) {
                        stageNum = GameInfo.GetSNum(dd.AreaIndex);
                    }
                    else {
                        int stgArNum = scAreaCtrl.GetStageIndex(dd.AreaIndex);
                        stageNum = GameInfo.GetSNum(stgArNum);
                    }

                    gameProc.StartBGMNormal(stageNum);
                }

                SetWeatherInit();
                // The half-second wait lets the fade-out play before the area is swapped.
                StartCoroutine(SetArea(0.5f, dd));

                // Marks a move in progress; SetArea clears it after the fade-in starts.
                GameInfo.SetStateMove(true);
            }
        }
    }

    IEnumerator SetArea(float waitTime, DestData dd)
    {
        // Only set here when ChangeArea has not set it, as on the first area from SetFirstArea.
        if (nowAreaInfo == null) {
            nowAreaInfo = scAreaCtrl.ListAreaInfo[dd.AreaIndex];
        }

        yield return new WaitForSeconds(waitTime);
        InspiProc inspiProc = gameProc.GetInspiProc();
        inspiProc.ClearInspi();
        inspiProc.ClearPos();

        gameProc.ClearAllEvScList();

        // The save runs only when the area controller reports true for the placement.
        if (scAreaCtrl.SetArea(GetDestAreaIndex(dd), dd.PlayerPos, dd.PlayerLeft) == true) {
            scSaveData.SaveData();
        }

        scCamera.SetCmrMode(CmrCtrl.CameraMode.PlayerCenter);

        scFadeCtrl.FadeIn(Time.time);

        GameInfo.SetStateMove(false);
    }

    // 移動先のエリア番号（ステージ移動ならそのステージの地点のエリア）
    int GetDestAreaIndex(DestData dd)
    {
        int areaIndex = dd.AreaIndex;
        if (dd.FlagStageMove == true) {
            areaIndex = MoveSelProc.GetAreaMovePos(GameInfo.GetSNum(dd.AreaIndex), dd.Point).AreaIndex;
        }
        return areaIndex;
    }

    DestData GetAreaIndex(Callers caller)
    {
        DestData dd = null;

        // Guards the index: with three entries and AreaNum 3, it logs and returns null, and
        // ChangeArea then does nothing.
        if (ListDestInfo.Count > AreaCtrlProc.AreaNum) {
            if (caller == Callers.MapL) {
                dd = ListDestInfo[AreaCtrlProc.AreaNum].DestL;
            }
            else if (caller == Callers.MapC) {
                dd = ListDestInfo[AreaCtrlProc.AreaNum].DestC;
            }
            else if (caller == Callers.MapR) {
                dd = ListDestInfo[AreaCtrlProc.AreaNum].DestR;
            }
        }
        else {
            Debug.Log("<color=red>GCAreaProc/GetAreaIndex：！AreaIndexが範囲外</color>");
        }

        return dd;
    }

    public void SetWeather(AreaCtrlProc.AreaWeathers _weather, PSysSnowCtrl.Volumes _volume, float timeOffset = 0f)
    {
        scSnowCtrl.SetWeather(_weather);
        scSnowCtrl.SetSnow(_volume);

        // Unlike SetTimeWeather, no random spread; the caller's offset shifts the next change
        // directly.
        timerChangeWeather = TIME_CHANGE_WEATHER + timeOffset;
    }

    public void SetWeatherInit()
    {
        scSnowCtrl.SetWeather(nowAreaInfo.AreaWeather);

        // Only outdoor areas reroll snow and restart the timer; other weather leaves the running
        // timer as it is.
        if (nowAreaInfo.AreaWeather == AreaCtrlProc.AreaWeathers.Outdoor) {
            // Home-specific randomizing depends on the area at AreaCtrlProc.AreaNum, not on
            // nowAreaInfo.
            AreaCtrlProc.AreaInfo homeAreaInfo = scAreaCtrl.ListAreaInfo[AreaCtrlProc.AreaNum];
            if (homeAreaInfo.CheckHomeArea() == true) {
                scSnowCtrl.SetRandHome();
            }
            else {
                scSnowCtrl.SetRand();
            }

            SetTimeWeather();
        }
    }
}
