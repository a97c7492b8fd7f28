/*
 * Shows event messages one character at a time. SetPosition stores a world anchor. SetText joins
 * up to three lines, then places the text, the next-page guide, the balloon background and its
 * speech or thought tail from the longest line and the line count. Update reveals one character
 * per TIME_SHOWCHAR and shows the guide when finished. SetFullMsg skips to the end, and ClearText
 * hides everything. Start must run first, since it fetches components and instantiates the balloon
 * parts on goTempCanvas. In EventZoom camera mode all layout is scaled by 0.8 and shifted by an
 * extra Y offset.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// テキスト制御
/// </summary>
public class TextCtrl : MonoBehaviour
{
    const string RETURN = "\n";             // 改行コード
    /// <summary>
    /// Reveal speed: one character per 0.02 s, so a 20-character line takes 0.4 s.
    /// </summary>
    const float TIME_SHOWCHAR = 0.02f;      // 文字表示時間
    /// <summary>
    /// Reference line length used by AdjustPos; lines shorter than this shift the text right.
    /// </summary>
    const float MAX_LEN_1LINE = 20f;        // 1行最長文字数
    const float SIZE_FONT = 0.3f;           // フォントサイズ

    public GameObject MsgBack;              // メッセージ背景
    public GameObject MsgTailS;             // メッセージしっぽ
    public GameObject MsgTailT;             // メッセージしっぽ
    public GameObject nextMsg;              // 次へガイド
    public GameObject goTempCanvas;         // テンポラリーキャンバス

    /// <summary>
    /// Read through CmrMode by GetCoefZoom, GetOffsetYZoom and the three-line tail correction.
    /// </summary>
    private CmrCtrl scCamera = null;                        // CMRスクリプト

    private RectTransform myRectTfm = null;

    private Text myText = null;                             // 自身のTextコンポーネント
    private GameObject myMsgBack = null;                    // メッセージ背景ゲームオブジェクト
    private GameObject myMsgTailS = null;                   // メッセージしっぽゲームオブジェクト
    private GameObject myMsgTailT = null;                   // メッセージしっぽゲームオブジェクト
    private GameObject myNextMsg = null;                    // 次へガイドゲームオブジェクト

    private string showMsg;                 // 表示するメッセージ
    private float timeShowMsg;              // メッセージ表示時間
    private float countTimeShow;            // 表示カウント時間
    /// <summary>
    /// While false, Update advances the reveal; SetText clears it and ClearText or reveal
    /// completion sets it.
    /// </summary>
    private bool showEnd = true;            // 表示終了フラグ

    /// <summary>
    /// World-space anchor set by SetPosition; all of SetText's layout is relative to it, so
    /// SetPosition should come first.
    /// </summary>
    private Vector3 basePos;                // テキスト座標基準
    /// <summary>
    /// Message type from the last SetText; it selects which tail, if any, is placed and shown.
    /// </summary>
    private EventCtrlProc.Msgs msgs;

    // 描写中フラグ
    public bool FlagDrawing { get; private set; }

    // Start is called before the first frame update
    void Start()
    {
        //関連オブジェクトコンポーネント取得
        scCamera = Camera.main.gameObject.GetComponent<CmrCtrl>();

        myText = GetComponent<Text>();
        myRectTfm = GetComponent<RectTransform>();

        //ゲームオブジェクト生成
        myMsgBack = Instantiate(MsgBack, goTempCanvas.transform);
        myMsgBack.SetActive(false);
        myMsgTailS = Instantiate(MsgTailS, goTempCanvas.transform);
        myMsgTailS.SetActive(false);
        myMsgTailT = Instantiate(MsgTailT, goTempCanvas.transform);
        myMsgTailT.SetActive(false);
        myNextMsg = Instantiate(nextMsg, goTempCanvas.transform);
        myNextMsg.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        //文字送り処理
        if (showEnd == false)
        {
            if (countTimeShow < timeShowMsg)
            {
                // Character count comes from elapsed time; for example, at 0.05 s it is 2. Because
                // the counter is advanced after drawing, the first frame after SetText shows an
                // empty string.
                int showNoMoji = (int)(countTimeShow / TIME_SHOWCHAR);
                myText.text = showMsg.Substring(0, showNoMoji);
                countTimeShow += Time.deltaTime;
            }
            else
            {
                // Once elapsed time reaches Length × 0.02, the whole string is shown in one step,
                // which also covers SetFullMsg.
                myText.text = showMsg;
                showEnd = true;
                FlagDrawing = false;

                //テキスト描写終了時に次へガイド表示
                SetNextMsgActive(true);
            }
        }
    }

    /// <summary>
    /// メッセージ表示座標設定
    /// </summary>
    /// <param name="posX">テキスト座標x</param>
    /// <param name="posY">テキスト座標y
    /// </param>
    public void SetPosition(float posX, float posY)
    {
        basePos = new Vector3(posX, posY);
        // Text lives on a canvas, so the world anchor is converted to a screen point through the
        // main camera.
        myRectTfm.position = RectTransformUtility.WorldToScreenPoint(Camera.main, basePos);
    }

    /// <summary>
    /// 座標調整
    /// </summary>
    /// <param name="maxLen">最長文字数</param>
    /// <param name="colNum">行数</param>
    private void AdjustPos(int maxLen, int colNum)
    {
        // Example: a 10-character longest line over 3 lines gives adjustX = (20 − 10) × 0.15 = 1.5
        // and gentenY = 2 × 0.3 = 0.6. In EventZoom these become 1.2 and 0.48 plus the zoom
        // offset.
        float adjustX = (MAX_LEN_1LINE - maxLen) * 0.15f;
        float gentenY = (colNum - 1) * SIZE_FONT;
        float coef = GetCoefZoom();
        //拡大率に合わせてゆがみ修正
        gentenY = gentenY * coef + GetOffsetYZoom();

        adjustX *= coef;

        Vector3 setPos = new Vector3(basePos.x + adjustX, basePos.y + gentenY);
        myRectTfm.position = RectTransformUtility.WorldToScreenPoint(Camera.main, setPos);
    }

    /// <summary>
    /// ネクストメッセージガイド座標設定
    /// </summary>
    /// <param name="maxLen">最長文字数</param>
    /// <param name="colNum">行数</param>
    private void SetNextMsgGuide(int maxLen, int colNum)
    {
        // The guide goes right of the longest line. Its Y reduces to 0.3 × coef + offset above the
        // anchor whatever the line count, because the colNum term cancels the (colNum − 1) term.
        // Example: 10 characters at coef 1 gives X = base + 1.6 and Y = base + 0.3.
        float adjustX = maxLen * 0.15f;
        float gentenY = colNum * SIZE_FONT;
        float coef = GetCoefZoom();
        //拡大率に合わせてゆがみ修正
        gentenY = gentenY * coef + GetOffsetYZoom();

        adjustX *= coef;

        float setPosX = basePos.x + adjustX + 0.15f;
        float setPosY = basePos.y + gentenY - ((colNum - 1) * SIZE_FONT * coef);
        // Unlike the text, the guide is positioned directly in world units, with no screen
        // conversion.
        myNextMsg.transform.position = new Vector3(setPosX, setPosY);
    }

    /// <summary>
    /// ネクストメッセージガイド描写設定
    /// </summary>
    /// <param name="active">描写状態</param>
    private void SetNextMsgActive(bool active)
    {
        // Toggles only when the state actually differs.
        if (active == true && myNextMsg.activeInHierarchy == false) { myNextMsg.SetActive(true); }
        else if (active == false && myNextMsg.activeInHierarchy == true) { myNextMsg.SetActive(false); }
    }

    /// <summary>
    /// メッセージ背景設定
    /// </summary>
    /// <param name="maxLen">最長文字数</param>
    /// <param name="colNum">行数</param>
    private void SetMsgBack(int maxLen, int colNum)
    {
        // 行数に応じた間隔で中心線を割り出す
        float gentenY = (0.5f + 0.5f * colNum) * SIZE_FONT;   
        // Example: 2 lines gives (0.5 + 1) × 0.3 = 0.45 above the anchor at coef 1, or 0.36 plus
        // the zoom offset in EventZoom.
        gentenY = gentenY * GetCoefZoom() + GetOffsetYZoom();
        float setX = basePos.x;
        float setY = basePos.y + gentenY;
        float setZ = myMsgBack.transform.position.z;
        myMsgBack.transform.position = new Vector3(setX, setY, setZ);

        // 最長文字数と行数に応じたスケールを設定
        float scaX = (maxLen + 3.4f) * GetCoefZoom();
        float scaY = (colNum + 1.8f) * GetCoefZoom();
        myMsgBack.transform.localScale = new Vector3(scaX, scaY, 1f);

        if (msgs == EventCtrlProc.Msgs.Speak
            || msgs == EventCtrlProc.Msgs.SpeakH
            || msgs == EventCtrlProc.Msgs.Think)
        {
            // Puts the tail below the background centre by half of (0.3 × background height +
            // 0.3); with height 3.8 that is (1.14 + 0.3) × 0.5 = 0.72.
            gentenY = (SIZE_FONT * myMsgBack.transform.localScale.y + SIZE_FONT) * 0.5f;   // 行数に応じた間隔で中心線を割り出す

            setY = myMsgBack.transform.position.y - gentenY;
            // イベントかつ3行時は位置補正（暫定）
            if (colNum == 3
                && scCamera.CmrMode == CmrCtrl.CameraMode.EventZoom)
            { setY += 0.005f; }

            // Speak and SpeakH use the S tail, and Think uses the T tail.
            if (msgs == EventCtrlProc.Msgs.Speak || msgs == EventCtrlProc.Msgs.SpeakH)
            { myMsgTailS.transform.position = new Vector3(setX, setY, myMsgTailS.transform.position.z); }
            else
            { myMsgTailT.transform.position = new Vector3(setX, setY, myMsgTailT.transform.position.z); }
        }
    }

    /// <summary>
    /// メッセージ背景描写設定
    /// </summary>
    private void SetMsgBackActive(bool active)
    {
        if (active == true)
        {
            if (myMsgBack.activeInHierarchy == false)
            { myMsgBack.SetActive(true); }
            if (myMsgTailS.activeInHierarchy == false)
            {
                // A tail is activated only when the message type matches it; deactivation hides
                // the background and both tails.
                if (msgs == EventCtrlProc.Msgs.Speak
                    || msgs == EventCtrlProc.Msgs.SpeakH)
                { myMsgTailS.SetActive(true); }
            }
            if (myMsgTailT.activeInHierarchy == false)
            {
                if (msgs == EventCtrlProc.Msgs.Think)
                { myMsgTailT.SetActive(true); }
            }
        }
        else if (active == false)
        {
            if (myMsgBack.activeInHierarchy == true)
            { myMsgBack.SetActive(false); }
            if (myMsgTailS.activeInHierarchy == true)
            { myMsgTailS.SetActive(false); }
            if (myMsgTailT.activeInHierarchy == true)
            { myMsgTailT.SetActive(false); }
        }
    }

    /// <summary>
    /// テキストセット
    /// </summary>
    /// <param name="msg">表示対象のメッセージ</param>
    /// <param name="msgType">メッセージの種類</param>
    public void SetText(List<string> msg, EventCtrlProc.Msgs msgType)
    {
        // The type must be stored first, because SetMsgBack and SetMsgBackActive branch on it.
        msgs = msgType;
        myText.text = "";

        //改行して複数行テキストをセット
        if (msg.Count == 3)
        { showMsg = CheckChangeMsg(msg[0]) + RETURN + CheckChangeMsg(msg[1]) + RETURN + CheckChangeMsg(msg[2]); }
        else if (msg.Count == 2)
        { showMsg = CheckChangeMsg(msg[0]) + RETURN + CheckChangeMsg(msg[1]); }
        else if (msg.Count == 1)
        { showMsg = CheckChangeMsg(msg[0]); }
        else
        {
            // Reached for zero lines and for more than three; showMsg becomes empty and a warning
            // is logged.
            showMsg = "";
            Debug.Log("<color=yellow>TextCtrl/SetText：！表示文字なし</color>");
        }

        // Measured on the raw lines before CheckChangeMsg substitutions; layout also uses
        // msg.Count.
        int maxLen = 0;
        foreach (string moji in msg)
        {
            if (moji.Length > maxLen) { maxLen = moji.Length; }
        }

        AdjustPos(maxLen, msg.Count);
        SetNextMsgGuide(maxLen, msg.Count);
        SetMsgBack(maxLen, msg.Count);
        SetMsgBackActive(true);

        // Reveal duration counts every character including the inserted newlines; for example, 30
        // characters take 0.6 s.
        timeShowMsg = showMsg.Length * TIME_SHOWCHAR;
        countTimeShow = 0;
        showEnd = false;
        FlagDrawing = true;
        SetNextMsgActive(false);    // 次へガイド非表示に
    }

    /// <summary>
    /// キー表記を設定キー名に置き換える
    /// </summary>
    /// <param name="msg">メッセージ</param>
    /// <returns>置き換え後のメッセージ</returns>
    public string CheckChangeMsg(string msg)
    {
        string checkedMsg = msg;

        // Key-label substitution happens only in stage 0's tutorial area; elsewhere the text is
        // returned unchanged.
        if (GameInfo.StageNum == 0
            && AreaCtrlProc.AreaNumLocal == StageData01.NumTutoArea)
        {
            checkedMsg = checkedMsg.Replace("【Z】", GetStrKey("【Z】"));
            checkedMsg = checkedMsg.Replace("【X】", GetStrKey("【X】"));
            checkedMsg = checkedMsg.Replace("【C】", GetStrKey("【C】"));
            checkedMsg = checkedMsg.Replace("【S】", GetStrKey("【S】"));
            checkedMsg = checkedMsg.Replace("【D】", GetStrKey("【D】"));
        }
        return checkedMsg;
    }

    /// <summary>
    /// キー表記に対応する設定キー名を取得する
    /// </summary>
    /// <param name="keyWord">キー表記</param>
    /// <returns>設定キー名</returns>
    public string GetStrKey(string keyWord)
    {
        string keyStr = "";

        if (keyWord == "【Z】")
        { keyStr = Option.KeyAtk1.ToString(); }
        else if (keyWord == "【X】")
        { keyStr = Option.KeyAtk2.ToString(); }
        else if (keyWord == "【C】")
        { keyStr = Option.KeyMenu.ToString(); }
        else if (keyWord == "【S】")
        { keyStr = Option.KeyShift.ToString(); }
        else if (keyWord == "【D】")
        { keyStr = Option.KeyDog.ToString(); }

        // Maps each bracketed placeholder to the currently configured key and converts it to a
        // display name through Option.GetStrKeyNameEV, keeping the brackets around the result.
        if (keyStr != "") { keyStr = Option.GetStrKeyNameEV(keyStr); }

        return "【" + keyStr + "】";
    }

    /// <summary>
    /// テキスト削除
    /// </summary>
    public void ClearText()
    {
        // Stops the reveal immediately and hides the background, the tails and the guide.
        myText.text = "";
        showEnd = true;
        FlagDrawing = false;
        SetMsgBackActive(false);

        //次へガイド非表示
        SetNextMsgActive(false);
    }

    /// <summary>
    /// メッセージ一瞬表示処理
    /// </summary>
    public void SetFullMsg()
    {
        // Update's next frame takes the completion branch, showing the full text and the guide.
        countTimeShow = timeShowMsg;    // 直近の文字集落まで飛ぶ
    }

    /// <summary>
    /// 拡大率取得
    /// </summary>
    /// <returns>拡大率(倍率)</returns>
    private float GetCoefZoom()
    {
        // Layout scale: 0.8 in EventZoom camera mode, otherwise 1.
        float coef = 1f;
        if (scCamera.CmrMode == CmrCtrl.CameraMode.EventZoom)
        { coef = 0.8f; }
        return coef;
    }

    /// <summary>
    /// 会話バルーン縦補正
    /// </summary>
    /// <returns>詳細</returns>
    private float GetOffsetYZoom()
    {
        float offsetY = 0f;
        if (scCamera.CmrMode == CmrCtrl.CameraMode.EventZoom)
        { offsetY = CmrCtrl.OFFSET_Y_ZOOM * 0.8f; }
        return offsetY;
    }
}
