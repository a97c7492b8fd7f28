/*
 * Drives a horizontal bar whose width follows ValCTTime, a value other code sets through the
 * public property. Each Update first clamps the value to 0..200 and shows or hides the bar and its
 * backing; while shown, the value drops by 1 every 0.1 seconds and the bar's x scale becomes 1.5
 * per unit. When the value reaches zero both objects are hidden. When the value turns positive
 * again, the backing is sized once to the starting value, so the shrinking bar shows how much has
 * drained.
 */
using UnityEngine;
using UnityEngine.UI;

/*********************************************************/
//CTインジケータ制御クラス
/*********************************************************/
public class CtBarProc : MonoBehaviour
{
    public GameObject CtBar;
    public GameObject DangerBarBack;

    /// <summary>
    /// Margin added to the backing's x scale so it stays wider than the bar, e.g. a start value of
    /// 200 gives 200*1.5+14 = 314.
    /// </summary>
    private static readonly float LENX_BACK_BASE = 14f;
    private static readonly float LEN_BAR_VAL1 = 1.5f;
    private static readonly float VAL_DEFAULT_KEISU = 1f;

    /// <summary>
    /// Frame time gathered toward the next 0.1 s tick; at most one tick is spent per frame and any
    /// excess carries over.
    /// </summary>
    private float timerDec;
    public float ValCTTime{ get; set; }

    private bool flagON;

    private float keisuDec = VAL_DEFAULT_KEISU;     //減るスピードの係数
    private float timerKeisu;       //減るスピードの値を戻すまでの時間

    void Start()
    {
        // Set true first so SetONOFF(false) takes its turning-off branch, hiding both objects and
        // zeroing the value at startup.
        flagON = true;
        SetONOFF(false);
    }
    void Update()
    {
        CheckValCt();

        if(flagON){
            if(timerDec >= 0.1f){
                DecVal(1f);
                timerDec -= 0.1f;
            }
            timerDec += Time.deltaTime;

            SetBar();
        }
    }

    private void SetBar()
    {
        float barScaleX = ValCTTime * LEN_BAR_VAL1;
        CtBar.transform.localScale = new Vector3(barScaleX, CtBar.transform.localScale.y, CtBar.transform.localScale.z);
    }

    private void CheckValCt()
    {
        if(ValCTTime > 200f){
            ValCTTime = 200f;
        }
        else if(ValCTTime < 0f){
            ValCTTime = 0f;
        }

        // Sizing the backing here freezes it at the value that switched the bar on, and zeroing
        // the timer makes the first drop wait a full 0.1 s.
        if(!flagON && ValCTTime > 0f){
            SetONOFF(true);
            float backScaleX = ValCTTime * LEN_BAR_VAL1 + LENX_BACK_BASE;
            DangerBarBack.transform.localScale = new Vector3(backScaleX, DangerBarBack.transform.localScale.y, DangerBarBack.transform.localScale.z);
            timerDec = 0f;
        }
        else if(flagON && ValCTTime <= 0f){
            SetONOFF(false);
        }
    }

    private void DecVal(float val)
    {
        // keisuDec is never changed in this class, so each call subtracts exactly val.
        ValCTTime -= (val * keisuDec);

        if(ValCTTime > 200f){
            ValCTTime = 200f;
        }
        else if(ValCTTime < 0f){
            ValCTTime = 0f;
        }
    }

    private void SetONOFF(bool on)
    {
        if(on && !flagON){
            flagON = true;
            DangerBarBack.SetActive(true);
            CtBar.SetActive(true);
        }
        else if(!on && flagON){
            flagON = false;
            DangerBarBack.SetActive(false);
            CtBar.SetActive(false);
            ValCTTime = 0f;
        }
    }
}
