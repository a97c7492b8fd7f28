/*
 * Shows a run timer formatted as MM:SS.hh. StartTimer resets it and starts counting only when a
 * saved scenario value is positive. Update accumulates frame time while running, and StopTimer
 * folds in one last frame before stopping. ClearTimer resets it and deactivates the object.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 時間計測中の時間描写クラス
/// </summary>
public class TextTimeCtrl : MonoBehaviour
{
    private Text myText;                    // テキストコンポーネント

    private int timeMin = 0;                // 分カウント
    private float timeSec = 0f;             // 秒カウント
    private float TSecOld = 0f;             // 前回描写した秒カウント
    private bool flagMove;                  // 動作フラグ


    // Start is called before the first frame update
    private void Start()
    {
        myText = GetComponentInChildren<Text>();
    }

    // Update is called once per frame
    private void Update()
    {
        if (flagMove == true)
        {
            WorkTimer();
        }
    }

    /// <summary>
    /// タイマー動作
    /// </summary>
    private void WorkTimer()
    {
        timeSec += Time.deltaTime;
        if (timeSec >= 60)
        {
            timeMin++;
            timeSec -= 60;
            // Caps at 99 minutes: reaching 100 stops the timer and pins the display value at
            // 99:59.99.
            if (timeMin >= 100) { flagMove = false; timeMin = 99; timeSec = 59.99f; TSecOld = 59.99f; }
        }

        // Works in hundredths. For example, timeSec 5.3 gives 530, so setSec is 5 and sec2 is 30,
        // shown as 01:05.30 after one rollover. The text is rebuilt only when the hundredths value
        // changes.
        int iSecNow = (int)(timeSec * 100);
        if (iSecNow != TSecOld)
        {
            int setSec = (int)(iSecNow * 0.01);
            int sec2 = iSecNow % 100;
            myText.text = timeMin.ToString("00") + ":" + setSec.ToString("00") + "." + sec2.ToString("00");
            TSecOld = iSecNow;
        }
    }

    /// <summary>
    /// タイマー開始
    /// </summary>
    public void StartTimer()
    {
        if (EventListSt01.GetSaveValSc(EventListSt01.EnScenarioA12.ZGRS) > 0)
        {
            timeMin = 0;
            timeSec = 0f;
            TSecOld = 0f;
            flagMove = true;
            gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// タイマー停止
    /// </summary>
    public void StopTimer()
    {
        // Runs one more tick so the final frame's time is added and the text shows the stopped
        // value.
        if (flagMove == true) { WorkTimer(); } //値を小数点第2位までに調整する

        flagMove = false;
    }

    /// <summary>
    /// タイマー初期化
    /// </summary>
    public void ClearTimer()
    {
        timeMin = 0;
        timeSec = 0f;
        TSecOld = 0f;
        flagMove = false;
        gameObject.SetActive(false);
    }

}
