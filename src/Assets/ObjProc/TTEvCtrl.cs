/*
 * Configures the TTouhu event according to stage and save state. On Stage1 there are two cases.
 * With the Maya trial active, it registers a scenario event with a six-entry progress list and
 * plays a facing-away animation. While the Maya save equals EVTVAL_GOURYU or one above it, it
 * registers a plain event with trigger work off and turns toward the player. On Stage2 the branch
 * depends on GetYkwOut and the Amn save: a two-entry list, a plain player-facing event, or a plain
 * event with the striking animation. Stage4 gets a plain event. The flagPLSeek set during Start
 * decides whether Update turns the object.
 */
using System.Collections.Generic;
using UnityEngine;

public class TTEvCtrl : MonoBehaviour
{
    // 調整用
    //      イベント番号は 0 〜 N
    //      AIベースタックNoは 0 〜 N
    //      AIタックNoは 0 〜 N

    public static readonly int EVTVAL_KAIZOKU = 2;
    private static readonly float GUIDE_OFFSET_Y = 1.5f;
    private static readonly float OFFSET_Y_MSG = 1.5f;
    private static readonly int ANM_TATAKI = 1;
    private static readonly int ANM_OKUMUKI = 2;

    // 外部参照オブジェクト
    private ObjData objData;
    private ObjPLSeek objPLSeek;
    private ObjEvent objEvent;

    /// <summary>
    /// Starts false, so the object does not turn unless an InitEvent branch sets it true.
    /// </summary>
    private bool flagPLSeek = false;

    // ------------------------------------------------------
    // Start is called before the first frame update
    void Start()
    {
        // 外部参照オブジェクトを取得する
        objData = GetComponent<ObjData>();
        objPLSeek = GetComponent<ObjPLSeek>();
        objEvent = GetComponent<ObjEvent>();

        objData.SetOffsetYMsg(OFFSET_Y_MSG);

        // イベントの初期化
        InitEvent();
    }

    // ------------------------------------------------------
    // Update is called once per frame
    void Update()
    {
        // プレイヤーの方向追従
        if (flagPLSeek && GameInfo.State == GameInfo.States.Game)
        {
            // Turning is also gated on GameInfo.State being Game, so it pauses in any other state
            // even when flagPLSeek is set.
            objPLSeek.OrientedPlayer();
        }
    }


    // ------------------------------------------------------
    private void InitEvent()
    {
        // ステージ1
        if (GameInfo.StageNum == GameInfo.SNum.Stage1)
        {
            // マヤ試練 ---------------------------------
            if (MYEvCtrl.GetOnMtMaya())
            {
                // マヤ試練の最初のシナリオ
                SetEvent((int)EventListSt01.EnScenarioA00.TTouhu);
                // イベントの進行リスト設定
                SetScProginfoS1A00();    // ---------------------------
            }
            // スタンプとスタンプブックの時に進行中
            else if (
                EventListSt01.GetSaveValSc(EventListSt01.EnScenarioA00.Maya) == MYEvCtrl.EVTVAL_GOURYU ||
                EventListSt01.GetSaveValSc(EventListSt01.EnScenarioA00.Maya) == MYEvCtrl.EVTVAL_GOURYU + 1
                )
            {
                // トリガーワークイベント非行
                objEvent.SetTrgWork(false);
                // マヤ試練合流後
                SetEvent();
                // プレイヤーに向かって向く処理行
                flagPLSeek = true;
            }
        }
        else if (GameInfo.StageNum == GameInfo.SNum.Stage2)
        {
            // 中間ボス戦
            if (GetYkwOut())
            {
                // ティティアミ
                if (EventListSt05.GetSaveValSc(
                    EventListSt05.EnScenarioA02.Amn) == (int)Amn01EvCtrl.VALSAVE.WAIT
                    )
                {
                    // シナリオ登録
                    SetEvent((int)EventListSt02.EnScenarioA07.TTouhu);
                    // イベントの進行リスト設定
                    SetScProginfoS2A07();    // ---------------------------
                }
                // 通常シナリオ
                else
                {
                    // トリガーワークイベント非行
                    objEvent.SetTrgWork(false);

                    // 通常シナリオ
                    SetEvent();
                    // プレイヤーに向かって向く処理行
                    flagPLSeek = true;
                }
            }
            // 中間ボスに行く前はたたき
            else
            {
                // トリガーワークイベント非行
                objEvent.SetTrgWork(false);
                // 初期シナリオ
                SetEvent();
                // アニメタグ設定

                objData.SetChangeAnm(ANM_TATAKI);
                // プレイヤーに向かって向かない処理行
                flagPLSeek = false;
            }

        }
        else if (GameInfo.StageNum == GameInfo.SNum.Stage4)
        {
            // トリガーワークイベント非行
            objEvent.SetTrgWork(false);
            // 通常シナリオ
            SetEvent();

        }
    }


    // ------------------------------------------------------
    // マヤ試練用
    // arg  sclist[0]  0: シナリオNo      0 〜 SCLIST内の数
    //      sclist[1]  1: イベントタイプ
    //      sclist[2]  2: イベント番号    0 〜
    //      sclist[3]  3: AIベースタックNo.
    //      sclist[4]  4: AIタックNo.
    //      sclist[5] 〜 : 調整値（予約領域）
    //  ※tclist シナリオ用データ、sclist実行処理用データで１対１の関係が必要
    private void SetScProginfoS1A00()
    {
        // 進行情報のリストを定義(sclist[0])
        List<ObjEvent.ScProgInfo> sclist = new List<ObjEvent.ScProgInfo>
        {
            new ObjEvent.ScProgInfo(0, 1, 1),
            new ObjEvent.ScProgInfo(1, 1, 1),
            new ObjEvent.ScProgInfo(2, 3, 3),
            new ObjEvent.ScProgInfo(3, 3, 3),
            new ObjEvent.ScProgInfo(4, 5, 5),
            new ObjEvent.ScProgInfo(5, 5, 5)
        };

        // イベントの進行状況を取得(返却値は初期のシナリオNo
        int scno = EventListAll.GetSaveValSc((int)EventListSt01.EnScenarioA00.TTouhu);
        // The Stage5 check comes first and raises any save below 4 to 4. Example: save 1 with
        // Stage4 and Stage5 both cleared gives 4, not 2. Only when Stage5 is not cleared does a
        // Stage4 clear move exactly 1 to 2.
        if (EventListAll.FlagStg5Clr && scno < 4)
        {
            scno = 4;
        }
        else if (EventListAll.FlagStg4Clr && scno == 1)
        {
            // マップ１のマヤ試練がステージ４以降　かつ　最初のテキスト会話の場合は
            scno = 2;
        }

        // 奥向き
        objData.SetChangeAnm(ANM_OKUMUKI);
        // Keeping this false stops Update from turning the object toward the player, which would
        // undo the facing-away animation set just above.
        flagPLSeek = false;
        objEvent.SetScProgInfo(sclist, scno);
    }

    // arg  sclist[0]  0: シナリオNo      0 〜 SCLIST内の数
    //      sclist[1]  1: イベントタイプ
    //      sclist[2]  2: イベント番号    0 〜
    //      sclist[3]  3: AIベースタックNo.
    //      sclist[4]  4: AIタックNo.
    //      sclist[5] 〜 : 調整値（予約領域）
    //  ※tclist シナリオ用データ、sclist実行処理用データで１対１の関係が必要
    private void SetScProginfoS2A07()
    {
        // 進行情報のリストを定義(sclist[0])
        List<ObjEvent.ScProgInfo> sclist = new List<ObjEvent.ScProgInfo>
        {
            new ObjEvent.ScProgInfo(0, 0, 0),         // 0
            // 処理スキップ
            new ObjEvent.ScProgInfo(1, 2, 2, 0, 0)   // 1-2
        };

        // イベントの進行状況を取得(返却値は初期のシナリオNo
        int scno = EventListAll.GetSaveValSc((int)EventListSt02.EnScenarioA07.TTouhu);
        // トティがペンペン島誘拐後
        if (EventListSt04.GetSaveValSc(EventListSt04.EnScenarioA04.PenP02) == Pen02EvCtrl.EVTVAL_KAIZOKU)
        {
            // After the PenP02 save reaches Pen02EvCtrl.EVTVAL_KAIZOKU, the start becomes entry 1
            // whatever the saved value was.
            scno = 1;
        }
        objEvent.SetScProgInfo(sclist, scno);
    }

    // イベント設定
    private void SetEvent(int scenario)
    {
        // This overload passes a guide offset and a scenario number. The parameterless one below
        // calls ObjEvent.Init with the name only.
        objEvent.Init(NameEObj.TTouhu, new Vector2(0.0f, GUIDE_OFFSET_Y), scenario);
    }
    private void SetEvent()
    {
        objEvent.Init(NameEObj.TTouhu);
    }

    // 中間ボスイベントに行けるかどうか
    public static bool GetYkwOut()
    {
        // True only when MYEvCtrl.GetWithTT is false and Stage2 is cleared. Any other combination
        // returns false.
        bool flagOut = false;
        if (!MYEvCtrl.GetWithTT() && EventListAll.FlagStg2Clr)
        {
            flagOut = true;
        }
        return flagOut;
    }
}
