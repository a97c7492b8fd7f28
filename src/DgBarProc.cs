/*
 * Shows a danger bar for the shared GameInfo.ValDanger with the same clamp, drain and show/hide
 * cycle as the CT bar. In addition, it fades this object's renderer in and out with the bar. It
 * can speed up or slow down the drain for a limited time. SetDecKeisu sets a multiplier and a
 * countdown. Update applies the multiplier on each 0.1 s tick and counts the time down in
 * WorkDecKeisu, then restores the default of 1.
 */
using UnityEngine;
using UnityEngine.UI;

/*********************************************************/
//危険度インジケータ制御クラス
/*********************************************************/
public class DgBarProc : MonoBehaviour
{
    public GameObject DangerBar;
    public GameObject DangerBarBack;

    private Renderer myRend;

    private static readonly float LENX_BACK_BASE = 14f;
    private static readonly float LEN_BAR_VAL1 = 1.5f;
    private static readonly float VAL_DEFAULT_KEISU = 1f;

    private float timerDec;
    /// <summary>
    /// Backed by GameInfo.ValDanger, so writes made by other code elsewhere are seen here, and this
    /// class's clamping and zeroing change that shared value.
    /// </summary>
    public float ValDanger{
        get{ return GameInfo.ValDanger; }
        private set{ GameInfo.ValDanger = value; }
    }

    private bool flagON;

    private float keisuDec = VAL_DEFAULT_KEISU;     //減るスピードの係数
    private float timerKeisu;       //減るスピードの値を戻すまでの時間

    void Start()
    {
        myRend = this.GetComponent<Renderer>();
        // Forces SetONOFF(false) to run its off branch, so the renderer starts transparent and the
        // value starts at 0.
        flagON = true;
        SetONOFF(false);
    }
    void Update()
    {
        CheckValDanger();

        if(flagON){
            if(timerDec >= 0.1f){
                DecDanger(1f);
                timerDec -= 0.1f;
            }
            timerDec += Time.deltaTime;

            SetBar();
        }
        // Runs every frame even while the bar is hidden, so a multiplier's time keeps counting
        // down while nothing is shown.
        WorkDecKeisu();
    }

    private void SetBar()
    {
        float barScaleX = ValDanger * LEN_BAR_VAL1;
        DangerBar.transform.localScale = new Vector3(barScaleX, DangerBar.transform.localScale.y, DangerBar.transform.localScale.z);
    }

    private void CheckValDanger()
    {
        if(ValDanger > 200f){
            ValDanger = 200f;
        }
        else if(ValDanger < 0f){
            ValDanger = 0f;
        }

        if(!flagON && ValDanger > 0f){
            SetONOFF(true);
            float backScaleX = ValDanger * LEN_BAR_VAL1 + LENX_BACK_BASE;
            DangerBarBack.transform.localScale = new Vector3(backScaleX, DangerBarBack.transform.localScale.y, DangerBarBack.transform.localScale.z);
            timerDec = 0f;
        }
        else if(flagON && ValDanger <= 0f){
            SetONOFF(false);
        }
    }

    //　危険度値下げるサブメソッド
    public void DecDanger(float val)
    {
        // With a multiplier of 2, each 0.1 s tick removes 2, draining 20 per second instead of 10.
        ValDanger -= (val * keisuDec);

        if(ValDanger > 200f){
            ValDanger = 200f;
        }
        else if(ValDanger < 0f){
            ValDanger = 0f;
        }
    }

    //インジケータ表示切替
    public void SetONOFF(bool on)
    {
        if(on && !flagON){
            flagON = true;
            // Alpha 1 makes the renderer's material visible; the off branch sets alpha 0 instead.
            myRend.material.color = new Color(1f,1,1,1);
            DangerBarBack.SetActive(true);
            DangerBar.SetActive(true);
        }
        else if(!on && flagON){
            flagON = false;
            myRend.material.color = new Color(1f,1,1,0);
            DangerBarBack.SetActive(false);
            DangerBar.SetActive(false);
            ValDanger = 0f;
        }
    }

    /// <summary>
    /// A useTime of zero or less is ignored; otherwise both the multiplier and its remaining time
    /// are replaced rather than added to.
    /// </summary>
    public void SetDecKeisu(float keisu, float useTime)
    {
        if(useTime > 0f){
            keisuDec = keisu;
            timerKeisu = useTime;
        }
    }

    private void WorkDecKeisu()
    {
        if(timerKeisu > 0f){
            timerKeisu -= Time.deltaTime;

            // timerKeisu reaching 0 ends the effect and marks that no multiplier is active.
            if(timerKeisu <= 0f){
                timerKeisu = 0f;
                keisuDec = VAL_DEFAULT_KEISU;
            }
        }
    }
}
