/*
 * Runs one eye of the boss as its own damageable enemy. While open it faces the player, and it
 * applies open or close requests from the boss. It also reports the damage it has taken, which the
 * boss uses to lower its own HP. After enough damage it switches off for good and reports a fixed
 * share.
 */
using UnityEngine;

public class GndEyeCtrl : EnemyBase
{
    //=============================================
    /// <summary>インスペクタでのオブジェクト設定用
    /// </summary>
    public bool FlagLeftEye;
    //---------------------------------------------
    private static readonly float MAX_HP = 1000;
    private static readonly float TIME_WARNING = 10f;
    /// <summary>
    /// Knock-out threshold: at coefficient 1 this is 1000 - 250 = 750, so 250 damage switches the
    /// eye off.
    /// </summary>
    private static readonly float OFF_HP = MAX_HP*Option.CoefModeEnmHP - GndCtrl.MAX_HP*Option.CoefModeEnmHP * 0.5f;
    private static readonly float TIME_ANM_DMG = 0.267f;

    //---------------------------------------------
    private static readonly int EVTINT_CLOSE = 1;
    private static readonly int EVTINT_LOSE = 2;
    /// <summary>
    /// Pending request from SetEyeOpCl; WorkEye applies it and clears it on the next frame.
    /// </summary>
    private enum Reserves { none, open, close }
    private Reserves rsv;

    private bool flagOff;

    private void Start()
    {
        enemyCtrl = GetComponent<EnemyCtrl>();

        enemyCtrl.InitDataEnm(100, transform.position.x, transform.position.y, true, true);

        EnemyBase.BasicInfo info;

        info = new EnemyBase.BasicInfo(TIME_ANM_DMG, 0f, 0f);
        Init(info);
        //*********************************************
        enemyCtrl.Init(EnemyCtrl.Types.Boss, MAX_HP,TIME_WARNING,EnemyCtrl.AHMPows.Full);

        objWAtk.Init();
        //*********************************************
        gameObject.layer = NameLyr.Picture;
    }

    private void Update()
    {
        UpdateEx();
        if (flagOff == false)
        {
            WorkEye();
        }
    }

    private void WorkEye()
    {
        // FlagThrough true means closed. A request that matches the current state is simply
        // dropped.
        if (enemyCtrl.FlagThrough == false)
        {
            if (FlagLeftEye == false)
            {
                objPLSeek.OrientedPlayer();
            }
            else
            {
                objPLSeek.OrientedPlayerRe();
            }
            if (rsv == Reserves.close)
            {
                enemyCtrl.SetFlagThrough(true);
                objData.SetChangeAnm(EVTINT_CLOSE);
            }
        }
        else
        {
            if (rsv == Reserves.open)
            {
                enemyCtrl.SetFlagThrough(false);
                objData.SetChangeAnm(ObjData.ANM_END);
            }
        }
        rsv = Reserves.none;
    }

    public void SetEyeOpCl(bool open)
    {
        if (flagOff == false)
        {
            if (open == true)
            {
                rsv = Reserves.open;
            }
            else
            {
                rsv = Reserves.close;
            }
        }
    }

    public bool IsEyeOp()
    {
        return enemyCtrl.FlagThrough == false;
    }

    /// <summary>
    /// Returns the damage taken so far, or half the boss's scaled max HP once knocked out. The
    /// knock-out happens inside this call, so Hp 740 at coefficient 1 reports 250, not 260.
    /// </summary>
    public float GetDmgVal()
    {
        float val = GndCtrl.MAX_HP * Option.CoefModeEnmHP*0.5f;
        if (flagOff == false)
        {
            if (enemyCtrl.Hp <= OFF_HP)
            {
                SetEyeOpCl(false);
                flagOff = true;
                enemyCtrl.SetEfcDNF();
                enemyCtrl.SetFlagThrough(true);
                objData.SetChangeAnm(EVTINT_LOSE);
            }
            else
            {
                val = MAX_HP * Option.CoefModeEnmHP - enemyCtrl.Hp;
            }
        }

        return val;
    }
}
