using UnityEngine;

/// <summary>
/// 待機時アニメーション管理スクリプト
/// </summary>
public class WaitingAnmCtrl : MonoBehaviour
{
    public int EvtInt;              // イベントナンバー
    public float Cycle;             // 念のための再生成間隔
    public bool EventOFF;           // イベント動作中もアニメさせるかどうか

    private int evtInt { get; set; }        // イベントナンバー
    private float cycle { get; set; }       // 念のための再生成間隔
    private bool eventOFF { get; set; }     // イベント動作中もアニメさせるかどうか

    //アニメーター
    private Animator anmator;

    private float timerWait;
    private bool flagProgON = true;

    /// <summary>
    /// Use this for initialization
    /// </summary>
    void Start()
    {
        //コンポーネント取得
        anmator = GetComponent<Animator>();

        evtInt = EvtInt;
        cycle = Cycle;
        eventOFF = EventOFF;
        timerWait = cycle;
    }

    /// <summary>
    /// Update is called once per frame
    /// </summary>
    void Update()
    {
        if (flagProgON == true)
        {
            timerWait -= Time.deltaTime;
            if (timerWait <= 0f)
            {
                timerWait = cycle + timerWait;
                if (CheckIsAnm() == true && anmator != null)
                {
                    anmator.SetInteger(AnmTrg.EvtInt, evtInt);
                    anmator.SetTrigger(AnmTrg.EvtTrigger);
                }
            }
        }
    }

    /// <summary>
    /// アニメーションチェック
    /// </summary>
    private bool CheckIsAnm()
    {
        bool flagIsAnm = false;
        if (GameInfo.FlagBttle == false)
        {
            if (GameInfo.State == GameInfo.States.Game
                || GameInfo.State == GameInfo.States.Menu
                || (GameInfo.State == GameInfo.States.Event
                    && eventOFF == false))
            { flagIsAnm = true; }
        }
        return flagIsAnm;
    }

    /// <summary>
    /// アニメ動作指定
    /// </summary>
    /// <param name="progOn">動作操作</param>
    public void SetProgON(bool progOn)
    {
        flagProgON = progOn;
    }

    /// <summary>
    /// コンポーネント設定
    /// </summary>
    /// <param name="_evtInt">アニメ指定変数</param>
    /// <param name="_cycle">再実行周期</param>
    /// <param name="_eventOFF">イベント時の動作操作オン オフ</param>
    public void SetStatus(int _evtInt, float _cycle, bool _eventOFF)
    {
        evtInt = _evtInt;
        cycle = _cycle;
        eventOFF = _eventOFF;
        timerWait = cycle;
    }

    /// <summary>
    /// コンポーネント設定
    /// </summary>
    /// <param name="_evtInt">アニメ指定変数</param>
    /// <param name="_cycle">再実行周期</param>
    public void SetStatus(int _evtInt, float _cycle)
    {
        evtInt = _evtInt;
        cycle = _cycle;
        timerWait = cycle;
    }

    /// <summary>
    /// コンポーネント設定
    /// </summary>
    /// <param name="_evtInt">アニメ指定変数</param>
    public void SetStatus(int _evtInt)
    {
        evtInt = _evtInt;
        timerWait = cycle;
    }
}
