/*
 * Runs the Usa03 event. In the Usa4 area of Stage1 it registers a scenario event with a completion
 * callback; elsewhere on Stage1 it registers a plain event. A save of VALSAVE_END destroys the
 * object. Otherwise a cleared Stage5 hides evRange and enables turning toward the player, and a
 * four-entry progress list is set. UsaGrassCtrl reads VALSAVE_WAIT and writes VALSAVE_GETMIMI into
 * this event's save, so these values link the two objects.
 */
using System.Collections.Generic;
using UnityEngine;

public class Usa03EvCtrl : MonoBehaviour
{
    // adjust
    // int 0 初期
    // int 1 きてね
    // int 2 みせてほしいな
    // int 3 おいしい
    // int 4 おわり
    public static readonly int VALSAVE_WAIT = 2;                // みせてほしいな（タッチ可能）
    public static readonly int VALSAVE_GETMIMI = 3;             // ミミマーを食べた後
    public static readonly int VALSAVE_END = 4;                 // 終わり

    private static readonly float GUIDE_OFFSET_Y = 1.4f;
    private static readonly float OFFSET_Y_MSG = 1.4f;

    // using
    public GameObject evRange;

    // 外部参照オブジェクト
    private Animator animator;
    private ObjData objData;
    private ObjEvent objEvent;
    private ObjPLSeek objPLSeek;
    /// <summary>
    /// Set only in SetScProginfo when Stage5 is cleared and the save is not VALSAVE_END. Update
    /// turns toward the player only while it is true.
    /// </summary>
    private bool flagMoti;

    // ------------------------------------------------------
    // Start is called before the first frame update
    void Start()
    {
        // 外部参照オブジェクトを取得する
        animator = GetComponent<Animator>();
        objData = GetComponent<ObjData>();
        objEvent = GetComponent<ObjEvent>();
        objPLSeek = GetComponent<ObjPLSeek>();

        objData.SetOffsetYMsg(OFFSET_Y_MSG);

        // イベントの初期化
        InitEvent();

        // シナリオ情報取得
        SetScProginfo();
    }

    // ------------------------------------------------------
    // Update is called once per frame
    void Update()
    {
        if (flagMoti)
        {
            objPLSeek.OrientedPlayer();
        }
    }

    // ------------------------------------------------------
    private void InitEvent()
    {
        // ステージ1
        if (GameInfo.StageNum == GameInfo.SNum.Stage1)
        {
            // Only the Usa4 area gets the scenario form and the WorkEventEnd callback. Other
            // Stage1 areas get Init with the name only.
            if (AreaCtrlProc.AreaNumLocal == (int)AreaEvCtrl.AreaID.Usa4)
            {
                SetEvent((int)EventListSt01.EnScenarioA04.Usa03);
            }
            else
            {
                objEvent.Init(NameEObj.Usa03);
            }
        }
    }

    // arg  sclist[0]  0: シナリオNo      0 〜 SCLIST内の数
    //      sclist[1]  1: イベントタイプ
    //      sclist[2]  2: イベント番号    0 〜
    //      sclist[3]  3: AIベースタックNo.
    //      sclist[4]  4: AIタックNo.
    //      sclist[5] 〜 : 調整値（予約領域）
    //  ※tclist シナリオ用データ、sclist実行処理用データで１対１の関係が必要
    private void SetScProginfo()
    {
        // 進行情報のリストを定義(sclist[0])
        List<ObjEvent.ScProgInfo> sclist = new List<ObjEvent.ScProgInfo>
        {
            new ObjEvent.ScProgInfo(0, 1, 1),
            new ObjEvent.ScProgInfo(1, 2, 2),
            new ObjEvent.ScProgInfo(2, 2, 2),
            new ObjEvent.ScProgInfo(3, 4, 4)
        };

        // イベントの進行状況を取得(返却値は初期のシナリオNo
        int scno = EventListAll.GetSaveValSc((int)EventListSt01.EnScenarioA04.Usa03);
        // The return matters because Unity's Destroy does not take effect at once. Without it, the
        // code below would still hide evRange and set the progress list on an object that is about
        // to be removed.
        if (scno == VALSAVE_END)
        {
            Destroy(gameObject);
            return;
        }
        else if(EventListAll.FlagStg5Clr){
            // This branch is skipped when the save is VALSAVE_END, since that case has already
            // returned.
            evRange.SetActive(false);
            flagMoti = true;
        }
        
        objEvent.SetScProgInfo(sclist, scno);
    }

    // イベント設定
    private void SetEvent(int scenario)
    {
        objEvent.Init(NameEObj.Usa03, new Vector2(0.0f, GUIDE_OFFSET_Y), scenario);
        // Registers WorkEventEnd with ObjEvent as the end-of-work callback, which happens only in
        // the scenario form.
        objEvent.SetDRWorkEnd(new ObjEvent.DRWorkEnd(WorkEventEnd));
    }

    // ------------------------------------------------------
    // 当たり判定
    private void OnTriggerEnter2D(Collider2D other)
    {
        // 榴華判定
        if (other.gameObject.tag == NameTag.Player)
        {
            animator.SetBool(AnmTrg.NearFlag, true);
            animator.SetTrigger(AnmTrg.AprTrigger);
        }
    }
    private void OnTriggerExit2D(Collider2D other)
    {
        // 離れた判定
        if (other.gameObject.tag == NameTag.Player)
        {
            animator.SetBool(AnmTrg.NearFlag, false);
            animator.SetTrigger(AnmTrg.AprTrigger);
        }

    }
    // ミミマーチョップス記録処理終了後実施
    private void WorkEventEnd()
    {
        if (EventListAll.GetSaveValSc((int)EventListSt01.EnScenarioA04.Usa03) == VALSAVE_END)
        {
            // Looks up the object tagged GameController, starts its FadeCtrl fade-in from the
            // current time, and then removes this object.
            GameObject.FindGameObjectWithTag(NameTag.GameController).GetComponent<GameProc>().GetComponent<FadeCtrl>().FadeIn(Time.time);
            Destroy(gameObject);
        }
    }
}
