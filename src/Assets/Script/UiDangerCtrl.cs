/*
 * Shows a danger sign and a blinking light depending on the player's horizontal distance. While
 * enabled, Update mirrors the X scale to a linked object's facing, looks up the player by tag
 * until it is found, and toggles goDanger within RangeDanger and go1x1R within RangeZone. The
 * light blinks every 0.25 s. SetUseUI(false) stops all of this and hides both objects.
 */
using UnityEngine;

/// <summary>
/// 危険信号を描写させるUIコントロール
/// </summary>
public class UiDangerCtrl : MonoBehaviour
{
    private const float TIME_BLINK_ON = 0.25f;  // 光点滅間隔

    public GameObject goDanger;     // 信号オブジェクト
    public GameObject go1x1R;       // 光1x1R
    public float RangeDanger;       // 信号を表示させる近さレンジ
    public float RangeZone;         // 光1x1Rを表示させる近さレンジ

    /// <summary>
    /// Cached on the first successful tag lookup; until then, the distance checks are skipped each
    /// frame.
    /// </summary>
    private Transform goPLTF;           // プレイヤのTransform
    private ObjData scLinkOD = null;    // アンカーオブジェクトのスクリプト　ObjData

    private Renderer rDr1x1R;

    private bool flagActiveDanger;      // 信号表示フラグ
    private bool flagActive1x1R;        // 光表示フラグ
    /// <summary>
    /// Tracks which colour WorkBlink applied last, so each call swaps between opaque white and
    /// transparent black.
    /// </summary>
    private bool flagGo1x1ON = true;    // 光オブジェクトフラグ
    private bool flagUIUse = true;      // 制御しているかそうでないか
    private float timerBlink;           // 光点滅タイマー

    /// <summary>
    /// プレイヤとの距離プロパティ
    /// </summary>
    public float Distance { get; private set; }

    // Start is called before the first frame update
    void Start()
    {
        //プレイヤ取得
        GetPlayerGO();

        rDr1x1R = go1x1R.GetComponent<Renderer>();
    }

    // Update is called once per frame
    void Update()
    {
        // Nothing updates while disabled, including the blink timer.
        if (flagUIUse == true)
        {
            if (scLinkOD != null)
            {//左右アンカー連動

                //ステージ描写UIの左右位置をアンカーに合せる
                WorkLinkLR();
            }
            CheckDistPL();

            //光点滅
            if (flagActive1x1R == true && timerBlink < TIME_BLINK_ON)
            {
                // The timer resets to 0 on each blink, so the light toggles every 0.25 s for as
                // long as it is in range.
                timerBlink += Time.deltaTime;
                if (timerBlink >= TIME_BLINK_ON)
                {
                    timerBlink = 0f;
                    WorkBlink();
                }
            }
        }
    }

    /// <summary>
    /// 左右アンカー左右位置連動
    /// </summary>
    private void WorkLinkLR()
    {
        // 左
        if (scLinkOD.FlagLR == ObjData.FLAG_LEFT && transform.localScale.x > 0)
        {
            // Negating X mirrors the object only when its sign disagrees with the linked object's
            // facing: negative for left and positive for right.
            float setScaleX = transform.localScale.x * -1f;
            transform.localScale =
                new Vector3(setScaleX, transform.localScale.y, transform.localScale.z);
        }
        // 右
        else if (scLinkOD.FlagLR == ObjData.FLAG_RIGHT && transform.localScale.x < 0)
        {
            float setScaleX = transform.localScale.x * -1f;
            transform.localScale =
                new Vector3(setScaleX, transform.localScale.y, transform.localScale.z);
        }
    }

    /// <summary>
    /// 光表示点滅
    /// </summary>
    private void WorkBlink()
    {
        if (flagGo1x1ON == true)
        {
            rDr1x1R.material.color = new Color(0f, 0f, 0f, 0f);
            flagGo1x1ON = false;
        }
        else
        {
            rDr1x1R.material.color = new Color(1f, 1f, 1f, 1f);
            flagGo1x1ON = true;
        }
    }

    /// <summary>
    /// プレイヤ取得
    /// </summary>
    private bool GetPlayerGO()
    {
        // Searches by tag only while no player has been found, so the search repeats every frame
        // until a player exists.
        if (goPLTF == null)
        {
            if (GameObject.FindGameObjectWithTag(NameTag.Player) != null)
            { goPLTF = GameObject.FindGameObjectWithTag(NameTag.Player).transform; }
        }
        return goPLTF != null;
    }

    /// <summary>
    /// プレイヤとの距離
    /// </summary>
    private void CheckDistPL()
    {
        if (GetPlayerGO())
        {
            SetGoDanger();
            SetGo1x1R();
        }
    }

    /// <summary>
    /// 信号描写
    /// </summary>
    private void SetGoDanger()
    {
        bool oldFlagActive = flagActiveDanger;

        // Distance is horizontal only. For example, a player 3 units away with RangeDanger 5 and
        // RangeZone 2 shows the sign but not the light.
        float distX = goPLTF.position.x - transform.position.x;
        Distance = Mathf.Abs(distX);
        if (Distance <= RangeDanger) { flagActiveDanger = true; }
        else { flagActiveDanger = false; }

        // SetActive is called only on a change, comparing against the previous frame's flag.
        if (oldFlagActive != flagActiveDanger)
        { goDanger.SetActive(flagActiveDanger); }
    }

    /// <summary>
    /// 光1x1R描写
    /// </summary>
    private void SetGo1x1R()
    {
        bool oldFlagActive = flagActive1x1R;

        float distX = goPLTF.position.x - transform.position.x;
        Distance = Mathf.Abs(distX);
        if (Distance <= RangeZone) { flagActive1x1R = true; }
        else { flagActive1x1R = false; }

        if (oldFlagActive != flagActive1x1R)
        { go1x1R.SetActive(flagActive1x1R); }
    }

    /// <summary>
    /// UI制御状態を設定する
    /// </summary>
    /// <param name="useUI">制御状態</param>
    public void SetUseUI(bool useUI)
    {
        // Clearing the flags together with the objects means that, on re-enable, the change check
        // activates them again when in range.
        flagUIUse = useUI;
        if (useUI == false)
        {
            if (flagActiveDanger == true)
            {
                flagActiveDanger = false;
                goDanger.SetActive(flagActiveDanger);
            }
            if (flagActive1x1R == true)
            {
                flagActive1x1R = false;
                go1x1R.SetActive(flagActive1x1R);
            }
        }
    }

    /// <summary>
    /// 同じ向きにしたいオブジェクトをセットする
    /// </summary>
    /// <param name="scOD">オブジェクトスクリプト</param>
    public void SetLinkLR(ObjData scOD)
    {
        scLinkOD = scOD;
    }
}
